/*
 * One dialogue line: an id exposed as a property, plus an icon name and the text to show, each
 * kept through a get/set pair that stores the value unchanged.
 */
using UnityEngine;
using LitJson;


public class DialogueModel
{
    private int id;
    private string dialogueIcon;
    private string dialogueShowText;

    public int Id
    {
        get { return this.id; }
        set { this.id = value; }
    }

    public string getDialogueIcon()
    {
        return this.dialogueIcon;
    }

    public void setDialogueIcon(string dialogueIcon)
    {
        this.dialogueIcon = dialogueIcon;
    }

    public string getDialogueShowText()
    {
        return this.dialogueShowText;
    }

    public void setDialogueShowText(string dialogueShowText)
    {
        this.dialogueShowText = dialogueShowText;
    }


}
