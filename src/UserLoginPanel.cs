/*
 * Nickname change panel: Start loads a comma-separated list of banned words, and the player types
 * a name or builds a random one. On confirm, the name is checked in a fixed order: network
 * available, not blank, at most 10 length units, and no banned substring. The first change is free
 * when IsFirstResetNickName is 1; later ones are charged through BuyAndRechargeUtil.Buy. After
 * either path, it applies the name, logs out, saves, notifies the UI and records the change count.
 */
using UnityEngine;

public class UserLoginPanel : GameBasePanel
{
	public UILabel userNameLabel;
	
	public Transform sureButton;
	public Transform closeButton;
	public Transform randomNameButton;
	
	//成功修改昵称的原价和现价
	public GameObject firstFreeGameObject;
	public GameObject costGameObject;

	//现价
	public UILabel playerNameLabel;
	//原价
	public UILabel priceLabel;

	/// <summary>
	/// Filled in Start; CheckKeyword relies on Start having run before a confirm click.
	/// </summary>
	private string[] mywords;

	//用于判断 价格时钻石还是金币
	private int price = MyParameter.resetNickNamePrice;
	private int priceItemId = MyParameter.resetNickNameItemId;
	
	void Start ()
	{
		LoadCheckNameString ();

		UIEventListener.Get (sureButton.gameObject).onClick += SureButtonHandler;
		UIEventListener.Get (closeButton.gameObject).onClick += CloseButtonHandler;
		UIEventListener.Get (randomNameButton.gameObject).onClick += RandomNameButtonHandler;

	}
	
	void OnEnable ()
	{
		priceLabel.text = price.ToString ();
		UpdateUI ();
	}
	
	private void UpdateUI ()
	{
		// Shows the free-change layout while the first change is still unused, otherwise the paid
		// layout.
		if (PlayerSession.getInstance ().PlayerInfo.IsFirstResetNickName == 1) {
			firstFreeGameObject.SetActive (true);
			costGameObject.SetActive (false);
		} else {

			firstFreeGameObject.SetActive (false);
			costGameObject.SetActive (true);
		}
	}
	
	
	private void LoadCheckNameString ()
	{
		// The asset's text is split on commas; empty entries from stray commas are skipped by
		// CheckKeyword.
		TextAsset t = Resources.Load ("BanWords/banWords") as TextAsset;			
		string words = t.text;			
		mywords = words.Split (',');			
	
		
		
	}
	
	private void RandomNameButtonHandler (GameObject go)
	{
//硬件音乐
		MusicManager.GetInstance().PlayUIAudio(14024);
		// Surname and given name come from two separate random entries, so they can belong to
		// different records.
		PlayerNameModel t1 = ConfigContext.GetInstance ().GetRandomPlayerName ();
		PlayerNameModel t2 = ConfigContext.GetInstance ().GetRandomPlayerName ();
		userNameLabel.text = t2.getSurName () + t1.getName ();
	}
	
	private void CloseButtonHandler (GameObject go)
	{
		//硬件音乐
		MusicManager.GetInstance().PlayUIAudio(14024);
		gameObject.SetActive (false);
	}
	
	private void SureButtonHandler (GameObject go)
	{
//硬件音乐
		MusicManager.GetInstance().PlayUIAudio(14024);
		SaveUserName ();
	}
	
	private void SaveUserName ()
	{		
		//判断网络是否可用
		if (NetworkUtil.CheckNetworkAvailable ()) {
			string res = userNameLabel.text;
			// Trim is used only for the blank check; the saved name keeps any surrounding spaces.
			if (string.IsNullOrEmpty (res.Trim ()) || res.Length < 0) {
				AlertTextModel testText = ConfigContext.GetInstance ().GetAlertTextById (12031);
				Alert.ShowSingle (testText.getText (), testText.getTime ());
				return;
			} else if (ChangeByte (res, 10)) {
				AlertTextModel testText = ConfigContext.GetInstance ().GetAlertTextById (12032);
				Alert.ShowSingle (testText.getText (), testText.getTime ());
				return;
			} else if (CheckKeyword (res)) {
				AlertTextModel testText = ConfigContext.GetInstance ().GetAlertTextById (12033);
				Alert.ShowSingle (testText.getText (), testText.getTime ());
				return;
			} else {

				//是否是免费更改昵称
				if (PlayerSession.getInstance ().PlayerInfo.IsFirstResetNickName == 1) {
					//免费更改昵称，无需扣费
					PlayerSession.getInstance().SaveFinishFirstResetNickName();
					LoadingController.Instance.UpdateNickName (res);
					PlayerSession.getInstance ().nickName = res;
					UpdateUI ();
					LoadingController.Instance.LogOut ();
					userNameLabel.text = string.Empty;
					
				} else {
			
					
					//付费更改昵称					
					if (BuyAndRechargeUtil.Buy (priceItemId, price, SaveUserName)) {
						//扣费成功
						LoadingController.Instance.UpdateNickName (res);
						PlayerSession.getInstance ().nickName = res;
						LoadingController.Instance.LogOut ();
						userNameLabel.text = string.Empty;
						// Logs the spending with the item balance read after the purchase.
						DataEyeEvent.GetInstance ().VirtualMonetaryProduceStatistics (VirtualGoodsSourceStatisticalTypeEnum.Consume, VirtualMoneyReason.AlertName, (VirtualMoneyEnum)priceItemId, price, PlayerSession.getInstance ().GetItemModelById (priceItemId).getCount ());
					
					} else {
						return;
					}
				}				
				
				// Shared tail for the free and paid paths: saves the name, refreshes the player
				// display and adds one to the change count.
				PlayerSession.getInstance().SaveNickName();
				NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowPlayerLever,null);
				PlayerSession.getInstance().SaveResetNickNameTimes(1);
				//修改昵称次数统计，用于dataeye
				DataEyeEvent.GetInstance().PlayerAlertNameTimes(PlayerSession.getInstance().PlayerInfo.ResetNickNameTimes);
				// After any recorded change, the main menu's rename red point is turned off.
				if(PlayerSession.getInstance().PlayerInfo.ResetNickNameTimes >= 1)
				{
				if (MainMenuPanel.main != null) {					
					MainMenuPanel.main.AlertNameRedPointOnMainMenu (false);
				}
				}
							
				
				
			}
		} else {
			AlertTextModel testText = ConfigContext.GetInstance ().GetAlertTextById (12030);
			Alert.ShowSingle (testText.getText (), testText.getTime ());
			return;
		}
	}
	
	
	/// <summary>
	/// Length check: 5 double-counted characters measure 10 and pass, while 6 measure 12 and are
	/// rejected.
	/// </summary>
	private bool ChangeByte (string str, int i)
	{
		int tempByte = GetTextLength (str);
		if (tempByte <= i) {
			return false;
		} else {
			return true;
		}
	}
	
	public int GetTextLength (string Text)
	{
		int ChineseLength = 0;
		for (int i = 0; i < Text.Length; i++) {			
			// A character counts 2 when Encoding.Default encodes it in more than one byte,
			// otherwise 1, so "abc" measures 3.
			byte[] tmpChar = System.Text.Encoding.Default.GetBytes (Text.Substring (i, 1));
			if (tmpChar.Length > 1) {
				ChineseLength = ChineseLength + 2;
			} else {
				ChineseLength = ChineseLength + 1;
			}//判断字符是否为中文	
		}
		return ChineseLength;
	}
	
	
	/// <summary>
	/// Returns true as soon as any non-empty banned word appears in the text; string.Contains does
	/// a case-sensitive match.
	/// </summary>
	public bool CheckKeyword (string strText)
	{		
		for (int i = 0; i < mywords.Length; i++) {			
			if (!string.IsNullOrEmpty (mywords [i])) {
				if (strText.Contains (mywords [i])) {
					return true;
				}
			}			
			
		}
		return false;
		
	}
	

}
