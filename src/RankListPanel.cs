/*
 * Shows a leaderboard for either score or a collected count, chosen by rankType. On each enable it
 * clears the rows and starts a coroutine that waits for the login proxy to be idle. It then
 * requests the matching list from the server, with CreateRankList as the completion callback.
 * CreateRankList reads the player's own rank, the player count and the top-20 list from
 * PlayerSession, fills the summary labels, and restarts the UpdateTop20 coroutine. That coroutine
 * instantiates one prefab row per entry, one per frame, into a UIGrid.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class RankListPanel : GameBasePanel
{
    public UILabel maxScoreLabel;

    public UILabel myRankListLabel;

    public UILabel distanceBecomeNumberOneLabel;

    public UILabel bateLabel;

    public Transform panelParent;

    public GameObject oneRankListPrefab;

    public UILabel myNickName;

    /// <summary>
    /// Selects both the server request and which PlayerInfo value counts as the player's own best.
    /// Values other than Score or RedBag send no request.
    /// </summary>
    public RankTypeEnum rankType;

    void OnEnable()
    {
        GameObjectUtil.DestroyChildren(panelParent);
        UpdateRankListInfo();
    }

    private void UpdateRankListInfo()
    {
        StartCoroutine("LoadingRankList");
    }

    IEnumerator LoadingRankList()
    {
        // Polls once per frame until the proxy is free, so this request is not issued while
        // another one is running.
        while (LoadingController.Instance.loginProxy.GetIsBusy())
        {
            yield return null;
        }
        if (rankType == RankTypeEnum.Score)
        {
            LoadingController.Instance.loginProxy.DownLoadRankingList(NetworkUtil.HTTP_SERVER_URL, new LoginProxy.DoDownLoadRankListFinish(this.CreateRankList));
        }
        else if (rankType == RankTypeEnum.RedBag)
        {
            LoadingController.Instance.loginProxy.DownLoadRedBagList(NetworkUtil.HTTP_SERVER_URL, new LoginProxy.DoDownLoadRankListFinish(this.CreateRankList));
        }
        yield return null;
    }

    private void CreateRankList()
    {
        if (rankType == RankTypeEnum.Score)
        {
            maxScoreLabel.text = PlayerSession.getInstance().PlayerInfo.MaxCount.ToString();
        }
        else if (rankType == RankTypeEnum.RedBag) 
        {
            maxScoreLabel.text = PlayerSession.getInstance().PlayerInfo.CollectionCount.ToString();
        }
        if (myNickName != null)
        {
            myNickName.text = PlayerSession.getInstance().PlayerInfo.PlayerName;
        }
        List<RankListModel> models = PlayerSession.getInstance().GetTop20List() ?? new List<RankListModel>();
        // Sorting by getNumber puts the entry with the lowest rank number at index 0, and its
        // score is the target for the gap label.
        List<RankListModel> rankList = models.OrderBy(s => s.getNumber()).ToList();
        // An empty list (nobody ranked yet) has a top score of 0.
        int topScore = rankList.Count > 0 ? rankList[0].getScore() : 0;
        // A rank of 0 means the player is unranked. The percentage is then 0% and the gap is the
        // whole top score.
        if (PlayerSession.getInstance().MyRankList == 0)
        {
            myRankListLabel.text = "未上榜";
			bateLabel.text = "0%";
   			distanceBecomeNumberOneLabel.text = topScore.ToString ();
        }
        else if (PlayerSession.getInstance().MyRankList > 20)
        {
            AlertTextModel alert = ConfigContext.GetInstance().GetAlertTextById(12027);
            myRankListLabel.text = alert.getText();
            if (rankType == RankTypeEnum.Score)
            {
                distanceBecomeNumberOneLabel.text = (topScore - PlayerSession.getInstance().PlayerInfo.MaxCount).ToString();
            }
            else if (rankType == RankTypeEnum.RedBag) {
                distanceBecomeNumberOneLabel.text = (topScore - PlayerSession.getInstance().PlayerInfo.CollectionCount).ToString()+"个";
            }
			// Shows the share of players ranked below this one. AllPlayerCount 200 and MyRankList
			// 50 give (150 / 200) * 100 = 75, shown as 75%, because the float result is truncated
			// to int.
			bateLabel.text = (int)(100*((float)(PlayerSession.getInstance ().AllPlayerCount - PlayerSession.getInstance ().MyRankList) / (float)PlayerSession.getInstance().AllPlayerCount)) +"%";
        }
        else
        {
            myRankListLabel.text = PlayerSession.getInstance().MyRankList.ToString();
            if (rankType == RankTypeEnum.Score)
            {
                distanceBecomeNumberOneLabel.text = (topScore - PlayerSession.getInstance().PlayerInfo.MaxCount).ToString();
            }
            else if (rankType == RankTypeEnum.RedBag)
            {
                distanceBecomeNumberOneLabel.text = (topScore - PlayerSession.getInstance().PlayerInfo.CollectionCount).ToString() + "个";
            }
			bateLabel.text = (int)(100*((float)(PlayerSession.getInstance ().AllPlayerCount - PlayerSession.getInstance ().MyRankList) / (float)PlayerSession.getInstance().AllPlayerCount)) +"%";
        }
      
        // Stopping the previous row coroutine by name and clearing the rows again keeps a repeated
        // callback from adding rows twice.
        StopCoroutine("UpdateTop20");
        GameObjectUtil.DestroyChildren(panelParent);
        StartCoroutine("UpdateTop20", rankList);
    }

    IEnumerator UpdateTop20(List<RankListModel> models) {
        yield return null;
        for (int i = 0; i < models.Count; i++)
        {

            GameObject go = CreateTop20();
            if (go != null)
            {
                go.transform.parent = panelParent;
                go.transform.localScale = Vector3.one;
                setTop20UI(go, models[i]);
                yield return null;
                // Repositioning after each yielded frame lays rows out as they arrive, and the
                // call after the loop covers the final state.
                panelParent.GetComponent<UIGrid>().Reposition();
            }
        }
        panelParent.GetComponent<UIGrid>().Reposition();
    }

    private void setTop20UI(GameObject go, RankListModel model)
    {
        go.GetComponent<OneRankList>().setRankNum(model.getNumber(),rankType);
        go.GetComponent<OneRankList>().setNickName(model.getNickName());
        go.GetComponent<OneRankList>().setScore(model.getScore());
    }

    GameObject CreateTop20() {
        GameObject go = Instantiate(oneRankListPrefab) as GameObject;
        return go;
    }
}
