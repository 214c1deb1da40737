using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The greeting words of the collection shown during a run: a picked-up word flies to its slot
/// (ShowGetGoldCoinController), which then refreshes the slots with ShowCurrentGet.
/// </summary>
public class CollectionWordsOnGameplay : MonoBehaviour
{
    private static CollectionWordsOnGameplay instance;
    // One label per word of the collection, in list order.
    public UILabel[] wordLabels;

    public static CollectionWordsOnGameplay GetInstance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
    }

    public void DoOnEnable(int greetingId)
    {
        // On low performance there is no flight, the slots are refreshed at once.
        if (GamePlay.main.gamePerformance == GamePerformanceEnum.Low)
        {
            ShowCurrentGet();
            return;
        }
        // In an activity a word comes by its text's id: it flies to the activity card's slot of
        // that text (the slot's id picks the end point), and a word the card lacks does not fly.
        if (PlayerSession.getInstance().NowActivityId != 0)
        {
            GreetingValueModel slot = PlayerSession.getInstance().GreetingValueModelForActivity.Find(model => model.GreetingValue == greetingId);
            if (slot == null)
            {
                return;
            }
            greetingId = slot.Id;
        }
        PlayerSession.getInstance().ShowSocreController.ShowAlert(1,
            PlayerSession.getInstance().heroController.getFlyStarPoint().position,
            FlyItemTypeEnum.CollectionWords, greetingId);
    }

    public void ShowCurrentGet()
    {
        List<GreetingValueModel> list = PlayerSession.getInstance().NowActivityId == 0
            ? PlayerSession.getInstance().GetGreetingValueList()
            : PlayerSession.getInstance().GreetingValueModelForActivity;
        for (int i = 0; i < wordLabels.Length && i < list.Count; i++)
        {
            string text = string.Empty;
            if (list[i].IsGetThis == 1)
            {
                text = ConfigContext.GetInstance().GetGreetingTextModelById(list[i].GreetingValue).getText();
            }
            wordLabels[i].text = text;
        }
    }
}
