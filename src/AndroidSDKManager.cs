/*
 * Connects the game to the hosting Android activity. Outgoing calls fetch the current UnityPlayer
 * activity and call a named Java method on it. Results come back as JSON strings to the public
 * methods that take one string, such as SMSResult, ShareResult, GetGiftCode and DPIMethod. Before
 * each native call, the callbacks are kept in fields and read again when the answer arrives, so
 * only one pending callback of each kind is held and a new request replaces the old one. Parsed
 * settings and flags are written to PlayerSession.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using UnityEngine;

public class AndroidSDKManager : MonoBehaviour {
	void Awake() {
		// Only Awake sets the instance, so GetInstance returns null until this component has
		// woken.
		_instance = this;
		DontDestroyOnLoad(gameObject);
	}
	//游戏暂定时返回
	private void OnApplicationPause(bool  pauseStatus){
		if(pauseStatus){	
			DCAgent.onPause();
		}else{
			DCAgent.onResume();
		}
	}

	private static AndroidSDKManager _instance = null;

	public static AndroidSDKManager GetInstance(){
		return _instance;
		}


	public delegate void BuyItemSuccessDelegate(int modelId);
	public delegate void BuyItemFailDelegate(int modelId);	

	/// <summary>
	/// Set by SMSBuyItems and never cleared, so a later result with no new purchase reuses the last
	/// callbacks.
	/// </summary>
	private BuyItemSuccessDelegate  _successFunction;
	private BuyItemFailDelegate _failFunction;

	//添加代理存储函数
	public  ShareFinishDelegate myShareFinish;
	public delegate void  ShareFinishDelegate();

	public BuyItemSuccessDelegate successFunction {
		set{
			this._successFunction = value;		
			}	
		}
	
	public BuyItemFailDelegate failFunction {
			set{
				this._failFunction = value;		
				}	
			}
	

	/// <summary>
	/// Set by SMSGetGift, and GetGiftCode removes the activity only when this is non-null.
	/// </summary>
	private SMSGetGiftSuccess mySmsGetGiftOver; //代理方法
	public delegate void SMSGetGiftSuccess();

	private void Start() {
		DCAgent.onResume();

		this.SMSInit();
	}

	/// <summary>
	/// Reads the SDK type and the current master id, then the nested jsonStr. An empty, null or
	/// literal "null" jsonStr only clears the notice flag and leaves the activity flag as it was.
	/// Key "b" fills the notice list, key "e" fills the activity list and key "d" holds custom
	/// parameters.
	/// </summary>
	public void SetSMSType(string jsonData) {
		int type = JSONUtil.JSONToIntByKey(jsonData, "smsType");
		PlayerSession.getInstance().SDKID = type;
		int nowMasterID = JSONUtil.JSONToIntByKey(jsonData, "nowMasterId");
		PlayerSession.getInstance().MasterNowId = nowMasterID;
		
		string data = JSONUtil.JSONToStringByKey(jsonData, "jsonStr");
		if (data != null && data.Length > 0 && !data.Equals("null")) {
			
			if (JSONUtil.IsInJson(data, "b")) {
				List<NoticeModel> list = JSONUtil.JSONToNoticeList(data, "b", "b", "a");
				PlayerSession.getInstance().SetNoticeList(list);
				PlayerSession.getInstance().IsHaveNotice = true;
			}
			else {
				PlayerSession.getInstance().IsHaveNotice = false;
			}
			// A parse failure here sets the activity flag to false without undoing the notices,
			// and key "d" is still handled afterwards.
			try {
				if (JSONUtil.IsInJson(data, "e")) {
					// Wraps the bare "e" value so the list parser can read it, so [x,y] becomes
					// {"activity":[x,y]}.
					string sdkActivityData = "{\"activity\":" +  JSONUtil.JSONToStringByKey(data, "e") + "}";
					Debug.Log("activity-->" + sdkActivityData);
					List<SDKActivityModel> sdkActivityList = JSONUtil.JSONToSDKActivityModelList(sdkActivityData, "activity");
					Debug.Log("list-->" + sdkActivityList);
					PlayerSession.getInstance().SetSDKActivityList(sdkActivityList);
					// A null or empty list counts as no activity even when key "e" is present.
					if (sdkActivityList == null || sdkActivityList.Count == 0) {
						PlayerSession.getInstance().IsHaveSDKActivity = false;
					}
					else {
						PlayerSession.getInstance().IsHaveSDKActivity = true;
					}
				}
				else {
					PlayerSession.getInstance().IsHaveSDKActivity = false;
				}
			}
			catch (Exception e) {
				Debug.Log("e------------>" + e);
				PlayerSession.getInstance().IsHaveSDKActivity = false;
			}
			if (JSONUtil.IsInJson(data, "d")) {
				TestCustom(JSONUtil.JSONToStringByKey(data, "d"));
			}

		}
		else {
			PlayerSession.getInstance().IsHaveNotice = false;
	   }
	}

	/// <summary>
	/// Fills the session from built-in sample JSON and sets the activity flag true whatever it
	/// parses to.
	/// </summary>
	private void TestSDKActivity() {
        string data = "{\"activity\":[{\"f\":\"Z1\",\"g\":\"\",\"d\":1,\"b\":\"暖羊羊礼包\",\"c\":\"免费领取暖羊羊\",\"a\":3},{\"f\":\"A1000B10C1\",\"g\":\"\",\"d\":1,\"b\":\"新手免费4\",\"c\":\"免费领取\",\"a\":4},{\"f\":\"A1000B10C1\",\"g\":\"\",\"d\":1,\"b\":\"新手免费礼包2\",\"c\":\"免费领取的礼包2\",\"a\":5},{\"f\":\"A1000B10C1\",\"g\":\"\",\"d\":1,\"b\":\"新手免费礼包\",\"c\":\"免费领取的礼包\",\"a\":9},{\"f\":\"A1000B10C1\",\"g\":\"\",\"d\":3,\"b\":\"兑换礼包\",\"c\":\"请输入您的兑换码并点击确定！\",\"a\":7},{\"f\":\"A1B1\",\"g\":\"063B77AC\",\"d\":2,\"e\":200,\"b\":\"测试购买\",\"c\":\"已付费用户看不到\",\"a\":8}]}";
        List<SDKActivityModel> modelList = JSONUtil.JSONToSDKActivityModelList(data, "activity");
        PlayerSession.getInstance().SetSDKActivityList(modelList);
        PlayerSession.getInstance().IsHaveSDKActivity = true;
	}

	//自定义方法
	private void TestCustom(string jsonStr) {
		string data = jsonStr;
		if (data != String.Empty) {
			PlayerSession.getInstance().GetSessionCustomParameters();
			if (PlayerSession.getInstance().PlayerInfo.CustomParameters != null && PlayerSession.getInstance().PlayerInfo.CustomParameters != String.Empty) {
				PlayerSession.getInstance().SetCustomList(JSONUtil.JSONToCustomList(PlayerSession.getInstance().PlayerInfo.CustomParameters));
			}
			if (PlayerSession.getInstance().GetCustomList() != null && PlayerSession.getInstance().GetCustomList().Count > 0) {
				if (PlayerSession.getInstance().GetCustomDataIsFinished(PlayerSession.getInstance().GetCustomList())) {
					PlayerSession.getInstance().SaveCustomParameters(data);
				}
			}
			else {
				PlayerSession.getInstance().SaveCustomParameters(data);
			}
			// Parses again after a possible save, so the session list matches what is stored now.
			if (PlayerSession.getInstance().PlayerInfo.CustomParameters != null && PlayerSession.getInstance().PlayerInfo.CustomParameters != String.Empty) {
				PlayerSession.getInstance().SetCustomList(JSONUtil.JSONToCustomList(PlayerSession.getInstance().PlayerInfo.CustomParameters));
			}

		}
		
	}

	/// <summary>
	/// Loads a built-in sample notice list into the session and logs each id and value.
	/// </summary>
	private void TestNotice() {
		string data = "{\"b\":[{\"b\":1,\"a\":\"测试公告\"},{\"b\":2,\"a\":\"小明哥哥送礼了\"}],\"a\":[{\"b\":200,\"a\":\"84F2BF77\"},{\"b\":200,\"a\":\"2D893F3E\"},{\"b\":600,\"a\":\"F28F7E9A\"},{\"b\":1500,\"a\":\"6F33B3BE\"},{\"b\":3000,\"a\":\"3C08710F\"},{\"b\":1000,\"a\":\"6EDB699E\"},{\"b\":800,\"a\":\"690F2948\"}]}";
		List<NoticeModel> list = JSONUtil.JSONToNoticeList(data, "b", "b", "a");
		PlayerSession.getInstance().IsHaveNotice = true;
		PlayerSession.getInstance().SetNoticeList(list);
		for(int i = 0; i < list.Count; i++) {
			Debug.Log("id-->" + list[i].getId() + "  value-->" + list[i].GetNoticeData());
		}
		
	}

	/// <summary>
	/// The answer comes back as a string to DPIMethod, which parses it into PlayerSession.dpi.
	/// </summary>
	public void GetDPI(){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");  
		jo.Call("GetDPI");  
	}
	public void DPIMethod(string dpi){
		Debug.Log("dpi--->" + dpi);
		PlayerSession.getInstance().dpi = float.Parse(dpi);
	}

	public void SMSInit(){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");  
		jo.Call("InitSDK");  
	}

	public void MoreGame(){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");  
		jo.Call("MoreGame");  
	}
	public void SMSExit(){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");  
		jo.Call("ExitGame");  
	}

	public void SMSOpenMusic(){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");  
		jo.Call("OpenMusic");  
	}

	/// <summary>
	/// The native side reports back through SMSResult, which calls the callbacks stored here;
	/// modelId is sent as a string and returned in the JSON.
	/// </summary>
	public void SMSBuyItems(String number,BuyItemSuccessDelegate success,BuyItemFailDelegate fail,int modelId){
		this.successFunction = success;
		this.failFunction = fail;
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");  
		jo.Call("Buy", number, modelId.ToString());  
	}
	/// <summary>
	/// Any result other than the three SMSBuyItemResult strings calls no callback and records
	/// nothing.
	/// </summary>
	public void SMSResult(string jsonData){
		string result = JSONUtil.JSONToStringByKey(jsonData, "result");
		string desc = JSONUtil.JSONToStringByKey(jsonData, "desc");
		int modelId = JSONUtil.JSONToIntByKey(jsonData, "modelId");
		int price = JSONUtil.JSONToIntByKey(jsonData, "price");
		int smsId = JSONUtil.JSONToIntByKey(jsonData, "smsId");
		UnityEngine.Debug.Log("unity modelId->" + modelId);
		if(result.Equals(SMSBuyItemResult.Buy_Success)){
			BuySuccess(desc, modelId, price, smsId);
		}
		else if(result.Equals(SMSBuyItemResult.Buy_Fail)){
			BuyFail(desc, modelId);
		}
		else if(result.Equals(SMSBuyItemResult.Buy_Cancel)){
			BuyCancel(desc, modelId);
		}
	}
	
	private void BuySuccess(string desc, int modelId, int price, int smsId){
		if(_successFunction != null){
			_successFunction(modelId);
		}
		// A price of 401 is reported as 0.1; every other price is passed on unchanged.
		if(price == 401){
			Debug.Log("untiy_xiangouyouhui_"+ price);
			DataEyeEvent.GetInstance().RealConsumeEvent(0.1f);
		}else{
			Debug.Log("untiy_price_"+ price);
			DataEyeEvent.GetInstance().RealConsumeEvent(price);
			
		}
		DataEyeEvent.GetInstance().RchargeSuccessAndFailTimes(RechargeSuccessAndFail.Successed);		
		// Only the gold-coin and diamond item ids record currency produced; modelId is cast
		// straight to VirtualMoneyEnum, and the amount is the count from the item model.
		if (modelId == PlayerSession.getInstance().GoldCoinItemId || modelId == PlayerSession.getInstance().DiamondItemId) {
			DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(
				VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.Buy, (VirtualMoneyEnum)modelId, 1, PlayerSession.getInstance().GetItemModelById(modelId).getCount());
		}
	}
	
	private void BuyFail(string desc, int modelId){
		UnityEngine.Debug.Log("unity desc->" + desc);
		if(_failFunction != null){
			_failFunction(modelId);
		}
		DataEyeEvent.GetInstance().RchargeSuccessAndFailTimes(RechargeSuccessAndFail.Failure);
	}
	
	/// <summary>
	/// A cancel calls the fail callback but records no recharge failure.
	/// </summary>
	private void BuyCancel(string desc, int modelId){
		UnityEngine.Debug.Log("unity desc->" + desc);
		UnityEngine.Debug.Log("unity modelId->" + modelId);
		if(_failFunction != null){
			_failFunction(modelId);
		}	
	}
	
	
	/// <summary>
	/// "True" turns voice on if it isn't already 1 and turns music on unless IsPlayAudio is already
	/// 1. "False" turns each one off only if it is 1. Any other value changes nothing.
	/// </summary>
	public void OpenMusic(string jsonData){
		string type = JSONUtil.JSONToStringByKey(jsonData, "isOpenMusic");
		if(type.Equals("True")){
			if (PlayerSession.getInstance().PlayerInfo.IsPlayVoice != 1){
				PlayerSession.getInstance().SaveVoiceState(MusicStatueEnum.ON);
			}
			if (PlayerSession.getInstance().PlayerInfo.IsPlayAudio == 1){
				return;
			}
			PlayerSession.getInstance().SaveMusicState(MusicStatueEnum.ON);
		}
		else if(type.Equals("False")){
			if (PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1){
				PlayerSession.getInstance().SaveVoiceState(MusicStatueEnum.OFF);
			}
			if (PlayerSession.getInstance().PlayerInfo.IsPlayAudio == 1){
				PlayerSession.getInstance().SaveMusicState(MusicStatueEnum.OFF);
			}else{
				return;
			}

		}
	}

	public void UnityExitGame(string jsonData){
		string desc = JSONUtil.JSONToStringByKey(jsonData, "exit");
		// Only the exact value "exit" logs out before quitting.
		if(desc.Equals("exit")){
			LoadingController.Instance.loginProxy.Logout(NetworkUtil.HTTP_SERVER_URL);
			Application.Quit();
		}
	}
	//分享调用
	/**
	 * 调用截屏分享
	 * 
	 * startWidth:截图起点X坐标
	 * startHeight:截图起点Y坐标
	 * endWidth:截取宽度
	 * endHeight:截取高度
	 **/
	public void CaptureScreenAndShare(float startWidth, float startHeight, float endWidth, float endHeight, ShareFinishDelegate fuc) {
		// The capture hands its resulting path to ShareCaptureScreen, which passes it to the
		// activity; the outcome then arrives at ShareResult.
		myShareFinish = fuc;
		CaptureScreenUtil.GetInstance().CaptureScreen(startWidth,startHeight,endWidth,endHeight,ShareCaptureScreen);
	}
	//分享回调
	void ShareCaptureScreen(string url){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");  
		jo.Call("CaptureScreenWeiChatShare",url);
	}

	/**
	 * 调用微信分享
	 **/
	public void WeiChatShare(ShareFinishDelegate fuc) {
		myShareFinish = fuc;
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");  
		jo.Call("WeiChatShare");  
	}

	/**
	* 分享回调
	**/
	public void ShareResult(string jsonData) {
		// Re-enabled for every result before anything is checked.
		PlayerSession.getInstance().isCanShareNow = true;
		string result = JSONUtil.JSONToStringByKey(jsonData, "result");
		if (result.Equals(SMSBuyItemResult.Buy_Success)) {
			// When the daily prize is unclaimed, the prize pop is shown and myShareFinish is kept;
			// it fires later from OnGetSharePrizeFinish.
			if (PlayerSession.getInstance().PlayerInfo.IsGetEveryDaySharePrize == 0) {
				if (PopViewCloseControl.GetInstance() != null) {
					PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.WeiChatSharePrizePop);
				}
				else if (PopViewGamePlayControl.getInstance() != null) {
					PopViewGamePlayControl.getInstance().ShowWeiChatPrizePop();
				}
			}
			else {
				if (myShareFinish != null) {
					myShareFinish();
					myShareFinish = null;
				}
			}

		}
		else if (result.Equals(SMSBuyItemResult.Buy_Fail)) {
			if (myShareFinish != null) {
				myShareFinish();
				myShareFinish = null;
			}
		}
		else if (result.Equals(SMSBuyItemResult.Buy_Cancel)) {
			if (myShareFinish != null) {
				myShareFinish();
				myShareFinish = null;
			}
		}
	}

	//分享成功领奖回调
	public void OnGetSharePrizeFinish() {
		if (myShareFinish != null) {
			myShareFinish();
			myShareFinish = null;
		}
	}

	//显示运营活动
	public void ShowActive() {
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");  
		jo.Call("ShowActive");  
	}

	//获取cdkey
	public void GetGiftCode(string jsonData) {
		string cdkey = JSONUtil.JSONToStringByKey(jsonData, "giftCode");
		int giftId = JSONUtil.JSONToIntByKey(jsonData, "giftId");
		// The code is applied even when no callback is registered; the activity is removed only
		// when one is.
		DoGiftCode(cdkey);
		if(mySmsGetGiftOver != null) {
			PlayerSession.getInstance().DeleteSDKActivityModelById(giftId);
			mySmsGetGiftOver();
		}
	}

	//解析cdkey 弹窗
	public void DoGiftCode(string giftCode) {
		if (giftCode != null && giftCode.Length != 0) {
			
			// Each letter run followed by digits is one reward, so "X5Y20" saves ("X",5) and
			// ("Y",20); letters with no digits after them are skipped.
			Regex exp = new Regex(@"[A-Z||a-z]+\d+");
			Regex expStr = new Regex(@"[A-Z||a-z]+");
			Regex expNum = new Regex(@"\d+");

			MatchCollection mc = exp.Matches(giftCode.Trim());
			
			for (int i = 0; i < mc.Count; i++) {
				MatchCollection mcStr = expStr.Matches(mc[i].Value.ToString());
				MatchCollection mcNum = expNum.Matches(mc[i].Value.ToString());
				
				string type = mcStr[0].Value;
				int showNum = int.Parse(mcNum[0].Value);
				BuyAndRechargeUtil.SaveGiftCode(type, showNum);

		    }
			
		}
		else {
			Debug.Log("Error!! giftCode is null ");
		}
	}
///SDK开启功能  id为相应的种类 cdkey为兑换码（领取礼包才有）
	public void SMSGetGift(int id, string cdkey, SMSGetGiftSuccess mySmsGetGiftOverfuc) {
		// The activity's answer arrives at GetGiftCode, which uses this callback.
		mySmsGetGiftOver = mySmsGetGiftOverfuc;
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");  
		jo.Call("GetSDKGfit", id.ToString(), cdkey);  
	}
	

	//360专用登陆功能
	public void Game360Login() {
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");  
		jo.Call("Login360");  
	}

	//360登陆成功回调
	public void Login360Success(string jsonData) {
		string result = JSONUtil.JSONToStringByKey(jsonData, "result");
		// Shows the prize pop only on a Success result while IsGet360LoginPrize is 0.
		if (result.Equals(SMSBuyItemResult.Buy_Success) && PlayerSession.getInstance().PlayerInfo.IsGet360LoginPrize == 0) {
			PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.Prize360LoginPop);
		}
	}

	/// <summary>
	/// 百度需要在进入暂停页面的时候调用
	/// </summary>
	public void BaiDuPause() {
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");  
		jo.Call("BaiDuPause");  
	}

	//md5加密
	public string GetMD5(string input) {
		
		System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
		// ASCII encoding turns each non-ASCII character into '?'.
		byte[] data = System.Text.Encoding.ASCII.GetBytes(input);
		byte[] result = md5.ComputeHash(data);
		
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < result.Length; i++) {
			// Each of the 16 hash bytes becomes two uppercase hex digits, giving 32 characters.
			sb.Append(result[i].ToString("X2"));
		}
		return sb.ToString();
	}
		
}
