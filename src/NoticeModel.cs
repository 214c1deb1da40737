using UnityEngine;

/// <summary>
/// One notice (announcement) sent as JSON (JSONUtil.JSONToNoticeList): an id and its text.
/// </summary>
public class NoticeModel
{
    private int id;
    private string noticeData;

    public NoticeModel()
    {
    }

    public int getId()
    {
        return id;
    }

    public void SetId(int id)
    {
        this.id = id;
    }

    public string GetNoticeData()
    {
        return noticeData;
    }

    public void SetNoticeData(string noticeData)
    {
        this.noticeData = noticeData;
    }
}
