/*
 * A Unity component that runs one gift-pack popup, chosen by liBaoZhuFu. Awake hooks the close and
 * award buttons and fills the price and buy labels. An award click calls
 * AndroidSDKManager.SMSBuyItems with a success callback and a fail callback for that pack. Success
 * callbacks add items through BuyAndRechargeUtil.SaveItem, and some also record statistics and
 * upload a recharge result of 1. Most fail callbacks upload 0. After either result,
 * whereDisplayLiBao decides whether the popup stays open inside the item list or is closed through
 * the PopViewGamePlayControl and PopViewCloseControl singletons.
 */
using UnityEngine;

public class LibaoZhuFu : MonoBehaviour {

	/// <summary>
	/// Awake subscribes to this object with no null check, so it must be assigned before the
	/// component wakes.
	/// </summary>
	public GameObject closeButton;
	public GameObject awardButton;
	/// <summary>
	/// Picks which purchase AwardButtonHandler starts and which success and fail callbacks run. The
	/// same value is passed to every CloseLiBao call and to the click and close counters.
	/// </summary>
	public LiBaoZhuFuEnum liBaoZhuFu;
	
	/// <summary>
	/// With DisplayInItemList, the callbacks leave the popup open and at most refresh a panel. With
	/// any other value, they close the popup through whichever controller singletons exist.
	/// </summary>
	public WhereDisplayLiBao whereDisplayLiBao;
	//特殊优惠礼包价格
	public UILabel teShuYouHuiLiBaopriceLabel;
	/// <summary>
	/// The price labels are written only when both this label and teShuYouHuiLiBaopriceLabel are
	/// assigned.
	/// </summary>
	public UILabel teShuYouHuiLiBaopriceLabel2;
	public UILabel buyButtonLabel;

	void Awake() 
	{
		// Handlers are added with +=, and Awake runs once per component, so each button gets a
		// single subscription.
		UIEventListener.Get(closeButton).onClick += CloseButtonHander;
		UIEventListener.Get(awardButton).onClick += AwardButtonHandler;

		// SDKID 0 and 1 show the 0.1 price, and 2 and 3 show the 1 price. Any other SDKID leaves
		// whatever text the labels already had.
		if (teShuYouHuiLiBaopriceLabel != null && teShuYouHuiLiBaopriceLabel2 != null) {
			switch (PlayerSession.getInstance().SDKID) {
			case 0:
				teShuYouHuiLiBaopriceLabel.text = "￥0.1元";
				teShuYouHuiLiBaopriceLabel2.text = "￥0.1";
				break;
			case 1:
				teShuYouHuiLiBaopriceLabel.text = "￥0.1元";
				teShuYouHuiLiBaopriceLabel2.text = "￥0.1";
				break;
			case 2:
				teShuYouHuiLiBaopriceLabel.text = "￥1元";
				teShuYouHuiLiBaopriceLabel2.text = "￥1";
				break;
			case 3:
				teShuYouHuiLiBaopriceLabel.text = "￥1元";
				teShuYouHuiLiBaopriceLabel2.text = "￥1";		
				break;	
			default:
				break;
			}
		}	

		if (buyButtonLabel != null) {
			// Set whatever the SDKID is, as long as the label is assigned.
			buyButtonLabel.text = "立即购买";
		}
	}
	
	/// <summary>
	/// Plays the click sound, then closes through each controller singleton that exists. If both
	/// exist, each one gets its own CloseLiBao call and its own close-count statistic.
	/// </summary>
	void CloseButtonHander(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		if (PopViewGamePlayControl.getInstance() != null) {
			PopViewGamePlayControl.getInstance().CloseLiBao(liBaoZhuFu);
			DataEyeEvent.GetInstance().LiBaoCloseClickCount(liBaoZhuFu);
		}
		if (PopViewCloseControl.GetInstance() != null) {
			PopViewCloseControl.GetInstance().CloseLiBao(liBaoZhuFu);
			DataEyeEvent.GetInstance().LiBaoCloseClickCount(liBaoZhuFu);
		}	
	}
	
	/// <summary>
	/// Public so it can be called directly as well as by click. The sound and the click count
	/// always fire, even when the default case starts no purchase. CunZhangLiWu and
	/// CunZhangXinFaMing are routed through CunZhangZhuFu, which chooses their callbacks.
	/// </summary>
	public void AwardButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		DataEyeEvent.GetInstance().LiBaoClickCount(liBaoZhuFu);
		switch (liBaoZhuFu) {
			case LiBaoZhuFuEnum.CunZhangZhuFu:
				CunZhangZhuFu();			
				break;
			case LiBaoZhuFuEnum.XinShouLiBao:
				XinShouLiBao();		
				break;
			case LiBaoZhuFuEnum.MYYDaLiBao:
				MYYDaLiBao();
				break;
			case LiBaoZhuFuEnum.XYYNewYearClothes:
				SMSBuyXYYNewYearClothes();
				break;		
			case LiBaoZhuFuEnum.TeShuYouHuiLiBao:
				TeShuYouHuiLiBaoBuy();
				break;
			case LiBaoZhuFuEnum.CunZhangLiWu:
				CunZhangZhuFu();
				break;
			case LiBaoZhuFuEnum.CunZhangXinFaMing:
				CunZhangZhuFu();
				break;
			default:
				break;
		}
	}
	
	//------------------------------存长祝福礼包购买-------------------------------------
	#region 存长祝福礼包购买

	private void CunZhangZhuFu()
	{
		// All three cases start the purchase with the SMSItemType.WISH code and differ only in the
		// callbacks. Each case passes 0 as the final argument.
		switch (liBaoZhuFu) {
		case LiBaoZhuFuEnum.CunZhangZhuFu:
			AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.WISH, new AndroidSDKManager.BuyItemSuccessDelegate(BuyCunZhangSuccess), new AndroidSDKManager.BuyItemFailDelegate(BuyCunZhangFail), 0);
			break;
		case LiBaoZhuFuEnum.CunZhangLiWu:
			AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.WISH, new AndroidSDKManager.BuyItemSuccessDelegate(BuyCunZhangLiWuSuccess), new AndroidSDKManager.BuyItemFailDelegate(BuyCunZhangLiWuFail), 0);
			break;
		case LiBaoZhuFuEnum.CunZhangXinFaMing:
			AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.WISH, new AndroidSDKManager.BuyItemSuccessDelegate(BuyCunZhangXinFaMingSuccess), new AndroidSDKManager.BuyItemFailDelegate(BuyCunZhangXinFaMingFail), 0);
			break;
		default:
			break;
		}
	}
	
	//购买成功
	public void BuyCunZhangSuccess(int giftId)
	{	
		//道具+=10
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().ShieldItemId, 10);
        // Each SaveItem of 10 is followed by an ItemStatistics call with the same count 10 and the
        // LiBao reason. The statistics therefore match the grant one to one.
        DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, ItemTypeStaticEnum.Shield, string.Empty, 10, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LiBao);

		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().MengetItemId, 10);
        DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, ItemTypeStaticEnum.VacuumCleaner, string.Empty, 10, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LiBao);

		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().WingtItemId, 10);
        DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, ItemTypeStaticEnum.Aircraft, string.Empty, 10, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LiBao);

		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().DoubleGoldCoinItemId, 10);
        DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, ItemTypeStaticEnum.DoubleGoldCoin, string.Empty, 10, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LiBao);
		//金币数量
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 10000);
        // Reads the gold count after SaveItem, so the statistic reports whatever total SaveItem
        // left behind, not the amount before the grant.
        DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Star, 10000, PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount());

		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().DiamondItemId, 120);
        DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Gem, 120, PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DiamondItemId).getCount());
		// The gift button is refreshed only while the main menu instance exists; elsewhere this
		// step is skipped.
		if (MainMenuPanel.main != null) {
			MainMenuPanel.main.UpdateGiftButton();
		}
		
		// The timestamp is ConvertDateTimeInt of the current local time, turned into a string.
		// int.Parse requires SMSItemType.WISH to hold a numeric string, or it throws a
		// FormatException before the upload.
		string buyTime = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString();
		int id = int.Parse(SMSItemType.WISH);
		// The third argument marks the outcome: 1 here, and 0 in the fail callbacks.
		LoadingController.Instance.UpLoadRecharge(id, buyTime, 1);

		// Inside the item list, only the item counts are refreshed and the popup stays open.
		// Otherwise it is closed through each existing controller.
		if (whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList) {
			if (ItemBuyPanel.GetInstance() != null) {
				ItemBuyPanel.GetInstance().OnShowItemCount();
			}
		} else {
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao(liBaoZhuFu);
			}
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao(liBaoZhuFu);
			}	
		}
	}
	
	//购买失败
	public void BuyCunZhangFail(int giftId)
	{
		// A failed purchase grants nothing and only uploads result 0 for the WISH code.
		string buyTime = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString();
		int id = int.Parse(SMSItemType.WISH);
		LoadingController.Instance.UpLoadRecharge(id, buyTime, 0);

		// The empty branch means a failure inside the item list changes nothing on screen.
		if (whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList) {

		} else {
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao(liBaoZhuFu);
			}
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao(liBaoZhuFu);
			}	
		}	

	}
	#endregion
	
	//------------------------------新手礼包购买-------------------------------------
	#region 新手礼包购买
	private void XinShouLiBao()
	{
		AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.NEWPLAYER, new AndroidSDKManager.BuyItemSuccessDelegate(BuyXinShouSuccess), new AndroidSDKManager.BuyItemFailDelegate(BuyXinShouFail), 0); 
	}
	
	/// <summary>
	/// Grants 5 shields, 2000 gold and 20 diamonds. It saves the bought flag before refreshing the
	/// gift button, so the refresh can see the flag. Then it uploads result 1 for the NEWPLAYER
	/// code.
	/// </summary>
	public void BuyXinShouSuccess(int giftId)
	{
		//道具+=5
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().ShieldItemId, 5);
        DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, ItemTypeStaticEnum.Shield, string.Empty, 5, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LiBao);
		//金币数量
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 2000);
        DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Star, 2000, PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount());
		//钻石数量
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().DiamondItemId, 20);
        DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Gem, 20, PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DiamondItemId).getCount());

		//购买成功标志
		PlayerSession.getInstance().SaveHaveBuyZhiZunDaoJuLiBao();
		
		if (MainMenuPanel.main != null) 
		{
			MainMenuPanel.main.UpdateGiftButton();
		}
		string buyTime = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString();
		int id = int.Parse(SMSItemType.NEWPLAYER);
		LoadingController.Instance.UpLoadRecharge(id, buyTime, 1);

		if (whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList) {

		} else {
			// The achievement popup is shown and filled before CloseLiBao, so a pending new
			// achievement is presented as this pack closes. Without PopViewGamePlayControl, the
			// achievement check is skipped.
			if (PopViewGamePlayControl.getInstance() != null) {//购买完成后，点击关闭按钮之后，需要判断是否完成新成就
				if (PlayerSession.getInstance().GetIsHaveNewFinishAchieve()) { 
					PopViewGamePlayControl.getInstance().ShowFinishTitlePop();//显示新成就完成的界面
					ShowFinishTitleSuccess.GetInstance().ChangeUIInfo(PlayerSession.getInstance().GetFirstNewFinishAchieve());//刷新此界面的ui数据
				}
				PopViewGamePlayControl.getInstance().CloseLiBao(liBaoZhuFu);
			}
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao(liBaoZhuFu);
			}	
		}	

	}
	
	/// <summary>
	/// Same closing path as success, including the pending-achievement check, but it grants nothing
	/// and uploads 0.
	/// </summary>
	public void BuyXinShouFail(int giftId)
	{
		string buyTime = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString();
		int id = int.Parse(SMSItemType.NEWPLAYER);
		LoadingController.Instance.UpLoadRecharge(id, buyTime, 0);

		if (whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList) {

		} else {
			if (PopViewGamePlayControl.getInstance() != null) {//购买完成后，点击关闭按钮之后，需要判断是否完成新成就
				if (PlayerSession.getInstance().GetIsHaveNewFinishAchieve()) { 
					PopViewGamePlayControl.getInstance().ShowFinishTitlePop();//显示新成就完成的界面
					ShowFinishTitleSuccess.GetInstance().ChangeUIInfo(PlayerSession.getInstance().GetFirstNewFinishAchieve());//刷新此界面的ui数据
				}
				PopViewGamePlayControl.getInstance().CloseLiBao(liBaoZhuFu);
			}
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao(liBaoZhuFu);
			}	
		}
	}
	#endregion
	
	//------------------------------MYY大礼包购买------------------------------------
	#region MYY大礼包购买

	private void MYYDaLiBao()
	{
		AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.MYY_BAG, new AndroidSDKManager.BuyItemSuccessDelegate(BuyMYYSuccess), new AndroidSDKManager.BuyItemFailDelegate(BuyMYYFail), 0); 
	}
	
	/// <summary>
	/// Grants 2000 gold and 5 diamonds, each with a statistic, then unlocks hero clothes
	/// myyMoRenClothesId and uploads result 1. Outside the item list it closes only through
	/// PopViewGamePlayControl, because the PopViewCloseControl branch has no body.
	/// </summary>
	public void BuyMYYSuccess(int giftId)
	{
		//金币数量
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 2000);
        DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Star, 2000, PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount());
		//钻石数量
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().DiamondItemId, 5);
        DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Gem, 5, PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DiamondItemId).getCount());
		//解锁
		BuyAndRechargeUtil.SMSUnlockHeroSuccess(MyParameter.myyMoRenClothesId);

		string buyTime = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString();
		int id = int.Parse(SMSItemType.MYY_BAG);
		LoadingController.Instance.UpLoadRecharge(id, buyTime, 1);

		if (whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList) {

		} else {
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao(liBaoZhuFu);
			}
			if (PopViewCloseControl.GetInstance() != null) {
			}	
		}	


	}
	
	/// <summary>
	/// Calls SMSUnlockHeroFail for the same clothes id and uploads no recharge record. Outside the
	/// item list, it shows a pending achievement before closing.
	/// </summary>
	public void BuyMYYFail(int giftId)
	{
		BuyAndRechargeUtil.SMSUnlockHeroFail(MyParameter.myyMoRenClothesId);

		if (whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList) {

		} else {
			if (PopViewGamePlayControl.getInstance() != null) {
				if (PlayerSession.getInstance().GetIsHaveNewFinishAchieve()) { 
					PopViewGamePlayControl.getInstance().ShowFinishTitlePop();//显示新成就完成的界面
					ShowFinishTitleSuccess.GetInstance().ChangeUIInfo(PlayerSession.getInstance().GetFirstNewFinishAchieve());//刷新此界面的ui数据
				}
				PopViewGamePlayControl.getInstance().CloseLiBao(liBaoZhuFu);
			}
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao(liBaoZhuFu);
			}	
		}	
	}
	#endregion
	
	//------------------------------洋洋元旦装礼包购买-------------------------------
	#region 洋洋元旦装礼包购买
	public void SMSBuyXYYNewYearClothes()
	{
		AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.UNLOCK_XYY, new AndroidSDKManager.BuyItemSuccessDelegate(BuyXYYNewYearClothesSuccess), new AndroidSDKManager.BuyItemFailDelegate(BuyXYYNewYearClothesFail), 0); 
	}
	
	/// <summary>
	/// The parameter id is not read; the upload uses pId parsed from SMSItemType.UNLOCK_XYY. It
	/// grants 5 shields, 5 magnets and 5000 gold, unlocks the xyyCunJie clothes and saves the
	/// bought flag.
	/// </summary>
	public void BuyXYYNewYearClothesSuccess(int id)
	{
		//道具
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().ShieldItemId, 5);
        DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, ItemTypeStaticEnum.Shield, string.Empty, 5, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LiBao);
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().MengetItemId, 5);
        DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, ItemTypeStaticEnum.VacuumCleaner, string.Empty, 5, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LiBao);
		//金币数量
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 5000);
        DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Star, 5000, PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount());
		//解锁

		BuyAndRechargeUtil.SMSUnlockHeroSuccess(MyParameter.xyyCunJieClothesId);
		
		//保存是否已经购买过此礼包
		PlayerSession.getInstance().SaveHaveBuyYangYangFuZhuang();
		// Equipping happens only while the main menu exists. ChangeHeroClothes runs first, then
		// the choice is saved for xyyHeroId. In any other scene the clothes are unlocked but not
		// selected.
		if (MainMenuPanel.main != null) {
			MainMenuPanel.main.UpdateGiftButton();
			//自动选择羊羊元旦服
			HeroSelect.getInstance().ChangeHeroClothes(MyParameter.xyyCunJieClothesId, null, PlayerSession.getInstance().xyyIndex);
			PlayerSession.getInstance().SaveNowHeroSelectClothesId(MyParameter.xyyHeroId, MyParameter.xyyCunJieClothesId);
		}

		string buyTime = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString();
		int pId = int.Parse(SMSItemType.UNLOCK_XYY);
		LoadingController.Instance.UpLoadRecharge(pId, buyTime, 1);

		if (whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList) {

		} else {
			// Only PopViewGamePlayControl closes the popup here; the PopViewCloseControl check has
			// an empty body.
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao(liBaoZhuFu);
			}
			if (PopViewCloseControl.GetInstance() != null) {
			}	
		}	

	}
	
	/// <summary>
	/// Grants nothing, uploads 0 for UNLOCK_XYY, and closes through each existing controller when
	/// not in the item list.
	/// </summary>
	public void BuyXYYNewYearClothesFail(int id)
	{
		string buyTime = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString();
		int pId = int.Parse(SMSItemType.UNLOCK_XYY);
		LoadingController.Instance.UpLoadRecharge(pId, buyTime, 0);

		if (whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList) {

		} else {
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao(liBaoZhuFu);
			}
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao(liBaoZhuFu);
			}	
		}		

	}
	#endregion
	//------------------------------特殊优惠礼包购买-------------------------------
	#region 特殊优惠礼包购买
	private void TeShuYouHuiLiBaoBuy()
	{
		AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.Special_Foreigntrade, new AndroidSDKManager.BuyItemSuccessDelegate(BuyTeShuYouHuiLiBaoBuySuccess), new AndroidSDKManager.BuyItemFailDelegate(BuyTeShuYouHuiLiBaoBuyFail), 0); 
	}
	
	/// <summary>
	/// Grants 5 magnets, 10 diamonds and 2000 gold, with no statistics calls and no recharge
	/// upload. The stored buy-times value is raised by 5 from its current value, for example 0 to
	/// 5, or 5 to 10.
	/// </summary>
	public void BuyTeShuYouHuiLiBaoBuySuccess(int id)
	{
		//增加道具 吸金石。
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().MengetItemId, 5);
		//增加钻石
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().DiamondItemId, 10);
		//增加金币
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 2000);
		//保存当前购买次数
		PlayerSession.getInstance().SaveTeShuYouHuiLiBaoBuyTimes(PlayerSession.getInstance().PlayerInfo.IsTeShuYouHuiLiBaoBuyTimes + 5);
		
		//刷新特殊优惠礼包图标
		if (MainMenuPanel.main != null) 
		{
			// The special-offer icon is refreshed after the buy-times value has been saved.
			MainMenuPanel.main.ShowTeShuYouHuiIcon();
		}

		// Inside the item list this pack refreshes RechargePanel, not ItemBuyPanel as the
		// WISH-based packs do.
		if (whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList) {
			if (RechargePanel.GetInstance() != null) {
				RechargePanel.GetInstance().UpdateRechargePanel();
			}
		} else {
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao(liBaoZhuFu);
			}
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao(liBaoZhuFu);
			}	
		}	

	}
	
	public void BuyTeShuYouHuiLiBaoBuyFail(int id)
	{
		// Uploads result 0 under the Special_Foreigntrade code; int.Parse requires that code to be
		// numeric.
		string buyTime = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString();
		int pId = int.Parse(SMSItemType.Special_Foreigntrade);
		LoadingController.Instance.UpLoadRecharge(pId, buyTime, 0);

		if (whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList) {

		} else {
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao(liBaoZhuFu);
			}
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao(liBaoZhuFu);
			}	
		}	
	}
	#endregion
	//------------------------------存长礼物礼包购买-------------------------------
	#region 存长礼物礼包购买

	private void CunZhangLiWu()
	{
		AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.Master_Present, new AndroidSDKManager.BuyItemSuccessDelegate(BuyCunZhangLiWuSuccess), new AndroidSDKManager.BuyItemFailDelegate(BuyCunZhangLiWuFail), 0); 
	}
	
	/// <summary>
	/// Reached through CunZhangZhuFu. Grants 5 shields, 50 diamonds and 5000 gold, with no
	/// statistics and no recharge upload. Inside the item list it refreshes the item counts;
	/// otherwise it closes.
	/// </summary>
	public void BuyCunZhangLiWuSuccess(int id)
	{
		//增加道具 防护盾、
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().ShieldItemId, 5);
		//增加钻石
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().DiamondItemId, 50);
		//增加金币
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 5000);
		
		if (whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList) {
			if (ItemBuyPanel.GetInstance() != null) {
				ItemBuyPanel.GetInstance().OnShowItemCount();
			}
		} else {
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao(liBaoZhuFu);
			}
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao(liBaoZhuFu);
			}	
		}	
			
	}
	
	/// <summary>
	/// Grants nothing and uploads 0, parsing SMSItemType.Master_Present as the id.
	/// </summary>
	public void BuyCunZhangLiWuFail(int id)
	{
		string buyTime = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString();
		int pId = int.Parse(SMSItemType.Master_Present);
		LoadingController.Instance.UpLoadRecharge(pId, buyTime, 0);

		if (whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList) {

		} else {
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao(liBaoZhuFu);
			}
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao(liBaoZhuFu);
			}	
		}	
	}
	#endregion
	

	//------------------------------存长新法明礼包购买-------------------------------
	#region 存长新法明礼包购买
	private void CunZhangXinFaMing()
	{
		AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.Master_NewInvent, new AndroidSDKManager.BuyItemSuccessDelegate(BuyCunZhangXinFaMingSuccess), new AndroidSDKManager.BuyItemFailDelegate(BuyCunZhangXinFaMingFail), 0); 
	}
	
	/// <summary>
	/// Reached through CunZhangZhuFu. Grants 5 shields, 5 magnets, 60 diamonds and 7000 gold, with
	/// no statistics and no recharge upload. Inside the item list it refreshes the item counts;
	/// otherwise it closes.
	/// </summary>
	public void BuyCunZhangXinFaMingSuccess(int id)
	{
		//增加道具 防护盾、吸金魔
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().ShieldItemId, 5);
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().MengetItemId, 5);
		//增加钻石
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().DiamondItemId, 60);
		//增加金币
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 7000);
		
		if (whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList) {
			if (ItemBuyPanel.GetInstance() != null) {
				ItemBuyPanel.GetInstance().OnShowItemCount();
			}
		} else {
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao(liBaoZhuFu);
			}
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao(liBaoZhuFu);
			}	
		}	
			
	}
	
	/// <summary>
	/// Grants nothing and uploads 0, parsing SMSItemType.Master_NewInvent as the id. Outside the
	/// item list it closes through each existing controller.
	/// </summary>
	public void BuyCunZhangXinFaMingFail(int id)
	{
		string buyTime = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString();
		int pId = int.Parse(SMSItemType.Master_NewInvent);
		LoadingController.Instance.UpLoadRecharge(pId, buyTime, 0);

		if (whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList) {

		} else {
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao(liBaoZhuFu);
			}
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao(liBaoZhuFu);
			}	
		}	
	}
	#endregion
	
}
