/*
 * Shows the player's profile panel with the name, the player id rendered through SixtyTwoScale,
 * the current title and a list of every achievement title. OnEnable refreshes the labels and then
 * calls ShowTitles, which clears the list and starts a coroutine that adds one row per frame,
 * finished titles first. Rows for finished titles subscribe their CloseSelectUI to
 * updateChildUIEvent, and DoUpdateChildUI raises that event. Awake stores the component in a
 * static field that GetInstance returns.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

public class N115_PlayerInfo : MonoBehaviour
{

    /// <summary>
    /// Assigned in Awake, so GetInstance returns null until an instance has woken, and the last one
    /// to wake replaces any earlier one.
    /// </summary>
    private static N115_PlayerInfo instance = null;

    public UILabel niChengLabel;
    public UILabel chengHaoLabel;
    public UILabel bianHaoLabel;
    public GameObject alertNameButton;
    public GameObject alertNamePop;
    public Transform panelParent;
    public GameObject titlePrefab;
    public GameObject titleNotGetPrefab; 
    public delegate void UpdateChildUI();

    public event UpdateChildUI updateChildUIEvent;
    public static N115_PlayerInfo GetInstance()
    {
        return instance;
    }


    void Awake()
    {
        instance = this;
        UIEventListener.Get(alertNameButton).onClick += AlertNameButtonHandler;

    }


    void OnEnable()
    {
        niChengLabel.text = PlayerSession.getInstance().PlayerInfo.PlayerName;


        int o = PlayerSession.getInstance().PlayerInfo.PlayerId;
        // The id label is only rewritten for a positive id. For 0 or less it keeps whatever text
        // it already had.
        if (o > 0)
        {

            var sx = new SixtyTwoScale(Convert.ToInt64(o));
            bianHaoLabel.text = sx.ToString();

        }

 
        UpdateTitleLabel();

        ShowTitles();
    }



    public void UpdateTitleLabel()
    {

        AchieveModel aModel = null;
        // A NowTitleId of 0 counts as no title chosen. The configured default achievement is
        // applied to the session, saved as selected and passed on through
        // ChangeNewPlayerGideAchieve(1) before the label shows its name.
        if (PlayerSession.getInstance().PlayerInfo.NowTitleId == 0)
        {

            aModel = ConfigContext.GetInstance().GetAchieveById(MyParameter.moRenAchieveModelId);
            PlayerSession.getInstance().ChangePlayerTitle(aModel.getShowName());
            PlayerSession.getInstance().SaveAchieveModelIsSelect(MyParameter.moRenAchieveModelId);
            AchievementController.getInstance().ChangeNewPlayerGideAchieve(1);
        }
        else
        {
            aModel = ConfigContext.GetInstance().GetAchieveById(PlayerSession.getInstance().PlayerInfo.NowTitleId);
        }

        chengHaoLabel.text = aModel.getShowName();



    }

    void AlertNameButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        alertNamePop.SetActive(true);
    }

    public void DoUpdateChildUI()
    {

        // Does nothing if no earned-title row has subscribed yet, because the event is null after
        // ShowTitles and stays null when nothing is finished or the coroutine hasn't reached a
        // row.
        if (updateChildUIEvent != null)
            updateChildUIEvent();
    }

    public void ShowTitles()
    {
        // The event is emptied before the old rows are destroyed, so it keeps no handlers from
        // them. Only rows built by UpdateModel subscribe again.
        updateChildUIEvent = null;
        GameObjectUtil.DestroyChildren(panelParent);
        var models = PlayerSession.getInstance().GetAllAchieveModel();
        // A descending IsFinish puts finished titles first, and OrderByDescending is stable. For
        // example, IsFinish values 0,1,0,1 come out as the two 1s and then the two 0s, each pair
        // in its original order.
        var models2= models.OrderByDescending(s => s.IsFinish).ToList();
        StartCoroutine(UpdateModel(models2));
    }

    IEnumerator UpdateModel(List<AchieveModel> models)
    {
        // One frame passes before the first row and one after each created row, which spreads a
        // long list over frames. The UITable is repositioned once, after every row exists.
        yield return null;
        for (int i = 0; i < models.Count; i++)
        {
            GameObject go = null;
            if (models[i].IsFinish == 1)
            {
                go = CreatePrefab(titlePrefab);
            }
            else
            {
                go = CreatePrefab(titleNotGetPrefab);
            }
            
            if (go != null)
            {
                go.transform.parent = panelParent;
                // Reparenting keeps the world scale, so the local scale is reset to match the
                // panel.
                go.transform.localScale = Vector3.one;
                go.SetActive(true);
                if (models[i].IsFinish == 1)
                {
                    go.GetComponent<PlayInfo_TileNameUI>().setId(models[i].Id);
                    go.GetComponent<PlayInfo_TileNameUI>().ChangeThisUI();
                    updateChildUIEvent += go.GetComponent<PlayInfo_TileNameUI>().CloseSelectUI;
                }
                else
                {
                    go.GetComponent<PlayInfo_TileNameUI>().setId(models[i].Id);
                    go.GetComponent<PlayInfo_TileNameUI>().ChangeThisUI ();
                }

                yield return null;
            }
        }
        panelParent.GetComponent<UITable>().Reposition();
    }

    GameObject CreatePrefab(GameObject prefab)
    {
        GameObject instantiate = Instantiate(prefab) as GameObject;
        return instantiate;
    }
}
