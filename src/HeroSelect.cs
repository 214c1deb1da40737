/*
 * Runs a carousel-style hero picker. A coroutine builds one model per hero, in configured order,
 * under the matching parentList slot. Swipes, button calls and OnChangeHero then change heroIndex,
 * and ChangeHero rotates roleCenter and the flower, tree and cloud layers by one fixed step over
 * totalTime. ChangeHero also records the choice in PlayerSession. Each shown hero runs a looping
 * chain of Invoke-scheduled Animator stages (display 1, 2, 3, then eye), keyed by
 * PlayerSession.selectHeroId. ChangeHeroClothes swaps the model in a slot, reusing inactive cached
 * instances from clothesList.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

public class HeroSelect : GameBasePanel
{

 	public GameObject herosParent;
	public UISprite blackBroad;
	public GameObject    touchBox;


	/// <summary>
	/// Set by SwipeStart and cleared by the first Swipe that reads it, so one drag can move the
	/// carousel at most one slot.
	/// </summary>
	private bool  isSwipeActive= false;	
	private int heroIndex = 0;            //英雄序号
    /// <summary>
    /// Counts heroes while loading, then is decremented once, so afterwards it is the last valid
    /// index into selectRoles. With 7 heroes it ends at 6.
    /// </summary>
    private int maxHeroCount = 0;        //英雄个数

	private Animator nowHeroAnimator;
	private GameObject nowHeroGameObject;


 	public GameObject flower,tree,cloud;
	public GameObject roleCenter;
	/// <summary>
	/// Length of one carousel tween in seconds.
	/// </summary>
	public float totalTime =0.5f;

	/// <summary>
	/// Per-layer multipliers on the step angle. With heroSpeed 1 and treeSpeed 2, a 51.43 step
	/// turns roleCenter 51.43 and the tree 102.86.
	/// </summary>
	public float treeSpeed  = 1;
	public float flowerSpeed =1;
	public float heroSpeed  = 1;
	public float cloudSpeed = 1;


 	/// <summary>
 	/// Chosen in Swipe, OnHeroMoveLeft/Right, OnChangeHero and LoadingHero, and read by
 	/// RoleSelectMove. Rignt gives a positive step and Left a negative one, so a left swipe maps to
 	/// Rignt.
 	/// </summary>
 	public enum  CurrentGestrue{
 		Left,
 		Rignt,
 		Default,
 		LoadingHero
 	}

	#region 动画
    /// <summary>
    /// Cached Animator parameter hashes, filled in Awake. The idle chain below uses them so it does
    /// not hash strings each call.
    /// </summary>
    private int isDisplay1;
	private int isDisplay1Over;
    private int isDisplay2;
    private int isDisplay3;
    private int isIdleEye;

	private int isDisplay1XHH;
    private int isDisplay2XHH;
    private int isDisplay3XHH;

	private int isDisplay1LYY;
	private int isDisplay2LYY;
	private int isDisplay2LYYOver;
	private int isDisplay3LYY;
	private int isDisplay4LYY;

	private int isDisplay1MYY;
	private int isDisplay2MYY;
	private int isDisplay3MYY;

	private int isDisplay1FYY;
	private int isDisplay2FYY;
	private int isDisplay3FYY;

	private int isDisplay1NYY;
	private int isDisplay2NYY;
	private int isDisplay3NYY;
	#endregion

	public  delegate void ChangeHeroClothesFinish();
	/// <summary>
	/// Callback given to ChangeHeroClothes. It is invoked at most once and then cleared.
	/// </summary>
	private ChangeHeroClothesFinish changeHeroClothesFinishFuc = null;

	#region 单键模式
	private static HeroSelect instance = null;

	/// <summary>
	/// Returns the component whose Awake ran most recently, or null before any Awake.
	/// </summary>
	public static HeroSelect getInstance()
	{
		return instance;
	}

 	#endregion

	void Awake()
	{
		instance = this;

		// Animator.StringToHash turns each parameter name into the int id that SetBool accepts.
		isDisplay1 = Animator.StringToHash("isDisplay1");
		isDisplay1Over = Animator.StringToHash("isDisplay1Over");
		isDisplay2 = Animator.StringToHash("isDisplay2");
		isDisplay3 = Animator.StringToHash("isDisplay3");
		isIdleEye  = Animator.StringToHash("isIdleEye");

		isDisplay1XHH = Animator.StringToHash("isDisplay1XHH");
		isDisplay2XHH = Animator.StringToHash("isDisplay2XHH");
		isDisplay3XHH = Animator.StringToHash("isDisplay3XHH");

		isDisplay1LYY = Animator.StringToHash("isDisplay1LYY");
		isDisplay2LYY = Animator.StringToHash("isDisplay2LYY");
		isDisplay2LYYOver = Animator.StringToHash("isDisplay2LYYOver");
		isDisplay3LYY = Animator.StringToHash("isDisplay3LYY");
		isDisplay4LYY = Animator.StringToHash("isDisplay4LYY");

		isDisplay1MYY = Animator.StringToHash("isDisplay1MYY");
		isDisplay2MYY = Animator.StringToHash("isDisplay2MYY");
		isDisplay3MYY = Animator.StringToHash("isDisplay3MYY");

		isDisplay1FYY = Animator.StringToHash("isDisplay1FYY");
		isDisplay2FYY = Animator.StringToHash("isDisplay2FYY");
		isDisplay3FYY = Animator.StringToHash("isDisplay3FYY");

		isDisplay1NYY = Animator.StringToHash("isDisplay1NYY");
		isDisplay2NYY = Animator.StringToHash("isDisplay2NYY");
		isDisplay3NYY = Animator.StringToHash("isDisplay3NYY");
	}

	LoopLink<GameObject> heros = new LoopLink<GameObject>();

  	/// <summary>
  	/// One active model per hero, in sorted order. heroIndex, currentIndex and CurrentHeroIndex all
  	/// index into this list.
  	/// </summary>
  	List<GameObject> selectRoles = new List<GameObject>();
  	public List<GameObject> parentList = new List<GameObject>();
 	/// <summary>
 	/// The roleCenter angle at the start of the last tween. ChangeHero uses it to snap an
 	/// interrupted tween to its end.
 	/// </summary>
 	private Vector3    currentAngles = Vector3.zero;

 	//当前选择手势
  	CurrentGestrue  currentGesture =CurrentGestrue.Default;

	void OnEnable()
	{
		// Subscribed on every enable and removed on disable or destroy. Removing a handler that is
		// not attached does nothing in C#, so doing it in both places is harmless.
		EasyTouch.On_SwipeEnd           +=SwipeEnd;
		EasyTouch.On_Swipe             +=Swipe;
		EasyTouch.On_SwipeStart		+=SwipeStart;		
	}

	void OnDisable()
	{
		UnsubscribeEvent();
	}

	void OnDestroy()
	{
 		UnsubscribeEvent();
	}

	void UnsubscribeEvent()
	{
		EasyTouch.On_SwipeEnd           -=SwipeEnd;
		EasyTouch.On_Swipe             -=Swipe;
		EasyTouch.On_SwipeStart		-=SwipeStart;		
	}

  	private void SwipeStart( Gesture gesture)
	{
 		isSwipeActive = true;
	}

	private void SwipeEnd( Gesture gesture)
	{
 		isSwipeActive = false;
	}

 	void Swipe( Gesture gesture )
	{
 		// Only the first Swipe event after a SwipeStart acts. Later events of the same drag return
 		// here.
 		if( !isSwipeActive)
 		{
			return;
		}
		isSwipeActive = false;
 		// Swipes are ignored while the game runs at under a quarter speed.
 		if(Time.timeScale<0.25f)
		{
			return;
		}
  		if( gesture.swipe == EasyTouch.SwipeType.Left )
		{
			// Swipes are blocked while the session shows a mask or while IsUnClockGuide is 1. The
			// button methods below skip these checks.
			if(PlayerSession.getInstance().IsShowMask == true){
				return;
			}   
			if(PlayerSession.getInstance().IsUnClockGuide == 1){
				return;
			}
			// Wraps forward. With maxHeroCount 6, index 6 goes to 0 and any other index goes up by
			// one.
			if (heroIndex == maxHeroCount){
				heroIndex = 0;
			}else{
				heroIndex++;
			}
			currentGesture = CurrentGestrue.Rignt;
			ChangeHero(heroIndex);
		}

		if( gesture.swipe == EasyTouch.SwipeType.Right )
		{
			if(PlayerSession.getInstance().IsShowMask == true){
				return;
			}  
			if(PlayerSession.getInstance().IsUnClockGuide == 1){
				return;
			}
			// Wraps backward. Index 0 goes to maxHeroCount.
			if (heroIndex == 0){
				heroIndex = maxHeroCount;
			}else{
				heroIndex--;
			}
			currentGesture = CurrentGestrue.Left;
			ChangeHero(heroIndex);
		}	
	}

	/// <summary>
	/// Same forward wrap as a left swipe, without the mask and guide checks.
	/// </summary>
	public void OnHeroMoveLeft()
	{
		if (heroIndex == maxHeroCount)
		{
			heroIndex = 0;
		}
		else
		{
			heroIndex ++;
		}
		currentGesture = CurrentGestrue.Rignt;
		ChangeHero(heroIndex);
	}

	/// <summary>
	/// Same backward wrap as a right swipe, without the mask and guide checks.
	/// </summary>
	public void OnHeroMoveRight()
	{
		if (heroIndex == 0)
		{
			heroIndex = maxHeroCount;
		}
		else
		{
			heroIndex --;
		}
		currentGesture = CurrentGestrue.Left;
		ChangeHero(heroIndex);
	}

	// Use this for initialization
	void Start ()
	{
		// Models are built over several frames, so selectRoles is incomplete until LoadingHero
		// ends with its ChangeHero call.
		StartCoroutine(LoadingHero());
	}

  	IEnumerator LoadingHero()
	{
		// Defers loading by one frame.
		yield return null;

 		List<HeroModel>  heroList = ConfigContext.GetInstance().GetHeroList();
		// Sorts a copy of the config list by getOrder. The loop index i below refers to this
		// sorted list.
		List<HeroModel>  tempList = heroList.OrderBy(s=>s.getOrder()).ToList();


		for(int i=0 ;i< tempList.Count; i++)
		{
 			// Only HeroType.Hero entries get a model, but parentList is still indexed by i, so it
 			// needs an entry at every index where a hero appears.
 			if( tempList[i].GetHeroType() == HeroType.Hero )
			{
				HeroModel  pModel = PlayerSession.getInstance().GetHeroModelById(tempList[i].Id);

				int  clothesId = 0;

				// A saved clothes id of 0 means none is chosen yet. The hero's first listed
				// clothes is then saved, and if that clothes is the default kind, it and its owner
				// hero are marked unlocked.
				if(pModel.NowSelectClothesId ==0)
				{
					clothesId = tempList[i].getClothesList()[0];
					PlayerSession.getInstance().SaveNowHeroSelectClothesId(tempList[i].Id,clothesId);

					ClothesModel clothesModel = ConfigContext.GetInstance().GetClothesModelById(clothesId);
					if(clothesModel.getIsMoRen() == MyParameter.moRenUnlockClothes)
					{
						PlayerSession.getInstance().SaveClothesIsUnlock(clothesId);
						PlayerSession.getInstance().SaveHeroUnlockInfoById(clothesModel.getClotheOwner());
					}
				}else
				{
 					clothesId = pModel.NowSelectClothesId;
				}

				// Returns a cached inactive instance or a new active one. It returns null when the
				// matching cached instance is already active, and the lines below assume it does
				// not.
				GameObject   prefab = GetClothesGameObjectByNameAndPath(clothesId);
  			 	Transform  heroObject = prefab.transform;
				// The model becomes a child of its slot, with local position and rotation reset to
				// zero.
				heroObject.parent = parentList[i].transform;
 				heroObject.localPosition = Vector3.zero;
				heroObject.localEulerAngles = Vector3.zero;
				heroObject.localScale = heroObject.localScale *1f;

   				HeroInfo  heroInfo = heroObject.GetComponent<HeroInfo>();
 				heroInfo.Id = tempList[i].Id;
				heroInfo.IsUnlock  = tempList[i].IsUnLock;
				heroInfo.setAudioStr(tempList[i].getAudioStr());
 				clothesList.Add(heroInfo);
				selectRoles.Add(heroObject.gameObject);
	 			// Records where the hero with id xyyHeroId sits in the sorted list.
	 			if(pModel.Id == MyParameter.xyyHeroId)
				{
					PlayerSession.getInstance().xyyIndex = i;
				}
 				maxHeroCount++;

				// Waits one frame after each hero to spread the instantiation cost.
				yield return null;
			}
		}


  		// Turns the count into the last index. If no hero was loaded it becomes -1.
  		maxHeroCount-=1;

 		////是否是洗牌阶段
		if(PlayerSession.getInstance().PlayGameTimes %6 == 0 && PlayerSession.getInstance().PlayGameTimes != 0)
		{
			HeroModel heroModelXXX = ConfigContext.GetInstance().GetHeroByID(1005);
			HeroModel pModelXXX = PlayerSession.getInstance().GetHeroModelById(1005);
	 		 if(pModelXXX.IsUnLock == 0)
			{
				// Converts the 1-based config order to a list index. This assumes the hero's
				// position in selectRoles equals its order minus one.
				heroIndex = heroModelXXX.getOrder()-1;
				Debug.Log("xxx");
			}else
			{
				//lyy
				HeroModel heroModelLYY = ConfigContext.GetInstance().GetHeroByID(1003);
				HeroModel pModelLYY = PlayerSession.getInstance().GetHeroModelById(1003);
				if(pModelLYY.IsUnLock == 0)
				{
					heroIndex = heroModelLYY.getOrder()-1;
					Debug.Log("lyy");
				}else
				{	
					//myy
					HeroModel heroModelMYY = ConfigContext.GetInstance().GetHeroByID(1002);
					HeroModel pModelMYY = PlayerSession.getInstance().GetHeroModelById(1002);
					if(pModelMYY.IsUnLock == 0)
					{
						heroIndex = heroModelMYY.getOrder()-1;
						Debug.Log("myy");
					}else{
						//xhh
						HeroModel heroModelXHH = ConfigContext.GetInstance().GetHeroByID(1004);
						HeroModel pModelXHH = PlayerSession.getInstance().GetHeroModelById(1004);
						if(pModelXHH.IsUnLock == 0)
						{
							heroIndex = heroModelXHH.getOrder()-1;
							Debug.Log("xhh");
						}else{
							//fyy
							HeroModel heroModelFYY = ConfigContext.GetInstance().GetHeroByID(1006);
							HeroModel pModelFYY = PlayerSession.getInstance().GetHeroModelById(1006);
							if(pModelFYY.IsUnLock == 0)
							{
								heroIndex = heroModelFYY.getOrder()-1;
								Debug.Log("fyy");
							}else{
								//nyy
								HeroModel heroModelNYY = ConfigContext.GetInstance().GetHeroByID(1008);
								HeroModel pModelNYY = PlayerSession.getInstance().GetHeroModelById(1008);
								if(pModelNYY.IsUnLock == 0)
								{
									heroIndex = heroModelNYY.getOrder()-1;
									Debug.Log("nyy");
								}else
								{
									HeroModel heroModelXYY = ConfigContext.GetInstance().GetHeroByID(1001);
									HeroModel pModelXYY = PlayerSession.getInstance().GetHeroModelById(1001);
									if(pModelXYY.IsUnLock == 0)
									{
										heroIndex = heroModelXYY.getOrder()-1;
										Debug.Log("xyy");
									}else
									{
										heroIndex = PlayerSession.getInstance().CurrentHeroIndex;
									}
								}
							}
						}
					}
				}
			}
		}
		else{
			heroIndex = PlayerSession.getInstance().CurrentHeroIndex;
		}

		// LoadingHero makes RoleSelectMove turn straight to the chosen index instead of one step.
		currentGesture = CurrentGestrue.LoadingHero;
		ChangeHero(heroIndex);
	}

 	List<HeroInfo>  clothesList = new List<HeroInfo>();


	/// <summary>
	/// Changes the hero clothes.
	/// </summary>
	public void ChangeHeroClothes(int clothesId ,ChangeHeroClothesFinish fuction,int nowHeroIndex)
	{
		// Stored before any early return, so a failed swap leaves the callback set but not
		// invoked.
		changeHeroClothesFinishFuc = fuction;
        int  index = nowHeroIndex;

		GameObject  prefab = GetClothesGameObjectByNameAndPath(clothesId);
		// Null means the requested clothes is already the active instance. The change flag is
		// cleared and the callback is not called.
		if(null == prefab)
		{
			Debug.Log("now acitve....");
			PlayerSession.getInstance().IsNowChangeClothes = false;
 			return;
		}

  		Transform  heroObject = prefab.transform;

		// Hides the old model. It stays in clothesList, so a later swap back can reuse it.
		selectRoles[index].SetActive(false);

		heroObject.parent = parentList[index].transform;
		heroObject.localPosition = Vector3.zero;
		heroObject.localEulerAngles = Vector3.zero;
		heroObject.localScale =heroObject.localScale * 1F;

		HeroInfo  heroInfo = heroObject.GetComponent<HeroInfo>();
		HeroInfo  oldInfo = selectRoles[index].GetComponent<HeroInfo>();
		// The new model takes the hero identity, unlock state and voice from the model it
		// replaces. Only clothesId comes from the argument.
		heroInfo.Id = oldInfo.Id;
		heroInfo.IsUnlock  = oldInfo.IsUnlock;
		heroInfo.setAudioStr(oldInfo.getAudioStr());

	 	heroInfo.clothesId = clothesId;

 		heroObject.gameObject.SetActive(true);

 		// The slot now points at the new model, so ChangeHero and the idle chain use it from here
 		// on.
 		selectRoles[index] = heroObject.gameObject;
        PlayIdleAnimation(selectRoles[index]);
 		// The callback runs after the model is live and is then cleared, so it runs once per
 		// successful swap.
 		if(changeHeroClothesFinishFuc != null)
		{
			changeHeroClothesFinishFuc.Invoke();
			changeHeroClothesFinishFuc = null;
		}
	}

	private GameObject GetClothesGameObjectByNameAndPath(int clothesId)
	{
		// The first cached entry with a matching clothesId decides the result: inactive means
		// reuse it, active means return null. Later duplicates are never checked.
		for(int i=0;i< clothesList.Count;i++)
		{
			if(clothesList[i].clothesId == clothesId
               && clothesList[i].gameObject.activeSelf == false)
			{
				return clothesList[i].gameObject;
			}else if(clothesList[i].clothesId == clothesId
						&& clothesList[i].gameObject.activeSelf == true)
			{
				return null;
			}
		}

		// Cache miss: the asset name and path come from the clothes config, and the prefab is
		// loaded from GameAssetPool and instantiated.
		ClothesModel  clothesModel = ConfigContext.GetInstance().GetClothesModelById(clothesId);
		GameObject prefab = GameAssetPool.GetInstance().GetPrefab(clothesModel.getClothesName(),clothesModel.getAssetPass());
		Transform   temp = GameObjectUtil.InstantiateObject(prefab.transform);
 	 	clothesList.Add(temp.GetComponent<HeroInfo>());
		temp.gameObject.SetActive(true);
		// Only new instances are scaled to 0.8 of the prefab scale. Reused ones keep their current
		// scale.
		temp.localScale = temp.localScale *0.8f;
		return temp.gameObject;
	}

	public void OnChangeHero(string str){
		// Sets the direction from the target's position relative to the current index: a lower
		// target gives Left, an equal or higher one gives Rignt. A string that is not an integer
		// makes int.Parse throw.
		if(heroIndex>int.Parse(str)){
			currentGesture = CurrentGestrue.Left;
		}else{
			currentGesture = CurrentGestrue.Rignt;
		}
		heroIndex = int.Parse(str);
		int hindex = int.Parse(str);
		ChangeHero(hindex);
	}

  	/// <summary>
	/// Changes the hero.
	/// </summary>
  	public void ChangeHero(int index)
	{
		// Both the local and the session index are updated before the UI is told, so
		// ChangeHeroSelectPoint and OnShowHeroInfo can read the new index.
		currentIndex = index;
		PlayerSession.getInstance().CurrentHeroIndex = index;

		MainMenuPanel.main.ChangeHeroSelectPoint();

		// The session's selected hero id drives every idle-animation switch below. It must be set
		// before PlayIdleAnimation runs.
		PlayerSession.getInstance().selectHeroId = selectRoles[index].GetComponent<HeroInfo>().id;
		nowHeroGameObject = selectRoles[index];

		PlayIdleAnimation(selectRoles[index]);

 		// Play the hero move animation
 		StopCoroutine("RoleSelectMove");
		// A z that is not an exact multiple of the step is taken as a tween still in progress. All
		// four layers are then snapped to that tween's end, using the last addAngle, so the new
		// tween starts from a slot.
		if(roleCenter.transform.localEulerAngles.z % 51.43f != 0)
		{
			roleCenter.transform.localEulerAngles = new Vector3(currentAngles.x, currentAngles.y, currentAngles.z + addAngle * heroSpeed);
			
			this.flower.transform.localEulerAngles = new Vector3(currentAngles.x, currentAngles.y, currentAngles.z + addAngle * flowerSpeed);
	 		this.tree.transform.localEulerAngles = new Vector3(currentAngles.x, currentAngles.y, currentAngles.z + addAngle * treeSpeed);
	 		this.cloud.transform.localEulerAngles = new Vector3(currentAngles.x, currentAngles.y, currentAngles.z + addAngle * cloudSpeed);
		}
		// Started by name so that the StopCoroutine("RoleSelectMove") above can stop it.
		StartCoroutine("RoleSelectMove");
 		MainMenuPanel.main.OnShowHeroInfo();
 	}

	private float addAngle = 51.43f;
	int  currentIndex = 0;
	/// <summary>
	/// Picks the turn angle from currentGesture, then lerps roleCenter and the three layers from
	/// roleCenter's current angle. Each layer's angle is measured from roleCenter's start angle,
	/// not its own.
	/// </summary>
	IEnumerator RoleSelectMove()
	{
		float currentTime = 0f;
		switch (currentGesture)
		{
			case CurrentGestrue.Left:
				addAngle = -51.43f;
			break;
			case CurrentGestrue.Rignt:
				addAngle = 51.43f;
			break;
			case CurrentGestrue.Default:
				addAngle = 51.43f;
				break;
			case CurrentGestrue.LoadingHero:
				// Turns the shorter way from slot 0. With 7 models, index 2 gives +102.86 and
				// index 5 gives -51.43 × (7 - 5) = -102.86.
				if(currentIndex <3)
				{
					addAngle = 51.43f*currentIndex;
				}else
				{
					addAngle = -51.43f*(selectRoles.Count - currentIndex);
				}
				break;
		}

		currentAngles = roleCenter.transform.localEulerAngles;


		while(currentTime<=totalTime)
		{
	 		// Fraction of the tween done. With totalTime 0.5, at 0.25 s it is 0.5, so each layer
	 		// is halfway to its target.
	 		float CalTime = currentTime/totalTime;

			roleCenter.transform.localEulerAngles = Vector3.Lerp(currentAngles, new Vector3(currentAngles.x, currentAngles.y, currentAngles.z + addAngle * heroSpeed), CalTime);
			this.flower.transform.localEulerAngles = Vector3.Lerp(currentAngles, new Vector3(currentAngles.x, currentAngles.y, currentAngles.z + addAngle * flowerSpeed), CalTime);
			this.tree.transform.localEulerAngles = Vector3.Lerp(currentAngles, new Vector3(currentAngles.x, currentAngles.y, currentAngles.z + addAngle * treeSpeed), CalTime);
			this.cloud.transform.localEulerAngles = Vector3.Lerp(currentAngles, new Vector3(currentAngles.x, currentAngles.y, currentAngles.z + addAngle * cloudSpeed), CalTime);

 			currentTime += Time.deltaTime;
			yield return null;
		}

  		// The loop stops once currentTime passes totalTime, before reaching exactly 1. These lines
  		// set the exact end angles.
  		roleCenter.transform.localEulerAngles = new Vector3(currentAngles.x, currentAngles.y, currentAngles.z + addAngle * heroSpeed);
		this.flower.transform.localEulerAngles = new Vector3(currentAngles.x, currentAngles.y, currentAngles.z + addAngle * flowerSpeed);
		this.tree.transform.localEulerAngles = new Vector3(currentAngles.x, currentAngles.y, currentAngles.z + addAngle * treeSpeed);
		this.cloud.transform.localEulerAngles = new Vector3(currentAngles.x, currentAngles.y, currentAngles.z + addAngle * cloudSpeed);

	}

	/// <summary>
	/// Plaies the audio.
	/// </summary>
	void PlayAudio()
	{
		// The voice is skipped while IsStartGameClickPop is set. The animation still plays.
		if(PlayerSession.getInstance().IsStartGameClickPop)
		{
			return;
		}
  		nowHeroGameObject.GetComponent<HeroInfo>().PlayVoice();
 	}

	/// <summary>
	/// Plaies the idle animation.
	/// </summary>
	void PlayIdleAnimation(GameObject nowHero)
	{
 		// Points the idle chain at the new model's Animator.
 		nowHeroAnimator = nowHero.GetComponent<Animator>();

		// Cancels every pending stage of the previous hero's chain, so its timers cannot drive the
		// new Animator or start a second chain.
		CancelInvoke("IdleDisplay1");
		CancelInvoke("XYYDisplay1Over");
		CancelInvoke("IdleDisplay2");
		CancelInvoke("IdleDisplay3");
		CancelInvoke("IdleDisplayEye");
		CancelInvoke("PlayIdle2");
		CancelInvoke("PlayIdle3");
		CancelInvoke("PlayIdleEye");
		CancelInvoke("PlayerIdle1");

	 	// Starts the chain at stage 1. Each stage schedules the next one, and PlayIdleEye
	 	// schedules PlayerIdle1 again, so it loops until canceled.
	 	PlayerIdle1();
	}

	/// <summary>
	/// Stage 1, which also plays the hero's voice on every loop. An id missing from the switch
	/// schedules nothing, so the chain stops there.
	/// </summary>
	void PlayerIdle1()
	{
		PlayAudio();
 		int heroId = PlayerSession.getInstance().selectHeroId;
		switch (heroId)
		{
			case 1001:
				nowHeroAnimator.SetBool(isDisplay1, true);
				nowHeroAnimator.SetBool(isDisplay2, false);
				nowHeroAnimator.SetBool(isDisplay3, false);
				nowHeroAnimator.SetBool(isIdleEye, false);

				// Each display flag is set true and cleared shortly after by IdleDisplay1, giving
				// a short pulse.
				Invoke("IdleDisplay1",0.2f);
				// Hero 1001 reaches stage 2 through XYYDisplay1Over, which waits 2 s more. Its
				// cycle is stage 2 at 5 s, stage 3 at 9 s, eye at 12 s, and stage 1 again at 15 s.
				Invoke("XYYDisplay1Over",3f);
				break;
			case 1002:
				nowHeroAnimator.SetBool(isDisplay1MYY, true);
				nowHeroAnimator.SetBool(isDisplay2MYY, false);
				nowHeroAnimator.SetBool(isDisplay3MYY, false);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay1",0.2f);
				Invoke("PlayIdle2",4f);

 				break;
			case 1003:

				nowHeroAnimator.SetBool(isDisplay1LYY, true);
				nowHeroAnimator.SetBool(isDisplay2LYY, false);
				nowHeroAnimator.SetBool(isDisplay3LYY, false);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay1",0.2f);
				Invoke("PlayIdle2",4f);

 				break;
			case 1004:

				nowHeroAnimator.SetBool(isDisplay1XHH, true);
				nowHeroAnimator.SetBool(isDisplay2XHH, false);
				nowHeroAnimator.SetBool(isDisplay3XHH, false);
				nowHeroAnimator.SetBool(isIdleEye, false);

				// For 1004 the cycle is stage 2 at 3 s, stage 3 at 8 s, eye at 11 s, and stage 1
				// again at 14 s.
				Invoke("IdleDisplay1",0.1f);
				Invoke("PlayIdle2",3f);
  				break;
			case 1005:
				// Hero 1005 uses the same XHH parameters and timings as 1004.
				nowHeroAnimator.SetBool(isDisplay1XHH, true);
				nowHeroAnimator.SetBool(isDisplay2XHH, false);
				nowHeroAnimator.SetBool(isDisplay3XHH, false);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay1",0.1f);
				Invoke("PlayIdle2",3f);
				break;

			case 1006:

				nowHeroAnimator.SetBool(isDisplay1FYY, true);
				nowHeroAnimator.SetBool(isDisplay2FYY, false);
				nowHeroAnimator.SetBool(isDisplay3FYY, false);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay1",0.1f);
				Invoke("PlayIdle2",3f);
				break;
			case 1008:

				nowHeroAnimator.SetBool(isDisplay1NYY, true);
				nowHeroAnimator.SetBool(isDisplay2NYY, false);
				nowHeroAnimator.SetBool(isDisplay3NYY, false);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay1",0.1f);
				Invoke("PlayIdle2",3f);

				break;
 		}
	}

	/// <summary>
	/// Clears the stage 1 flag of whichever hero is selected when this fires, which is why
	/// PlayIdleAnimation cancels pending calls on every switch.
	/// </summary>
	void IdleDisplay1()
	{
		int heroId = PlayerSession.getInstance().selectHeroId;
		switch (heroId)
		{
			case 1001:
				nowHeroAnimator.SetBool(isDisplay1, false);
				break;
			case 1002:
				nowHeroAnimator.SetBool(isDisplay1MYY, false);
 				break;
			case 1003:
				nowHeroAnimator.SetBool(isDisplay1LYY, false);
				break;
			case 1004:
				nowHeroAnimator.SetBool(isDisplay1XHH, false);
 				break;
			case 1005:
				nowHeroAnimator.SetBool(isDisplay1XHH, false);
				break;
			case 1006:
				nowHeroAnimator.SetBool(isDisplay1FYY, false);
 				break;
			case 1008:
				nowHeroAnimator.SetBool(isDisplay1NYY, false);
				break;
 		}
	}


	/// <summary>
	/// Only used for hero 1001. It raises isDisplay1Over, which IdleDisplay2 clears later.
	/// </summary>
	void XYYDisplay1Over()
	{
		nowHeroAnimator.SetBool(isDisplay1Over, true);
		Invoke("PlayIdle2",2f);
	}
	/// <summary>
	/// Stage 2. It lowers the stage 1 flag, raises the stage 2 flag and schedules its clear and
	/// stage 3.
	/// </summary>
	void PlayIdle2()
	{
		int heroId = PlayerSession.getInstance().selectHeroId;
		switch (heroId)
		{
			case 1001:
				nowHeroAnimator.SetBool(isDisplay2, true);
				nowHeroAnimator.SetBool(isDisplay3, false);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay2",1f);
				Invoke("PlayIdle3",4f);
 				break;
			case 1002:
				nowHeroAnimator.SetBool(isDisplay1MYY, false);
				nowHeroAnimator.SetBool(isDisplay2MYY, true);
				nowHeroAnimator.SetBool(isDisplay3MYY, false);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay2",0.2f);
				Invoke("PlayIdle3",4f);
 				break;
			case 1003:
				nowHeroAnimator.SetBool(isDisplay1LYY, false);
				nowHeroAnimator.SetBool(isDisplay2LYY, true);
				nowHeroAnimator.SetBool(isDisplay3LYY, false);
				// Hero 1003 also raises isDisplay2LYYOver. IdleDisplay2 clears only that flag, so
				// isDisplay2LYY stays true until PlayIdle3 lowers it.
				nowHeroAnimator.SetBool(isDisplay2LYYOver, true);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay2",0.1f);
				Invoke("PlayIdle3",3f);
				break;
			case 1004:
				nowHeroAnimator.SetBool(isDisplay1XHH, false);
				nowHeroAnimator.SetBool(isDisplay2XHH, true);
				nowHeroAnimator.SetBool(isDisplay3XHH, false);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay2",0.2f);
				Invoke("PlayIdle3",5f);
 				break;
			case 1005:
				nowHeroAnimator.SetBool(isDisplay1XHH, false);
				nowHeroAnimator.SetBool(isDisplay2XHH, true);
				nowHeroAnimator.SetBool(isDisplay3XHH, false);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay2",0.2f);
				Invoke("PlayIdle3",5f);
				break;
			case 1006:
				nowHeroAnimator.SetBool(isDisplay1FYY, false);
				nowHeroAnimator.SetBool(isDisplay2FYY, true);
				nowHeroAnimator.SetBool(isDisplay3FYY, false);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay2",0.2f);
				Invoke("PlayIdle3",5f);
 				break;
			case 1008:
				nowHeroAnimator.SetBool(isDisplay1NYY, false);
				nowHeroAnimator.SetBool(isDisplay2NYY, true);
				nowHeroAnimator.SetBool(isDisplay3NYY, false);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay2",0.2f);
				Invoke("PlayIdle3",5f);
 				break;
		}
	}

	void IdleDisplay2()
	{
		int heroId = PlayerSession.getInstance().selectHeroId;
		switch (heroId)
		{
			case 1001:
				nowHeroAnimator.SetBool(isDisplay2, false);
				nowHeroAnimator.SetBool(isDisplay1Over, false);
				break;
			case 1002:
				nowHeroAnimator.SetBool(isDisplay2MYY, false);

 				break;
			case 1003:
				nowHeroAnimator.SetBool(isDisplay2LYYOver, false);

				break;
			case 1004:
				nowHeroAnimator.SetBool(isDisplay2XHH, false);

 				break;
			case 1005:
				nowHeroAnimator.SetBool(isDisplay2XHH, false);
				break;
			case 1006:
				nowHeroAnimator.SetBool(isDisplay2FYY, false);
 				break;
			case 1008:
				nowHeroAnimator.SetBool(isDisplay2NYY, false);
				break;

		}
	}



	/// <summary>
	/// Stage 3. It lowers the earlier display flags and raises the stage 3 flag.
	/// </summary>
	void PlayIdle3()
	{
		int heroId = PlayerSession.getInstance().selectHeroId;
		switch (heroId)
		{
			case 1001:
				nowHeroAnimator.SetBool(isDisplay1, false);
				nowHeroAnimator.SetBool(isDisplay2, false);
				nowHeroAnimator.SetBool(isDisplay3, true);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay3",1f);
				Invoke("PlayIdleEye",3f);
 				break;
			case 1002:
				nowHeroAnimator.SetBool(isDisplay1MYY, false);
				nowHeroAnimator.SetBool(isDisplay2MYY, false);
				nowHeroAnimator.SetBool(isDisplay3MYY, true);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay3",0.3f);
				Invoke("PlayIdleEye",5f);
 				break;
			case 1003:
				nowHeroAnimator.SetBool(isDisplay1LYY, false);
				nowHeroAnimator.SetBool(isDisplay2LYY, false);
				// Hero 1003 drives isDisplay4LYY in this stage, and IdleDisplay3 clears that same
				// flag.
				nowHeroAnimator.SetBool(isDisplay4LYY, true);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay3",0.3f);
				Invoke("PlayIdleEye",3f);
				break;
		 	case 1004:
				nowHeroAnimator.SetBool(isDisplay1XHH, false);
				nowHeroAnimator.SetBool(isDisplay2XHH, false);
				nowHeroAnimator.SetBool(isDisplay3XHH, true);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay3",0.3f);
				Invoke("PlayIdleEye",3f);
				break;
		 	case 1005:
				nowHeroAnimator.SetBool(isDisplay1XHH, false);
				nowHeroAnimator.SetBool(isDisplay2XHH, false);
				nowHeroAnimator.SetBool(isDisplay3XHH, true);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay3",0.3f);
				Invoke("PlayIdleEye",3f);
				break;
		 	case 1006:
				nowHeroAnimator.SetBool(isDisplay1FYY, false);
				nowHeroAnimator.SetBool(isDisplay2FYY, false);
				nowHeroAnimator.SetBool(isDisplay3FYY, true);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay3",0.3f);
				Invoke("PlayIdleEye",3f);
 				break;
		 	case 1008:
				nowHeroAnimator.SetBool(isDisplay1NYY, false);
				nowHeroAnimator.SetBool(isDisplay2NYY, false);
				nowHeroAnimator.SetBool(isDisplay3NYY, true);
				nowHeroAnimator.SetBool(isIdleEye, false);

				Invoke("IdleDisplay3",0.3f);
				Invoke("PlayIdleEye",3f);
 				break;

		}
	}

	/// <summary>
	/// Clears the stage 3 flag raised by PlayIdle3 for the selected hero.
	/// </summary>
	void IdleDisplay3()
	{
		int heroId = PlayerSession.getInstance().selectHeroId;
		switch (heroId)
		{
			case 1001:
				nowHeroAnimator.SetBool(isDisplay3, false);
				break;
			case 1002:
				nowHeroAnimator.SetBool(isDisplay3MYY, false);
 				break;
			case 1003:
				nowHeroAnimator.SetBool(isDisplay4LYY, false);
				break;
			case 1004:
				nowHeroAnimator.SetBool(isDisplay3XHH, false);
 				break;
			case 1005:
				nowHeroAnimator.SetBool(isDisplay3XHH, false);
				break;
			case 1006:
				nowHeroAnimator.SetBool(isDisplay3FYY, false);
 				break;
			case 1008:
				nowHeroAnimator.SetBool(isDisplay3NYY, false);
				break;

		}
 	}

	/// <summary>
	/// Final stage. It lowers all display flags, raises isIdleEye, and schedules PlayerIdle1 to
	/// restart the loop.
	/// </summary>
	void PlayIdleEye()
	{
		int heroId = PlayerSession.getInstance().selectHeroId;
		switch (heroId)
		{
			case 1001:
				nowHeroAnimator.SetBool(isDisplay1, false);
				nowHeroAnimator.SetBool(isDisplay2, false);
				nowHeroAnimator.SetBool(isDisplay3, false);
				nowHeroAnimator.SetBool(isIdleEye, true);

				Invoke("IdleDisplayEye",0.3f);
				// Restarts the loop after 3 s. For 1002 the wait is 4 s, giving a full cycle of 4
				// + 4 + 5 + 4 = 17 s.
				Invoke("PlayerIdle1",3f);
 				break;
			case 1002:
				nowHeroAnimator.SetBool(isDisplay1MYY, false);
				nowHeroAnimator.SetBool(isDisplay2MYY, false);
				nowHeroAnimator.SetBool(isDisplay3MYY, false);
				nowHeroAnimator.SetBool(isIdleEye, true);

				Invoke("IdleDisplayEye",0.5f);
				Invoke("PlayerIdle1",4f);
 				break;
			case 1003:
				nowHeroAnimator.SetBool(isDisplay1LYY, false);
				nowHeroAnimator.SetBool(isDisplay2LYY, false);
				nowHeroAnimator.SetBool(isDisplay3LYY, false);
				nowHeroAnimator.SetBool(isIdleEye, true);

				Invoke("IdleDisplayEye",0.3f);
				Invoke("PlayerIdle1",3f);
				break;
			case 1004:
				nowHeroAnimator.SetBool(isDisplay1XHH, false);
				nowHeroAnimator.SetBool(isDisplay2XHH, false);
				nowHeroAnimator.SetBool(isDisplay3XHH, false);
				nowHeroAnimator.SetBool(isIdleEye, true);

				Invoke("IdleDisplayEye",0.3f);
				Invoke("PlayerIdle1",3f);
 				break;
			case 1005:
				nowHeroAnimator.SetBool(isDisplay1XHH, false);
				nowHeroAnimator.SetBool(isDisplay2XHH, false);
				nowHeroAnimator.SetBool(isDisplay3XHH, false);
				nowHeroAnimator.SetBool(isIdleEye, true);

				Invoke("IdleDisplayEye",0.3f);
				Invoke("PlayerIdle1",3f);
				break;
			case 1006:
				nowHeroAnimator.SetBool(isDisplay1FYY, false);
				nowHeroAnimator.SetBool(isDisplay2FYY, false);
				nowHeroAnimator.SetBool(isDisplay3FYY, false);
				nowHeroAnimator.SetBool(isIdleEye, true);

				Invoke("IdleDisplayEye",0.3f);
				Invoke("PlayerIdle1",3f);
 				break;
			case 1008:
				nowHeroAnimator.SetBool(isDisplay1NYY, false);
				nowHeroAnimator.SetBool(isDisplay2NYY, false);
				 nowHeroAnimator.SetBool(isDisplay3NYY, false);
				nowHeroAnimator.SetBool(isIdleEye, true);

				Invoke("IdleDisplayEye",0.3f);
				Invoke("PlayerIdle1",3f);
 				break;

		}
	}

	/// <summary>
	/// The same for every hero: lowers the eye flag raised by PlayIdleEye.
	/// </summary>
	void IdleDisplayEye()
	{
		nowHeroAnimator.SetBool(isIdleEye, false);
	}
}
