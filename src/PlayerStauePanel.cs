/*
 * Fills a player status popup from the PlayerSession singleton each time it is enabled. It shows
 * the level, the experience within the current level with a proportional bar, the player id and
 * name, and then a list of completed achievement titles. The experience figures come from the
 * level's PlayerLvModel in ConfigContext, which supplies both the span of the level and the
 * cumulative total at its end. Title rows are rebuilt by destroying panelParent's children and
 * instantiating titlePrefab once per frame in a coroutine. The created TitlesPrefabUI components
 * are kept so UpdateTitlesInPlayerInfo can refresh them later without a rebuild.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

public class PlayerStauePanel : GameBasePanel
{
    public UILabel levelLabel;
    public UILabel currentExpLabel;
    public UILabel upgradeExpLabel;

    public UILabel nowTitleLabel;
    public UILabel nowIdLabel;

    public UISprite expBar;

    public UILabel[] titleNameList;
    public UISprite[] titleBGList;

    public UILabel playerNameLabel;

    /// <summary>
    /// Holds the title rows made by the last ShowTitles run. It is cleared at the start of each
    /// rebuild, so later refreshes do not reach rows from an earlier build.
    /// </summary>
    private List<TitlesPrefabUI> myTitlesPrefabUIList = new List<TitlesPrefabUI>();

    private GUIStyle myGUIStyle;

    public Transform panelParent;

    public GameObject titlePrefab;

    void Awake() {
		myGUIStyle = new GUIStyle();
		myGUIStyle.normal.background = null;//设置背景填充
	
		myGUIStyle.normal.textColor = new Color (1.0f, 0.0f, 0.0f, 1.0f);//设置字体颜色
		myGUIStyle.fontSize =20;//字体大小
	}

    /// <summary>
    /// Runs on every activation, so reopening the popup shows current session data and rebuilds the
    /// title list.
    /// </summary>
    private void OnEnable() {
        ShowPlayerStatueInfo();
    }

    private void ClosePopupHandler(GameObject go) {
		MusicManager.GetInstance ().PlayUIAudio (14024);
        PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.PlayerInfoPanel);
        PanelController.getInstance().HideBlackBackGround();
    }

    void ShowPlayerStatueInfo() {

        int nowLevel = PlayerSession.getInstance().PlayerInfo.PlayerLevel;
        levelLabel.text = nowLevel.ToString();

        int allNowExp = PlayerSession.getInstance().PlayerInfo.PlayerExp;

        PlayerLvModel nowPlayerLvModel = ConfigContext.GetInstance().GetPlayerLvModelByLv(nowLevel);
        // TotalMaxExp is the cumulative total at the end of this level, so subtracting the
        // remaining gap from the level span gives progress inside the level. For example, MaxExp
        // 100, TotalMaxExp 300 and PlayerExp 250 give 100 - (300 - 250) = 50.
        int nowExp = nowPlayerLvModel.MaxExp - (nowPlayerLvModel.TotalMaxExp - allNowExp);
        
        currentExpLabel.text = nowExp.ToString();
        upgradeExpLabel.text = nowPlayerLvModel.MaxExp.ToString();

        int playerId = PlayerSession.getInstance().PlayerInfo.PlayerId;
        // A non-positive id leaves the id label with whatever text it already had.
        if (playerId > 0)
        {
            SixtyTwoScale nowPlayerIdShow = new SixtyTwoScale(Convert.ToInt64(playerId));
            nowIdLabel.text = nowPlayerIdShow.ToString();
        }

        playerNameLabel.text = PlayerSession.getInstance().PlayerInfo.PlayerName;

        // Zero progress hides the bar object instead of giving the sprite a width of 0.
        if (nowExp == 0)
        {
            expBar.gameObject.SetActive(false);
        }
        else {
            // Multiplying before dividing keeps integer precision: 50 of 100 gives 178 * 50 / 100
            // = 89 pixels out of a full 178.
            expBar.width = 178 * nowExp / nowPlayerLvModel.MaxExp;
            expBar.gameObject.SetActive(true);
        }
        ShowTitles();
    }

    public void ShowTitles() {
        // Clearing the list and the parent's children first keeps repeated calls from stacking
        // duplicate rows.
        myTitlesPrefabUIList.Clear();
        GameObjectUtil.DestroyChildren(panelParent);
        List<AchieveModel> list = PlayerSession.getInstance().GetAllAchieveModel();
        // OrderBy is a stable sort, so titles with equal ShowOrder keep the order the session
        // returned them in.
        List<AchieveModel> achievementList = list.OrderBy(s => s.ShowOrder).ToList();
        StartCoroutine(UpdateModel(achievementList));
    }

    IEnumerator UpdateModel(List<AchieveModel> models) {
        // Waits one frame before creating rows and another after each row, which spreads
        // instantiation across frames.
        yield return null;
        int count = 0;
        for (int i = 0; i < models.Count; i++)
        {
            // Only achievements whose IsFinish is non-zero get a row.
            if (models[i].IsFinish == 0)
            {
                continue;
            }

            GameObject go = CreatePrefab();
            if (go != null) {
                go.transform.parent = panelParent;
                go.transform.localScale = Vector3.one;
                go.SetActive(true);
                if (count == 6)
                {
                    panelParent.GetComponent<UITable>().Reposition();
                }
                go.GetComponent<TitlesPrefabUI>().setId(models[i].Id);
                go.GetComponent<TitlesPrefabUI>().ChangeThisUI();
                myTitlesPrefabUIList.Add(go.GetComponent<TitlesPrefabUI>());
                yield return null;
            } 
        }
		// A final Reposition lays out all rows once the loop is done.
		panelParent.GetComponent<UITable> ().Reposition ();
    }

    GameObject CreatePrefab() {
        GameObject go = Instantiate(titlePrefab) as GameObject;
        return go;
    }

    /// <summary>
    /// 更新显示成就的列表
    /// </summary>
    /// <returns></returns>
    private List<AchieveModel> UpdateShowAchieveList()
    {
        List<AchieveModel> models = new List<AchieveModel>();
        List<AchieveTypeModel> achieveTypes = ConfigContext.GetInstance().GetAllAchieveTypeModel();
        for (int i = 0; i < achieveTypes.Count; i++)
        {
            AchieveModel model = PlayerSession.getInstance().GetAchieveModelById(achieveTypes[i].FirstAchieveId);
            if (model != null)
            {
                models.Add(model);
            }
        }

        return models;
    }

    /// <summary>
    /// Redraws every row from the last build in place. It does nothing if the title coroutine has
    /// not created any rows yet.
    /// </summary>
    public void UpdateTitlesInPlayerInfo()
    {
        for (int i = 0; i < myTitlesPrefabUIList.Count; i++)
        {
            myTitlesPrefabUIList[i].ChangeThisUI();
        }
    }
}
