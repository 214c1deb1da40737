/*
 * Panel for the greeting collection. On every enable it rebuilds one GreetingUI row per greeting
 * value the player has. If a prize button is assigned, it also refreshes the remaining count,
 * prize icons and claim button. Claiming grants the prize items, marks the prize as taken, resets
 * the greeting data and rebuilds the panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GreetingPanel : MonoBehaviour 
{
	public Transform panelParent;
	public GameObject prefab;
	public UILabel leaveNumLabel;

	public UISprite[] prize_Icon;
	public UILabel[] prize_Num;
	public Transform prize_GetButton;
	public GameObject prize_GetButtonBlackBG;
	public UILabel prize_GetButtonText;
	
	private Dictionary<int,int> prizeDic;

	public Transform flyEndPoint;
	public UISprite flyIcon;


	private void Start()
	{
		// Without a prize button the panel only lists greetings: no click handler here and no
		// prize refresh in DoEnable.
		if(prize_GetButton != null)
		{
			UIEventListener.Get(prize_GetButton.gameObject).onClick += GetPrizeHandler;
		}
	}

	private void OnEnable()
	{
		DoEnable();
	}

	private void DoEnable()
	{
		if(prize_GetButton != null)
		{
			ChangeThisUI();
		}

		// Old rows are destroyed before the coroutine adds new ones, so re-enabling does not
		// duplicate them.
		GameObjectUtil.DestroyChildren(panelParent);
		
		List<GreetingValueModel> models = PlayerSession.getInstance().GetGreetingValueList();
		StartCoroutine (UpdateModel (models));
	}

	private IEnumerator UpdateModel (List<GreetingValueModel> models)
	{
		yield return 0;
		
		for (int i=0; i<models.Count; i++) {
			GameObject go = CreatePrefab ();
			if (go != null) {
				go.transform.parent = panelParent;
				go.transform.localScale = Vector3.one;
				go.SetActive (true);
				go.GetComponent<GreetingUI> ().setId (models [i].Id);
				go.GetComponent<GreetingUI> ().ChangeThisUI ();

				yield return 0;
			}
		}

		// Unlike the titles panel, the grid is laid out once, after all rows exist.
		panelParent.GetComponent<UIGrid>().Reposition();
	}

	private GameObject CreatePrefab ()
	{
		GameObject go = Instantiate (prefab) as GameObject;
		return go;
	}

	private void GetPrizeHandler(GameObject go)
	{
		// Claiming needs both a finished collection and the taken flag still at 0. A second click
		// after claiming fails the flag check.
		if(PlayerSession.getInstance().PlayerInfo.IsGetGreetingPrize == 0 && PlayerSession.getInstance().IsFinishGreetingCollection())
		{
			FlyAnimation();

			// prizeDic was filled by ChangeThisUI, which always runs before this handler can be
			// reached, because both depend on prize_GetButton being assigned.
			foreach(KeyValuePair<int,int> pair in prizeDic)
			{
				BuyAndRechargeUtil.SaveItem(pair.Key,pair.Value);
			}
			
			PlayerSession.getInstance().SaveHaveGetGreetingPrize();
			PlayerSession.getInstance().ResetGreetingData();

			// Rebuilding right away shows the reset greeting data and the new button state.
			DoEnable();
			PopViewCloseControl.GetInstance().ChengYuRedPoint(false);
			MainMenuPanel.main.ShowRedPoint();
		}
	}

	private void ChangeThisUI()
	{
		int totalNum = PlayerSession.getInstance().GetGreetingValueTotalCount();
		int haveFinishNum = PlayerSession.getInstance().GetHaveFinishGreetingCount();
		// Remaining greetings are total minus finished, e.g. 8 - 5 shows 3.
		leaveNumLabel.text = (totalNum - haveFinishNum).ToString();

		int type = PlayerSession.getInstance().GetGreetingValueType();
		GreetingTypeModel model = ConfigContext.GetInstance().GetGreetingTypeModelByType(type);
		prizeDic = model.getPrizeDic();

		int index = 0;
		// Prize slots fill in dictionary order. More prizes than icon or label slots makes the
		// index run past the arrays.
		foreach(KeyValuePair<int,int> pair in prizeDic)
		{
			ItemModel itemModel = ConfigContext.GetInstance().GetItemById(pair.Key);
			prize_Icon[index].spriteName = itemModel.getIcon();
			// After the loop the fly icon carries the last prize's icon.
			flyIcon.spriteName = itemModel.getIcon();
			prize_Num[index].text = pair.Value.ToString() + "个";
			index++;
		}

		// The button has three states: claimable ("领取"), already claimed ("已领取") and not finished
		// ("未完成"), the last two drawn over the black background.
		if(PlayerSession.getInstance().IsFinishGreetingCollection())
		{
			if(PlayerSession.getInstance().PlayerInfo.IsGetGreetingPrize == 0)
			{
				prize_GetButton.gameObject.SetActive(true);
				prize_GetButtonBlackBG.SetActive(false);
				prize_GetButtonText.text = "领取";
			}
			else
			{
				prize_GetButton.gameObject.SetActive(false);
				prize_GetButtonBlackBG.SetActive(true);
				prize_GetButtonText.text = "已领取";
			}
		}
		else
		{
			prize_GetButton.gameObject.SetActive(false);
			prize_GetButtonBlackBG.SetActive(true);
			prize_GetButtonText.text = "未完成";
		}
	}

	public void FlyAnimation()
	{
		// Cancelling a pending hide stops an earlier click from hiding this new flight partway
		// through.
		CancelInvoke("HideFlyIcon");

		flyIcon.gameObject.transform.localPosition = prize_Icon[0].transform.localPosition;
		flyIcon.gameObject.SetActive(true);
		TweenPosition.Begin(flyIcon.gameObject,0.5f,flyEndPoint.localPosition);
		// The icon hides 0.6 s after start, just after the 0.5 s tween ends.
		Invoke("HideFlyIcon",0.6f);
	}

	void HideFlyIcon()
	{
		flyIcon.gameObject.SetActive(false);
	}
}
