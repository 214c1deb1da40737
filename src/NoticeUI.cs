/*
 * Writes a notice's text into the description label.
 */
using UnityEngine;

public class NoticeUI : MonoBehaviour {

    public UILabel numberLabel;
    public UILabel noticeDescLabel;

    public void ChangeUI(NoticeModel model)
    {
        noticeDescLabel.text = model.GetNoticeData();
    }
}
