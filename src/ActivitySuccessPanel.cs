/*
 * Runs a pick-one-card prize screen shown after an activity round. OnEnable checks that plays
 * remain, deals six "itemId,count" entries from the activity's prize string and starts a
 * five-second countdown coroutine. A click on any of the six cards, or the countdown running out,
 * grants the first entry, shows it on that card and in a tip frame, and removes it from the
 * working list. The confirm button then reveals the other five cards at random and offers get-all,
 * which spends 20 diamonds to grant those five. haveSelect, haveSelectedIndex and the two prize
 * lists carry state between these steps, so they must run in that order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// MonoBehaviour whose inspector fields hold the NGUI buttons, sprites and labels and the Unity
/// animators that the handlers below drive.
/// </summary>
public class ActivitySuccessPanel : MonoBehaviour
{
    /// <summary>
    /// The six cards line up by index: card N uses prizeButtonN, pirzeSprite0N, pirzeLabel0N,
    /// prizeNAnimator and getTipsList[N].
    /// </summary>
    public Transform prizeButton0;
    public Transform prizeButton1;
    public Transform prizeButton2;
    public Transform prizeButton3;
    public Transform prizeButton4;
    public Transform prizeButton5;
    public Transform sureGetPrizeButton;
    public Transform getAllPirzeButton;
	public UILabel prizeLabel;
	public GameObject zhipianTeXiao;
	
	public UISprite pirzeSprite00;
	public UISprite pirzeSprite01;
	public UISprite pirzeSprite02;
	public UISprite pirzeSprite03;
	public UISprite pirzeSprite04;
	public UISprite pirzeSprite05;
	
	public UILabel pirzeLabel00;
	public UILabel pirzeLabel01;
	public UILabel pirzeLabel02;
	public UILabel pirzeLabel03;
	public UILabel pirzeLabel04;
	public UILabel pirzeLabel05;

    public GameObject prizeTipFrame;
    public UISprite GetPrizeShowSprite;
    public UILabel GetPrizeShowLabel;
    public GameObject rechargeTipLabel;
    public GameObject prizes;
    public List<GameObject> getTipsList;
    /// <summary>
    /// Working list of six "itemId,count" entries. The pick and ShowPrize remove entries as cards
    /// are revealed, so after both it is empty.
    /// </summary>
    List<string> prizeList = new List<string>();

    /// <summary>
    /// Copy of the same six entries that nothing removes from, so the get-all grant can still read
    /// entries 1 to 5 after prizeList has been emptied.
    /// </summary>
    List<string> prizeListUseTORecharge = new List<string>();
	
	/// <summary>
	/// Scratch index into prizeList for the entry being revealed: the pick always uses 0, and
	/// ShowPrize uses a random one.
	/// </summary>
	private int listIndex;
	/// <summary>
	/// Set once a card is picked, by click or by timeout. It blocks further picks and ends the
	/// TimeCount loop.
	/// </summary>
	private bool haveSelect;
    /// <summary>
    /// Card the player picked, so ShowPrize leaves that card alone. It stays 0 when the countdown
    /// makes the pick.
    /// </summary>
    private int haveSelectedIndex;
    /// <summary>
    /// Set after the get-all grant so it cannot be granted twice. It stays false when the player is
    /// sent to recharge instead.
    /// </summary>
    private bool haveRechargeToGetAllPrize;
    public Animator prize0Animator;
    public Animator prize1Animator;
    public Animator prize2Animator;
    public Animator prize3Animator;
    public Animator prize4Animator;
    public Animator prize5Animator;
	
	/// <summary>
	/// m_TimeCount and m_TimeRound are read only by WaitMinutes, which divides the first by the
	/// second to get an interpolation fraction.
	/// </summary>
	private float m_TimeCount;
	private float m_TimeRound = 1f;
    public bool haveSelectPrize;
    public int circleTimes;

    public UILabel timeCoutnLabel;
    public GameObject tipsGetAllPrize;
    public GameObject aprilFoolTips;
    public GameObject weekendTips;
    /// <summary>
    /// Seconds accumulated by TimeCount. They drive both the countdown label and the five-second
    /// auto-pick.
    /// </summary>
    private float timeCount;
   
    /// <summary>
    /// UIEventListener.Get fetches or adds the NGUI listener on each button object, and += adds the
    /// handler to its onClick delegate.
    /// </summary>
    void Start () 
    {
		UIEventListener.Get(this.prizeButton0.gameObject).onClick += this.PrizeButton0Handler;
        UIEventListener.Get(this.prizeButton1.gameObject).onClick += this.PrizeButton1Handler;
        UIEventListener.Get(this.prizeButton2.gameObject).onClick += this.PrizeButton2Handler;
        UIEventListener.Get(this.prizeButton3.gameObject).onClick += this.PrizeButton3Handler;
        UIEventListener.Get(this.prizeButton4.gameObject).onClick += this.PrizeButton4Handler;
        UIEventListener.Get(this.prizeButton5.gameObject).onClick += this.PrizeButton5Handler;
        UIEventListener.Get(this.sureGetPrizeButton.gameObject).onClick += this.SureGetPrizeButtonHandler;
        UIEventListener.Get(this.getAllPirzeButton.gameObject).onClick += this.GetAllPirzeButtonHandler;
    }
	
	// Update is called once per frame
	void Update () 
	{
	    
        
	}

    /// <summary>
    /// Rebuilds a prize string from the first ten "itemId,count" groups of prizeStr with every
    /// count multiplied by num, so "7,5;8,3;..." with num 2 gives "7,10;8,6;...". The result ends
    /// in ';', so splitting it yields ten groups plus a trailing empty one. Input with fewer than
    /// ten groups throws IndexOutOfRangeException, and a non-numeric count makes int.Parse throw.
    /// </summary>
    private string IsAprilFool(string prizeStr,int num)
    {
        string showStr=string.Empty;
        string[] prizeList = prizeStr.Split(';');
        for (int i = 0; i < 10; i++)
        {
            showStr = showStr + prizeList[i].Split(',')[0]+","+int.Parse(prizeList[i].Split(',')[1]) * num + ";";
        }
        return showStr;
    }

    /// <summary>
    /// Runs each time the panel is shown. Nothing happens unless the session holds a non-zero
    /// activity id. The panel then either deals six fresh prizes or, once plays are used up, shows
    /// only prizeLabel.
    /// </summary>
    void OnEnable()
    {
        int curActId = PlayerSession.getInstance().NowActivityId;
        if (curActId != 0)
        {

            ActivityModel activityModel = ConfigContext.GetInstance().GetActivityById(curActId);
            ActivityModel playerActivityModel = PlayerSession.getInstance().GetActivityModelById(curActId);
            // With a maximum of 3, PlayTimes 3 gives 2 < 3 and prizes are dealt. PlayTimes 4 gives
            // 3 < 3, which is false, so the else branch hides the prize area.
            if ((playerActivityModel.PlayTimes-1) < activityModel.getMaxPlayTimes())
            {
                string prizeStr = activityModel.getPrize();
                // Custom entries can change the deal for three activity types. Where an entry has
                // the type's first id, condition1 equal to 1 and condition2 equal to PlayTimes,
                // its reward string is passed to DoGiftCode. An entry with the type's second id
                // and condition1 equal to 1 replaces prizeStr with counts scaled by condition2.
                // Each replacement starts again from the configured prize string, so with several
                // matching entries the last one wins and the multipliers do not stack.
                if (PlayerSession.getInstance().GetCustomList() != null)
                {
                    List<CustomModel> customList = PlayerSession.getInstance().GetCustomList();
                    // Any other activity type keeps the configured prizeStr unchanged.
                    switch (ActivityController.GetInstance().type)
                    {
                        case ActivityTypeEnum.DuoBiZhangAiWu:
                            for (int i = 0; i < customList.Count; i++)
                            {
                                if (customList[i].getId() == 49002 && customList[i].getCondiction1() == 1 && customList[i].getCondiction2() == playerActivityModel.PlayTimes)
                                {
                                    AndroidSDKManager.GetInstance().DoGiftCode(customList[i].getRewardStr());
                                    Debug.Log(customList[i].getDescribe());
                                }
                                if (customList[i].getId() == 49007 && customList[i].getCondiction1() == 1)
                                {
                                    prizeStr = IsAprilFool(activityModel.getPrize(), customList[i].getCondiction2());
                                    Debug.Log(customList[i].getDescribe());
                                }
                            }
                            break;
                        case ActivityTypeEnum.ChengYuShouJi:
                            for (int i = 0; i < customList.Count; i++)
                            {
                                if (customList[i].getId() == 49004 && customList[i].getCondiction1() == 1 && customList[i].getCondiction2() == playerActivityModel.PlayTimes)
                                {
                                    AndroidSDKManager.GetInstance().DoGiftCode(customList[i].getRewardStr());
                                    Debug.Log(customList[i].getDescribe());
                                }
                                if (customList[i].getId() == 49006 && customList[i].getCondiction1() == 1 )
                                {
                                    prizeStr = IsAprilFool(activityModel.getPrize(), customList[i].getCondiction2());
                                    Debug.Log(customList[i].getDescribe());
                                }
                            }
                            break;
                        case ActivityTypeEnum.HTLChallenge:
                            for (int i = 0; i < customList.Count; i++)
                            {
                                if (customList[i].getId() == 49003 && customList[i].getCondiction1() == 1 && customList[i].getCondiction2() == playerActivityModel.PlayTimes)
                                {
                                    AndroidSDKManager.GetInstance().DoGiftCode(customList[i].getRewardStr());
                                    Debug.Log(customList[i].getDescribe());
                                }
                                if (customList[i].getId() == 49005 && customList[i].getCondiction1() == 1)
                                {
                                    prizeStr = IsAprilFool(activityModel.getPrize(), customList[i].getCondiction2());
                                    Debug.Log(customList[i].getDescribe());
                                }
                            }
                            break;
                        default:
                            break;
                    }

                }

                // prizeStr must hold at least ten groups. Groups 0 to 3 and groups 4 to 9 form two
                // pools: two entries come from the first pool and four from the second.
                string[] prizeGroup = prizeStr.Split(';');
                // UnityEngine.Random.Range with int arguments excludes the upper bound, so i1 and
                // i2 end up as two different indices in 0..3.
                int i1 = UnityEngine.Random.Range(0, 4);
                int i2=UnityEngine.Random.Range(0, 4);
                while (i2 == i1)
                {
                    i2 = UnityEngine.Random.Range(0, 4);
                }

                string[] child0 = prizeGroup[i1].Split(',');
                int t01 = int.Parse(child0[0]);
                int t02 = int.Parse(child0[1]);

                string[] child1 = prizeGroup[i2].Split(',');
                int t11 = int.Parse(child1[0]);
                int t12 = int.Parse(child1[1]);

                // random1 and random2 are two different indices in 4..9 that are left out. The
                // four remaining indices of that pool become the other four entries.
                int random1 = UnityEngine.Random.Range(4, 10);
                int random2 = UnityEngine.Random.Range(4, 10);
                while (random2 == random1)
                {
                    random2 = UnityEngine.Random.Range(4, 10);
                }

                // i3 walks upward from 4, stepping past any excluded index. The loop repeats so
                // that two adjacent excluded indices are both skipped. With random1 5 and random2
                // 6, the four walks pick groups 4, 7, 8 and 9.
                int i3 = 4;
                for (int i = i3; i <= 10; i++)
                {
                    if (i3 == random1 || i3 == random2)
                        i3++;
                    else
                    {
                        break;
                    }
                }
                string[] child2 = prizeGroup[i3].Split(',');
                int t21 = int.Parse(child2[0]);
                int t22 = int.Parse(child2[1]);

                // Each later walk starts one past the previous pick, so the picks are distinct and
                // ascending. They never pass index 9, because only two of the six indices are
                // excluded.
                i3++;
                for (int i = i3; i <= 10; i++)
                {
                    if (i3 == random1 || i3 == random2)
                        i3++;
                    else
                    {
                        break;
                    }
                }
                string[] child3 = prizeGroup[i3].Split(',');
                int t31 = int.Parse(child3[0]);
                int t32 = int.Parse(child3[1]);

                i3++;
                for (int i = i3; i <= 10; i++)
                {
                    if (i3 == random1 || i3 == random2)
                        i3++;
                    else
                    {
                        break;
                    }
                }
                string[] child4 = prizeGroup[i3].Split(',');
                int t41 = int.Parse(child4[0]);
                int t42 = int.Parse(child4[1]);

                i3++;
                for (int i = i3; i <= 10; i++)
                {
                    if (i3 == random1 || i3 == random2)
                        i3++;
                    else
                    {
                        break;
                    }
                }
                string[] child5 = prizeGroup[i3].Split(',');
                int t51 = int.Parse(child5[0]);
                int t52 = int.Parse(child5[1]);



                // Both lists are cleared first because the panel can be enabled again, and entries
                // from an earlier round would otherwise stay at the front. Entry 0 is always group
                // i1, which is the entry any pick grants.
                prizeList.Clear();
                prizeListUseTORecharge.Clear();

                prizeList.Add(t01 + "," + t02);
                prizeList.Add(t11 + "," + t12);
                prizeList.Add(t21 + "," + t22);
                prizeList.Add(t31 + "," + t32);
                prizeList.Add(t41 + "," + t42);
                prizeList.Add(t51 + "," + t52);

                prizeListUseTORecharge.Add(t01 + "," + t02);
                prizeListUseTORecharge.Add(t11 + "," + t12);
                prizeListUseTORecharge.Add(t21 + "," + t22);
                prizeListUseTORecharge.Add(t31 + "," + t32);
                prizeListUseTORecharge.Add(t41 + "," + t42);
                prizeListUseTORecharge.Add(t51 + "," + t52);

                // TimeCount is started by its name, which is what lets the card handlers stop it
                // with StopCoroutine("TimeCount").
                timeCoutnLabel.gameObject.SetActive(true);

                StartCoroutine("TimeCount");
            }
            else
            {
                // With no plays left, only the message label shows; the countdown, the cards and
                // the get-all tip are hidden.
                prizeLabel.gameObject.SetActive(true);
                timeCoutnLabel.gameObject.SetActive(false);
                prizes.SetActive(false);
                tipsGetAllPrize.SetActive(false);
            }
            // The voice plays in both branches whenever an activity id is set.
            PlayVoice();
			
			
        }
        
    }

    /// <summary>
    /// Runs once per frame until a card is picked. If five seconds pass first, it picks card 0
    /// itself the way PrizeButton0Handler does, but without the card tip, the analytics call or the
    /// flash-state check.
    /// </summary>
    IEnumerator TimeCount()
    {
        while (!haveSelect)
        {
            timeCount += Time.deltaTime;

            // The label shows 5 minus the first character of timeCount's text. At 2.37 seconds the
            // text starts with '2', so the label reads 3; just past 5 seconds it reads 0, before
            // the pick.
            timeCoutnLabel.text = (5 - int.Parse(timeCount.ToString().Substring(0, 1))).ToString();
            if (timeCount > 5f)
            {
                timeCoutnLabel.gameObject.SetActive(false);
                prize0Animator.SetBool("isRoate", true);
                Invoke("PrizeRoate0", 0.1f);
                // Setting haveSelect here makes the while check end the loop when the coroutine
                // resumes after this frame's yield.
                haveSelect = true;
                listIndex = 0;
                ItemModel itemModel0 = ConfigContext.GetInstance().GetItemById(int.Parse(prizeList[listIndex].Split(',')[0]));
                pirzeSprite00.spriteName = itemModel0.getIcon();
                pirzeLabel00.text = prizeList[listIndex].Split(',')[1];

                ShowPrizeTipFrame(itemModel0.getIcon(), prizeList[listIndex].Split(',')[1]);
                // The grant is saved before the entry is removed, because listIndex points into
                // prizeList.
                BuyAndRechargeUtil.SaveItem(int.Parse(prizeList[listIndex].Split(',')[0]),
                    int.Parse(prizeList[listIndex].Split(',')[1]));
                prizeList.RemoveAt(listIndex);
                haveSelectedIndex = 0;
            }
            yield return null;
        }

        // This line is reached only when the countdown made the pick. When a button stops the
        // coroutine by name, execution never gets here, so the handlers hide the label themselves.
        timeCoutnLabel.gameObject.SetActive(false);

    }

    void Prize0AnimatorPrizeFlash()
    {
        prize0Animator.SetBool("isFlash", false);
    }

    /// <summary>
    /// Plays the voice clip only when the player's IsPlayVoice setting is 1.
    /// </summary>
    public void PlayVoice()
    {
        if (PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1)
        {
            AudioClip audioClip = GameAssetPool.GetInstance().GetAudioClip(14046);
            MusicManager.GetInstance().PlayAudio(audioClip);
        }
    }

    /// <summary>
    /// Each card handler follows the same steps with its own index: click sound, haveSelect guard,
    /// that card's tip, flip animation, countdown stop, then grant and reveal prizeList[0]. Which
    /// card is clicked changes only where the entry is shown, not which entry is granted.
    /// </summary>
    private void PrizeButton0Handler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        if (!haveSelect)
        {
            getTipsList[0].SetActive(true);
            timeCoutnLabel.gameObject.SetActive(false);
            // The flip uses a different animator bool depending on whether card 0 is currently in
            // FlashAnimation, so the bool set is the one for the transition out of the state the
            // card is in.
            AnimatorStateInfo animatorInfo = prize0Animator.GetCurrentAnimatorStateInfo(0);
            if (animatorInfo.IsName("Base Layer.FlashAnimation"))
            {
                prize0Animator.SetBool("isToRoate", true);
                // Invoke clears the bool 0.1 seconds later, so it is raised only briefly, much
                // like a trigger.
                Invoke("PrizeToRoate0", 0.1f);
            }
            else
            {
                prize0Animator.SetBool("isRoate", true);
                Invoke("PrizeRoate0", 0.1f);
            }
            // Set before the grant, so a second click or the countdown cannot grant again.
            haveSelect = true;
            
            StopCoroutine("TimeCount");
            timeCoutnLabel.gameObject.SetActive(false);
            listIndex = 0;
            ItemModel itemModel0 = ConfigContext.GetInstance().GetItemById(int.Parse(prizeList[listIndex].Split(',')[0]));
            pirzeSprite00.spriteName = itemModel0.getIcon();
            pirzeLabel00.text = prizeList[listIndex].Split(',')[1];

            ShowPrizeTipFrame(itemModel0.getIcon(), prizeList[listIndex].Split(',')[1]);

            int itemId = int.Parse(prizeList[listIndex].Split(',')[0]);
            int itemCount = int.Parse(prizeList[listIndex].Split(',')[1]);
            BuyAndRechargeUtil.SaveItem(itemId, itemCount);

            // Reports the produced item, its count, and the player's count of that item read after
            // SaveItem has run.
            DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce,
            VirtualMoneyReason.BossLevelAward,
            (VirtualMoneyEnum)itemId, itemCount, PlayerSession.getInstance().GetItemModelById(itemId).getCount());
            
            // Removing entry 0 leaves five entries for ShowPrize to spread over the other five
            // cards.
            prizeList.RemoveAt(listIndex);
            haveSelectedIndex = 0;
        }
    }

    /// <summary>
    /// These twelve callbacks are scheduled by Invoke. Each one clears a single animator bool that
    /// a handler, TimeCount or ShowPrize raised 0.1 seconds earlier.
    /// </summary>
    void PrizeRoate0()
    {
        prize0Animator.SetBool("isRoate", false);
    }

    void PrizeToRoate0()
    {
        prize0Animator.SetBool("isToRoate", false);
    }

    void PrizeRoate1()
    {
        prize1Animator.SetBool("isRoate", false);
    }

    void PrizeToRoate1()
    {
        prize1Animator.SetBool("isToRoate", false);
    }

    void PrizeRoate2()
    {
        prize2Animator.SetBool("isRoate", false);
    }

    void PrizeToRoate2()
    {
        prize2Animator.SetBool("isToRoate", false);
    }

    void PrizeRoate3()
    {
        prize3Animator.SetBool("isRoate", false);
    }

    void PrizeToRoate3()
    {
        prize3Animator.SetBool("isToRoate", false);
    }

    void PrizeRoate4()
    {
        prize4Animator.SetBool("isRoate", false);
    }

    void PrizeToRoate4()
    {
        prize4Animator.SetBool("isToRoate", false);
    }

    void PrizeRoate5()
    {
        prize5Animator.SetBool("isRoate", false);
    }

    void PrizeToRoate5()
    {
        prize5Animator.SetBool("isToRoate", false);
    }

    /// <summary>
    /// Same as card 0, except the countdown label is hidden only after the flip starts.
    /// haveSelectedIndex 1 makes ShowPrize skip card 1.
    /// </summary>
    private void PrizeButton1Handler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        if (!haveSelect)
        {
            getTipsList[1].SetActive(true);
            AnimatorStateInfo animatorInfo = prize1Animator.GetCurrentAnimatorStateInfo(0);
            if (animatorInfo.IsName("Base Layer.FlashAnimation"))
            {
                prize1Animator.SetBool("isToRoate", true);
                Invoke("PrizeToRoate1", 0.1f);
            }
            else
            {
                prize1Animator.SetBool("isRoate", true);
                Invoke("PrizeRoate1", 0.1f);
            }
            haveSelect = true;
            StopCoroutine("TimeCount");
            timeCoutnLabel.gameObject.SetActive(false);
            listIndex = 0;
            ItemModel itemModel1 = ConfigContext.GetInstance().GetItemById(int.Parse(prizeList[listIndex].Split(',')[0]));
            pirzeSprite01.spriteName = itemModel1.getIcon();
            pirzeLabel01.text = prizeList[listIndex].Split(',')[1];

            ShowPrizeTipFrame(itemModel1.getIcon(), prizeList[listIndex].Split(',')[1]);

            int itemId = int.Parse(prizeList[listIndex].Split(',')[0]);
            int itemCount = int.Parse(prizeList[listIndex].Split(',')[1]);
            BuyAndRechargeUtil.SaveItem(itemId, itemCount);

            DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce,
            VirtualMoneyReason.BossLevelAward,
            (VirtualMoneyEnum)itemId, itemCount, PlayerSession.getInstance().GetItemModelById(itemId).getCount());
            
            prizeList.RemoveAt(listIndex);
            haveSelectedIndex = 1;
        }
    }

    /// <summary>
    /// Card 2 version of the pick; haveSelectedIndex 2 tells ShowPrize to skip this card.
    /// </summary>
    private void PrizeButton2Handler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        if (!haveSelect)
        {
            getTipsList[2].SetActive(true);
            timeCoutnLabel.gameObject.SetActive(false);
            AnimatorStateInfo animatorInfo = prize2Animator.GetCurrentAnimatorStateInfo(0);
            if (animatorInfo.IsName("Base Layer.FlashAnimation"))
            {
                prize2Animator.SetBool("isToRoate", true);
                Invoke("PrizeToRoate2", 0.1f);
            }
            else
            {
                prize2Animator.SetBool("isRoate", true);
                Invoke("PrizeRoate2", 0.1f);
            }
            haveSelect = true;
            StopCoroutine("TimeCount");
            timeCoutnLabel.gameObject.SetActive(false);
            listIndex = 0;
            ItemModel itemModel2 = ConfigContext.GetInstance().GetItemById(int.Parse(prizeList[listIndex].Split(',')[0]));
            pirzeSprite02.spriteName = itemModel2.getIcon();
            pirzeLabel02.text = prizeList[listIndex].Split(',')[1];

            ShowPrizeTipFrame(itemModel2.getIcon(), prizeList[listIndex].Split(',')[1]);

            int itemId = int.Parse(prizeList[listIndex].Split(',')[0]);
            int itemCount = int.Parse(prizeList[listIndex].Split(',')[1]);
            BuyAndRechargeUtil.SaveItem(itemId, itemCount);

            DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce,
            VirtualMoneyReason.BossLevelAward,
            (VirtualMoneyEnum)itemId, itemCount, PlayerSession.getInstance().GetItemModelById(itemId).getCount());
            
            prizeList.RemoveAt(listIndex);
            haveSelectedIndex = 2;
        }
    }

    /// <summary>
    /// Card 3 version of the pick; haveSelectedIndex 3 marks it for ShowPrize.
    /// </summary>
    private void PrizeButton3Handler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        if (!haveSelect)
        {
            getTipsList[3].SetActive(true);
            timeCoutnLabel.gameObject.SetActive(false);
            AnimatorStateInfo animatorInfo = prize3Animator.GetCurrentAnimatorStateInfo(0);
            if (animatorInfo.IsName("Base Layer.FlashAnimation"))
            {
                prize3Animator.SetBool("isToRoate", true);
                Invoke("PrizeToRoate3", 0.1f);
            }
            else
            {
                prize3Animator.SetBool("isRoate", true);
                Invoke("PrizeRoate3", 0.1f);
            }
            haveSelect = true;
            StopCoroutine("TimeCount");
            timeCoutnLabel.gameObject.SetActive(false);
            listIndex = 0;
            ItemModel itemModel3 = ConfigContext.GetInstance().GetItemById(int.Parse(prizeList[listIndex].Split(',')[0]));
            pirzeSprite03.spriteName = itemModel3.getIcon();
            pirzeLabel03.text = prizeList[listIndex].Split(',')[1];

            ShowPrizeTipFrame(itemModel3.getIcon(), prizeList[listIndex].Split(',')[1]);

            int itemId = int.Parse(prizeList[listIndex].Split(',')[0]);
            int itemCount = int.Parse(prizeList[listIndex].Split(',')[1]);
            BuyAndRechargeUtil.SaveItem(itemId, itemCount);

            DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce,
            VirtualMoneyReason.BossLevelAward,
            (VirtualMoneyEnum)itemId, itemCount, PlayerSession.getInstance().GetItemModelById(itemId).getCount());
            
            prizeList.RemoveAt(listIndex);
            haveSelectedIndex = 3;
        }
    }

    /// <summary>
    /// Card 4 version of the pick; haveSelectedIndex 4 marks it for ShowPrize.
    /// </summary>
    private void PrizeButton4Handler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        if (!haveSelect)
        {
            getTipsList[4].SetActive(true);
            timeCoutnLabel.gameObject.SetActive(false);
            AnimatorStateInfo animatorInfo = prize4Animator.GetCurrentAnimatorStateInfo(0);
            if (animatorInfo.IsName("Base Layer.FlashAnimation"))
            {
                prize4Animator.SetBool("isToRoate", true);
                Invoke("PrizeToRoate4", 0.1f);
            }
            else
            {
                prize4Animator.SetBool("isRoate", true);
                Invoke("PrizeRoate4", 0.1f);
            }
            haveSelect = true;
            StopCoroutine("TimeCount");
            timeCoutnLabel.gameObject.SetActive(false);
            listIndex = 0;
            ItemModel itemModel4 = ConfigContext.GetInstance().GetItemById(int.Parse(prizeList[listIndex].Split(',')[0]));
            pirzeSprite04.spriteName = itemModel4.getIcon();
            pirzeLabel04.text = prizeList[listIndex].Split(',')[1];
            ShowPrizeTipFrame(itemModel4.getIcon(), prizeList[listIndex].Split(',')[1]);

            int itemId = int.Parse(prizeList[listIndex].Split(',')[0]);
            int itemCount = int.Parse(prizeList[listIndex].Split(',')[1]);
            BuyAndRechargeUtil.SaveItem(itemId, itemCount);

            DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce,
            VirtualMoneyReason.BossLevelAward,
            (VirtualMoneyEnum)itemId, itemCount, PlayerSession.getInstance().GetItemModelById(itemId).getCount());
            
            prizeList.RemoveAt(listIndex);
            haveSelectedIndex = 4;
        }
    }

    /// <summary>
    /// Card 5 version of the pick; haveSelectedIndex 5 marks it for ShowPrize.
    /// </summary>
    private void PrizeButton5Handler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        if (!haveSelect)
        {
            getTipsList[5].SetActive(true);
            timeCoutnLabel.gameObject.SetActive(false);
            AnimatorStateInfo animatorInfo = prize5Animator.GetCurrentAnimatorStateInfo(0);
            if (animatorInfo.IsName("Base Layer.FlashAnimation"))
            {
                prize5Animator.SetBool("isToRoate", true);
                Invoke("PrizeToRoate5", 0.1f);
            }
            else
            {
                prize5Animator.SetBool("isRoate", true);
                Invoke("PrizeRoate5", 0.1f);
            }
            haveSelect = true;
            StopCoroutine("TimeCount");
            timeCoutnLabel.gameObject.SetActive(false);
            listIndex = 0;
            ItemModel itemModel5 = ConfigContext.GetInstance().GetItemById(int.Parse(prizeList[listIndex].Split(',')[0]));
            pirzeSprite05.spriteName = itemModel5.getIcon();
            pirzeLabel05.text = prizeList[listIndex].Split(',')[1];

            ShowPrizeTipFrame(itemModel5.getIcon(), prizeList[listIndex].Split(',')[1]);

            int itemId = int.Parse(prizeList[listIndex].Split(',')[0]);
            int itemCount = int.Parse(prizeList[listIndex].Split(',')[1]);
            BuyAndRechargeUtil.SaveItem(itemId, itemCount);

            DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce,
            VirtualMoneyReason.BossLevelAward,
            (VirtualMoneyEnum)itemId, itemCount, PlayerSession.getInstance().GetItemModelById(itemId).getCount());
            
            prizeList.RemoveAt(listIndex);
            haveSelectedIndex = 5;
        }
    }

    /// <summary>
    /// Reveals every card except the picked one. Each card draws an entry from prizeList at a
    /// random index and removes it, so the five remaining entries land on the five cards in random
    /// order. Each draw needs at least one entry left; after a pick there are exactly five, one for
    /// each card filled.
    /// </summary>
    void ShowPrize()
    {
        if (haveSelectedIndex != 0)
        {
            prize0Animator.SetBool("isRoate", true);
            this.Invoke("PrizeRoate0", 0.1f);
            // Range(0, Count) excludes Count, so the index is valid while the list is non-empty.
            // With 3 entries left it is 0, 1 or 2.
            listIndex = UnityEngine.Random.Range(0, prizeList.Count);
            ItemModel itemModel0 = ConfigContext.GetInstance().GetItemById(int.Parse(prizeList[listIndex].Split(',')[0]));
            pirzeSprite00.spriteName = itemModel0.getIcon();
            pirzeLabel00.text = prizeList[listIndex].Split(',')[1];
            prizeList.RemoveAt(listIndex);
        }
        if (haveSelectedIndex != 1)
        {
            prize1Animator.SetBool("isRoate", true);
            this.Invoke("PrizeRoate1", 0.1f);
            listIndex = UnityEngine.Random.Range(0, prizeList.Count);
            ItemModel itemModel1 = ConfigContext.GetInstance().GetItemById(int.Parse(prizeList[listIndex].Split(',')[0]));
            pirzeSprite01.spriteName = itemModel1.getIcon();
            pirzeLabel01.text = prizeList[listIndex].Split(',')[1];
            prizeList.RemoveAt(listIndex);
        }
        if (haveSelectedIndex != 2)
        {
            prize2Animator.SetBool("isRoate", true);
            this.Invoke("PrizeRoate2", 0.1f);
            listIndex = UnityEngine.Random.Range(0, prizeList.Count);
            ItemModel itemModel2 = ConfigContext.GetInstance().GetItemById(int.Parse(prizeList[listIndex].Split(',')[0]));
            pirzeSprite02.spriteName = itemModel2.getIcon();
            pirzeLabel02.text = prizeList[listIndex].Split(',')[1];
            prizeList.RemoveAt(listIndex);
        }
        if (haveSelectedIndex != 3)
        {
            prize3Animator.SetBool("isRoate", true);
            this.Invoke("PrizeRoate3", 0.1f);
            listIndex = UnityEngine.Random.Range(0, prizeList.Count);
            ItemModel itemModel3 = ConfigContext.GetInstance().GetItemById(int.Parse(prizeList[listIndex].Split(',')[0]));
            pirzeSprite03.spriteName = itemModel3.getIcon();
            pirzeLabel03.text = prizeList[listIndex].Split(',')[1];
            prizeList.RemoveAt(listIndex);
        }
        if (haveSelectedIndex != 4)
        {
            prize4Animator.SetBool("isRoate", true);
            this.Invoke("PrizeRoate4", 0.1f);
            listIndex = UnityEngine.Random.Range(0, prizeList.Count);
            ItemModel itemModel4 = ConfigContext.GetInstance().GetItemById(int.Parse(prizeList[listIndex].Split(',')[0]));
            pirzeSprite04.spriteName = itemModel4.getIcon();
            pirzeLabel04.text = prizeList[listIndex].Split(',')[1];
            prizeList.RemoveAt(listIndex);
        }
        if (haveSelectedIndex != 5)
        {
            prize5Animator.SetBool("isRoate", true);
            this.Invoke("PrizeRoate5", 0.1f);
            listIndex = UnityEngine.Random.Range(0, prizeList.Count);
            ItemModel itemModel5 = ConfigContext.GetInstance().GetItemById(int.Parse(prizeList[listIndex].Split(',')[0]));
            pirzeSprite05.spriteName = itemModel5.getIcon();
            pirzeLabel05.text = prizeList[listIndex].Split(',')[1];
            prizeList.RemoveAt(listIndex);
        }
    }

    /// <summary>
    /// Fills the pop-up that shows the granted item's icon and count; the confirm button later
    /// hides prizeTipFrame.
    /// </summary>
    private void ShowPrizeTipFrame(string spriteName, string count)
    {
        GetPrizeShowSprite.spriteName = spriteName;
        GetPrizeShowLabel.text = count;
    }

    /// <summary>
    /// Confirm button: closes the pop-up, reveals the other five cards, then shows the get-all
    /// button and its tip. It relies on a pick having already left five entries in prizeList.
    /// </summary>
    private void SureGetPrizeButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        prizeTipFrame.SetActive(false);
        ShowPrize();
        getAllPirzeButton.gameObject.SetActive(true);
        tipsGetAllPrize.SetActive(true);
    }

    /// <summary>
    /// Grants the five unpicked entries at most once. With 20 or more diamonds it deducts 20 and
    /// logs the spend. With fewer, it opens the recharge configured under id 6002 and returns,
    /// leaving haveRechargeToGetAllPrize false so a later click can try again.
    /// </summary>
    private void GetAllPirzeButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        if (!haveRechargeToGetAllPrize)
        {
            int num = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DiamondItemId).getCount();
            if (num >= 20)
            {
                tipsGetAllPrize.SetActive(false);
                BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().DiamondItemId, -20);
                DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Consume,
                VirtualMoneyReason.BossLevelAward,
                (VirtualMoneyEnum)PlayerSession.getInstance().DiamondItemId, 20, PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DiamondItemId).getCount());
            }
            else
            {
                RechargeModel rechargeModel = ConfigContext.GetInstance().GetRechargeById(6002);
                BuyAndRechargeUtil.Recharge(rechargeModel, false);
                PlayerSession.getInstance().isBuyItem = false;
                return;
            }

            
            // Starts at 1 because entry 0 is the one the pick already granted. Entries 1 to 5 are
            // the rest of the deal, read from the copy that was never emptied.
            for (int i = 1; i < prizeListUseTORecharge.Count; i++)
            {
                int itemId= int.Parse(prizeListUseTORecharge[i].Split(',')[0]);
                int itemCount = int.Parse(prizeListUseTORecharge[i].Split(',')[1]);
                BuyAndRechargeUtil.SaveItem(itemId, itemCount);

                DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce,
                 VirtualMoneyReason.BossLevelAward,
                 (VirtualMoneyEnum)itemId, itemCount, PlayerSession.getInstance().GetItemModelById(itemId).getCount());
            }

            // Shows rechargeTipLabel and sets the flag, so later clicks skip the whole block.
            rechargeTipLabel.SetActive(true);
            haveRechargeToGetAllPrize = true;
        }
    }

    /// <summary>
    /// Plays the click sound, restarts gameplay on the hero controller and resets session data,
    /// then switches to the Menu level 0.3 seconds later through Invoke.
    /// </summary>
    private void CloseButtonButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio(14024);
        PlayerSession.getInstance().heroMoveController.RestartGamePlay();
        PlayerSession.getInstance().ResetSessionData();
        Invoke("LoadLevel", 0.3f);
    }

    void LoadLevel()
    {
        LoadingController.Instance.SwitchLevel("Menu", false);
    }

    IEnumerator WaitMinutes(GameObject go)
    {
        float t = 0;
        while (t < 5)
        {
            t += Time.deltaTime;
        }
        float CalTime = m_TimeCount / m_TimeRound;
        while (CalTime < 1)
        {            
            go.transform.localRotation = Quaternion.Lerp(go.transform.rotation, new Quaternion(0f, 180f, 0f, 0f), CalTime);
            m_TimeCount += Time.deltaTime;
        }
        yield break;
    }

}
