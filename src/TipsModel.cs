/*
 * Holds one tip: an integer id and its text, each with a plain get and set method.
 */
using UnityEngine;

public class TipsModel {
    private int id;
    private string text;
    public TipsModel() {

    }
    public void setId(int id){
        this.id = id;
    }

    public int getId() {
        return id;
    }
    public void setText(string text) {
        this.text = text;
    }

    public string getText() {
        return text;
    }
}
