using UnityEngine;

/// <summary>
/// Story line bubble on the game-play panel: shows a Dialogue_Config row (speaker icon and text)
/// for showTime seconds.
/// </summary>
public class Dialogue : MonoBehaviour
{
	public UISprite dialogueIcon;
	public UILabel dialogueLabel;
	public float showTime = 3f;

	public void GetDialogueId(int id)
	{
		DialogueModel model = ConfigContext.GetInstance().GetDialogueById(id);
		if (model == null)
		{
			return;
		}
		dialogueIcon.spriteName = model.getDialogueIcon();
		dialogueLabel.text = model.getDialogueShowText();
		gameObject.SetActive(true);
		CancelInvoke("HideDialogue");
		Invoke("HideDialogue", showTime);
	}

	void HideDialogue()
	{
		gameObject.SetActive(false);
	}
}
