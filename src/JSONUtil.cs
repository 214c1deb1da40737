/*
 * Converts game model objects to JSON text and reads saved or server JSON back into those models.
 * Writing uses reflection: GetObjectProperty turns each public property into a "name":value
 * fragment, OneObjectToJSON and OneObjectToJsonData wrap the fragments in braces, and ListToJSON
 * joins those objects with commas. Reading parses the text with MiniJSON.Json.Deserialize into a
 * Dictionary<string, object> and then parses each field from its ToString() text. The list readers
 * look up one top-level array; depending on the method, a missing or empty array gives a
 * ConfigContext default list, an empty list or null. All members are static and share no state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;




/// <summary>
/// Holds no fields, so any method can be called in any order without setup.
/// </summary>
public  class JSONUtil
{
	public JSONUtil ()
	{
		
	}
	
	
	/// <summary>
	/// A null className gives a JSON array such as [{...},{...}]. Any non-null value gives the same
	/// objects joined by commas with no brackets, and its text is not used anywhere. An empty list
	/// gives "[]" in the first case and "" in the second. A null objList throws when Count is read.
	/// </summary>
	public static string ListToJSON (IList objList,String className)
	{
		
		StringBuilder json = new StringBuilder ();
		
		if (className == null) {
		
			json.Append ("[");
			// The flag makes sure only the first object is written without a leading comma, so two
			// objects give "{a}" then ",{b}".
			bool flag = true;
			
			for (int i = 0; i < objList.Count; i++) {
				if (!flag) {
					json.Append ("," + OneObjectToJSON (objList [i]));
				} else {
					
					json.Append (OneObjectToJSON (objList [i]));

						flag = false;

				}
				
			}
			
			json.Append ("]");
		
		} else {
			
			// This branch keeps the comma rule of the array branch but never appends "[" or "]",
			// so the caller gets the bare inner text.
			bool flag = true;
			for (int i = 0; i < objList.Count; i++) {
				if (!flag) {
					json.Append ("," + OneObjectToJSON (objList [i]));
				} else {
					
					json.Append (OneObjectToJSON (objList [i]));

						flag = false;
					
				}
				
			}
			

		}

		return json.ToString ();

	}
	
	/// <summary>
	/// Builds a single JSON object from the fragments that GetObjectProperty returns. For fragments
	/// "Id":"5" and "Name":"x" the result is {"Id":"5","Name":"x"}. An object with no readable
	/// public properties gives {}.
	/// </summary>
	private static string OneObjectToJSON (object obj)
	{
		StringBuilder json = new StringBuilder ();
		json.Append ("{");
		// The empty list made here is replaced at once by the list GetObjectProperty returns.
		List<string> propertyList=new List<string>();
			propertyList = GetObjectProperty (obj);
		for (int i = 0; i < propertyList.Count; i++) {
			// The builder holds only "{" until the first fragment is added, so this check is how
			// the first fragment goes in without a comma.
			if (json.ToString ().Equals ("{")) {
				json.Append (propertyList [i]);
			} else {
				json.Append ("," + propertyList [i] + string.Empty);
			}
			
		}

		json.Append ("}");
		return json.ToString ();
	}
	
	/// <summary>
	/// Returns one "name":value fragment per public property, listed in the order GetProperties
	/// returns them.
	/// </summary>
	private static List<string> GetObjectProperty (object obj)
	{
		
		List<string> jsonTemp=new List<string>();
		// GetProperties() with no flags returns public instance and public static properties. Both
		// kinds are written, and fields are left out.
		PropertyInfo[] proInfo = obj.GetType ().GetProperties ();
		foreach (PropertyInfo p in proInfo) {

            // Every public property is read, including ones that return null or an empty string.
            // A null value is written as empty text. Any exception the getter throws escapes this
            // loop and fails the whole object, because the try block only starts below.
            string _text = Convert.ToString(p.GetValue(obj, null));
            // Only the first character is inspected, to tell text that already looks like a JSON
            // array from plain values.
            char[] _ch = _text.ToCharArray();
			try {
				// A value whose text begins with '[' is written unquoted. This lets a property
				// that holds ListToJSON output (null className) nest as a real array, for example
				// "Items":[{...}]. Any other text that happens to start with '[' is also written
				// raw.
				if(_ch.Length > 0 && _ch[0].Equals('['))	{
					// The getter is called a second time here, and string concatenation writes its
					// value, or nothing for null.
					jsonTemp.Add ("\"" + p.Name.ToString () + "\":" + p.GetValue (obj, null));
				}
				else{
					// Quotes and backslashes in the value text are escaped so that string
					// properties stay valid JSON.
					jsonTemp.Add ("\"" + p.Name.ToString () + "\":\"" + _text.Replace ("\\", "\\\\").Replace ("\"", "\\\"") + "\"");
				}
			} catch (Exception e) {
				
			}
			
		}

		return jsonTemp;
		
	}
	
	/// <summary>
	/// Public twin of OneObjectToJSON: same steps and same output for the same object.
	/// </summary>
	public static string OneObjectToJsonData (object obj)
	{
		StringBuilder json = new StringBuilder ();
		json.Append ("{");
		List<string> propertyList=new List<string>();
			propertyList = GetObjectProperty (obj);
		for (int i = 0; i < propertyList.Count; i++) {
			if (json.ToString ().Equals ("{")) {
				json.Append (propertyList [i]);
			} else {
				json.Append ("," + propertyList [i] + string.Empty);
			}
			
		}
		
		json.Append ("}");
		return json.ToString ();
	}
	
	/// <summary>
	/// Reads the "AchieveString" array. Each element must be a JSON object, or the foreach cast
	/// throws InvalidCastException. When the key is missing, the value is not an array (the as-cast
	/// gives null), or the array is empty, the ConfigContext achieve list is returned in its place.
	/// </summary>
	public static List<AchieveModel> JSONToAchieves (string data)
	{
		List<AchieveModel> _list = new List<AchieveModel> ();
		List<object> achieveList;
		
		// If data is not a JSON object the as-cast gives null, and ContainsKey then throws
		// NullReferenceException. This method has no catch, so the exception goes to the caller.
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		
		if (_des.ContainsKey ("AchieveString")) {
			achieveList= _des ["AchieveString"] as List<object>;
		} else {
			achieveList = null;
			Debug.Log ("achieve data wrrong !!");
		}
	
		
		if (achieveList == null || achieveList.Count < 1) {
			
			// The fresh _list is dropped, and the caller gets whatever GetAchieveList returns.
			_list = ConfigContext.GetInstance ().GetAchieveList ();
			
		
		} else {
			
			foreach (Dictionary<string,object> _achieveTemp in achieveList) {
				AchieveModel _model = new AchieveModel ();
				// A missing key throws KeyNotFoundException, and text that is not an integer
				// throws FormatException. Either one ends the whole call, so no partial list is
				// returned.
				_model.Id = int.Parse (_achieveTemp ["Id"].ToString ());
				_model.IsFinish = int.Parse (_achieveTemp ["IsFinish"].ToString ());
				_model.IsGetPrize = int.Parse (_achieveTemp ["IsGetPrize"].ToString ());	
				_model.ShowOrder = int.Parse (_achieveTemp ["ShowOrder"].ToString ());			
				_list.Add (_model);
			}
			
		}
		
		return _list;
		
	}
	
	/// <summary>
	/// Same array-or-default pattern as JSONToAchieves, reading the "DialogueString" array. Only Id
	/// is read from each element, and any other keys are ignored.
	/// </summary>
	public static List<DialogueModel> JSONToDialogue (string data)
	{
		List<DialogueModel> _list = new List<DialogueModel> ();
		List<object> milestoneList;
		
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		
		if (_des.ContainsKey ("DialogueString")) {
			milestoneList= _des ["DialogueString"] as List<object>;
		} else {
			milestoneList = null;
			Debug.Log ("Dialogue data wrrong !!");
		}
	
		
		if (milestoneList == null || milestoneList.Count < 1) {
			
			_list = ConfigContext.GetInstance ().GetDialogueList ();
			
		
		} else {
			
			foreach (Dictionary<string,object> _model in milestoneList) {
				DialogueModel _model1 = new DialogueModel ();
				_model1.Id = int.Parse (_model ["Id"].ToString ());
						
				_list.Add (_model1);
			}
			
		}
		
		return _list;
		
	}

	
	/// <summary>
	/// Reads the "ItemString" array. It falls back to ConfigContext's item list when the array is
	/// missing or empty.
	/// </summary>
	public static  List<ItemModel> JSONToItemModel (string data)
	{
		List<ItemModel> _list = new List<ItemModel> ();
		List<object> ItemList;
		
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		
		if (_des.ContainsKey ("ItemString")) {
			ItemList= _des ["ItemString"] as List<object>;
		} else {
			ItemList = null;
			Debug.Log ("tools data wrrong !!");
		}
		
		if (ItemList == null || ItemList.Count < 1) {
			
			_list = ConfigContext.GetInstance ().GetItemList ();
		} else {
			
			foreach (Dictionary<string,object> _ItemTemp in ItemList) {
			
				ItemModel _model = new ItemModel ();
			    // These keys are case-sensitive: "id" and "count" are lower case here, while
			    // "SkillId" is not. count is parsed as a float, so text such as "2.5" is accepted.
			    _model.id = int.Parse (_ItemTemp ["id"].ToString ());
				_model.count = float.Parse (_ItemTemp ["count"].ToString ());	
				_model.SkillId = int.Parse (_ItemTemp ["SkillId"].ToString ());					
	     		_list.Add(_model);

		    }
			
		}
		
		return _list;
		
	}
	
	/// <summary>
	/// Reads the "LuckDrawString" array into Id/Count pairs. It falls back to ConfigContext's luck
	/// draw list when the array is missing or empty.
	/// </summary>
	public static  List<LuckDrawModel> JSONToLuckDrawModel (string data)
	{
		List<LuckDrawModel> _list = new List<LuckDrawModel> ();
		List<object> luckDrawList;
		
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		
		if (_des.ContainsKey ("LuckDrawString")) {
			luckDrawList= _des ["LuckDrawString"] as List<object>;
		} else {
			luckDrawList=null;
			Debug.Log ("luckDraw data wrrong !!");
		}

		if (luckDrawList == null || luckDrawList.Count < 1) {
			
			_list = ConfigContext.GetInstance ().GetLuckDrawList ();
		} else {
			
			foreach (Dictionary<string,object> _LuckDrawTemp in luckDrawList) {
			
				LuckDrawModel _model = new LuckDrawModel ();
			    _model.Id = int.Parse (_LuckDrawTemp ["Id"].ToString ());
				_model.Count = int.Parse (_LuckDrawTemp ["Count"].ToString ());			
	     		_list.Add(_model);
		    }	
		}
		
		return _list;
		
	}
	
	/// <summary>
	/// Reads the "HeroInfoString" array. It falls back to ConfigContext's hero list when the array
	/// is missing or empty.
	/// </summary>
	public static  List<HeroModel> JSONToHeroModel (string data)
	{
		List<HeroModel> _list = new List<HeroModel> ();
		List<object> heroList;
		
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		
		if (_des.ContainsKey ("HeroInfoString")) {
			heroList= _des ["HeroInfoString"] as List<object>;
		} else {
			heroList = null;
			Debug.Log ("hero data wrrong !!");
		}
		
		if (heroList == null || heroList.Count < 1) {
			
			_list = ConfigContext.GetInstance ().GetHeroList ();
			
		} else {
			
			foreach (Dictionary<string,object> _HeroTemp in heroList) {
			
				HeroModel _model = new HeroModel ();
			    // Every one of these keys is required in each element. The first one missing or
			    // unparsable throws, and the whole list is lost. The four time and addition values
			    // are parsed as floats; all the others are ints, except Name, which is taken as
			    // text.
			    _model.Id = int.Parse (_HeroTemp ["Id"].ToString ());
				_model.Name = _HeroTemp ["Name"].ToString ();	
				_model.HP = int.Parse (_HeroTemp ["HP"].ToString ());
				_model.Level = int.Parse (_HeroTemp ["Level"].ToString ());
				_model.Speed = int.Parse (_HeroTemp ["Speed"].ToString ());
				_model.IsUnLock = int.Parse (_HeroTemp ["IsUnLock"].ToString ());
				_model.ShieldLv = int.Parse (_HeroTemp ["ShieldLv"].ToString ());
				_model.ShieldTime = float.Parse (_HeroTemp ["ShieldTime"].ToString ());
				_model.MagentLv = int.Parse (_HeroTemp ["MagentLv"].ToString ());
				_model.MagentTime = float.Parse (_HeroTemp ["MagentTime"].ToString ());
				_model.PaperAirPlaneLv = int.Parse (_HeroTemp ["PaperAirPlaneLv"].ToString ());
				_model.PaperAirPlaneTime = float.Parse (_HeroTemp ["PaperAirPlaneTime"].ToString ());
				_model.ScoreAdditionLv = int.Parse (_HeroTemp ["ScoreAdditionLv"].ToString ());
				_model.ScoreAddition = float.Parse (_HeroTemp ["ScoreAddition"].ToString ());
				_model.NowSelectClothesId = int.Parse (_HeroTemp ["NowSelectClothesId"].ToString ());		
	     		_list.Add(_model);

		    }
			
		}
		
		return _list;
		
	}
	
	/// <summary>
	/// Fills a PlayerInfo from one flat JSON object, field by field in a fixed order. Unlike most
	/// readers here it never throws. Errors are logged, and any field not reached keeps whatever
	/// value a new PlayerInfo starts with.
	/// </summary>
	public static PlayerInfo JSONToPlayerInfo (string data)
	{
		PlayerInfo _info = new PlayerInfo ();
		// If data is not a JSON object, _des is null. Each try block below then catches a
		// NullReferenceException, and the returned info has only the last two fields set, both to
		// 0.
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
	
		// Assignments run top to bottom inside one try, so the first missing or bad key stops all
		// later ones. For example, a missing "MaxCount" leaves MaxCount through IsGet360LoginPrize
		// unset, while PlayerId through TotalCount keep their parsed values.
		try{
		
		_info.PlayerId = int.Parse (_des ["PlayerId"].ToString ());
		_info.PlayerName = _des ["PlayerName"].ToString ();	
		_info.PlayerLevel = int.Parse (_des ["PlayerLevel"].ToString ());
		_info.MaxGoldCoinCount = int.Parse (_des ["MaxGoldCoinCount"].ToString ());
		_info.MaxGoldCoinCountPre = int.Parse (_des ["MaxGoldCoinCountPre"].ToString ());
		_info.TotalGoldCoinCount = int.Parse (_des ["TotalGoldCoinCount"].ToString ());
		_info.TotalCount = int.Parse (_des ["TotalCount"].ToString ());
		_info.MaxCount = int.Parse (_des ["MaxCount"].ToString ());
		_info.ReliveCount = int.Parse (_des ["ReliveCount"].ToString ());
		_info.RoleUnlockCount = int.Parse (_des ["RoleUnlockCount"].ToString ());
		// These fields store the ToString() text of the stored value as-is. They are not parsed
		// into lists here.
		_info.AchieveString =  _des ["AchieveString"].ToString ();
		_info.ItemString = _des ["ItemString"].ToString ();
		_info.LuckDrawString = _des ["LuckDrawString"].ToString ();
		_info.HeroInfoString = _des ["HeroInfoString"].ToString ();
		_info.ActivityString = _des ["ActivityString"].ToString ();
		
		_info.IsFirstGame = int.Parse (_des ["IsFirstGame"].ToString ());
		_info.IsFirstPlayGame = int.Parse (_des ["IsFirstPlayGame"].ToString ());
		_info.IsFirstInitGame = int.Parse (_des ["IsFirstInitGame"].ToString ());
		_info.IsFirstEnterBossLevel = int.Parse (_des ["IsFirstEnterBossLevel"].ToString ());
		_info.SignInDays = int.Parse (_des ["SignInDays"].ToString ());
		_info.IsSignIn = int.Parse (_des ["IsSignIn"].ToString ());
		_info.TotalWeight = int.Parse (_des ["TotalWeight"].ToString ());
		_info.IsFinishGuide = int.Parse (_des ["IsFinishGuide"].ToString ());
		_info.IsFinishStartGameGuide = int.Parse (_des ["IsFinishStartGameGuide"].ToString ());
		_info.IsFinishLuckDrawGuide = int.Parse (_des ["IsFinishLuckDrawGuide"].ToString ());
		_info.IsFinishActivityGuide = int.Parse (_des ["IsFinishActivityGuide"].ToString ());
		_info.IsFinishNonCompulsoryUpgradeGuide = int.Parse (_des ["IsFinishNonCompulsoryUpgradeGuide"].ToString ());
		_info.IsFinishNonComuplsoryLuckDraw = int.Parse (_des ["IsFinishNonComuplsoryLuckDraw"].ToString ());
		_info.IsFinishFreeLuckDrawEveryDay = int.Parse (_des ["IsFinishFreeLuckDrawEveryDay"].ToString ());
		_info.IsTeShuYouHuiLiBaoBuyTimes = int.Parse (_des ["IsTeShuYouHuiLiBaoBuyTimes"].ToString ());
		_info.PlayerExp = int.Parse (_des ["PlayerExp"].ToString ());
		_info.IsPlayAudio = int.Parse (_des ["IsPlayAudio"].ToString ());
		_info.IsPlayVoice = int.Parse (_des ["IsPlayVoice"].ToString ());
		
		_info.TotalDistance = int.Parse (_des ["TotalDistance"].ToString ());
		_info.MaxDistance = int.Parse (_des ["MaxDistance"].ToString ());
		_info.TotalJumpCount = int.Parse (_des ["TotalJumpCount"].ToString ());
		_info.MaxJumpCount = int.Parse (_des ["MaxJumpCount"].ToString ());
		_info.TotalDownCount = int.Parse (_des ["TotalDownCount"].ToString ());
		_info.MaxDownCount = int.Parse (_des ["MaxDownCount"].ToString ());
		_info.TotalKillBossCount = int.Parse (_des ["TotalKillBossCount"].ToString ());
		_info.RoleFullLvCount = int.Parse (_des ["RoleFullLvCount"].ToString ());
		_info.GameTimesCount = int.Parse (_des ["GameTimesCount"].ToString ());
		_info.LuckDrawTimes = int.Parse (_des ["LuckDrawTimes"].ToString ());
		_info.SignInDaysCount = int.Parse (_des ["SignInDaysCount"].ToString ());
		_info.BuyMixItemsCount = int.Parse (_des ["BuyMixItemsCount"].ToString ());
		_info.BuyWingItemCount = int.Parse (_des ["BuyWingItemCount"].ToString ());
		_info.BuyWingItemCount = int.Parse (_des ["BuyWingItemCount"].ToString ());
		_info.BuyMangetItemCount = int.Parse (_des ["BuyMangetItemCount"].ToString ());
		_info.BuyShieldItemCount = int.Parse (_des ["BuyShieldItemCount"].ToString ());
		_info.BuyDoubleGoldCoinItemCount = int.Parse (_des ["BuyDoubleGoldCoinItemCount"].ToString ());
		
		_info.UseWingItemCount = int.Parse (_des ["UseWingItemCount"].ToString ());
		_info.UseMangetItemCount = int.Parse (_des ["UseMangetItemCount"].ToString ());
		_info.UseShieldItemCount = int.Parse (_des ["UseShieldItemCount"].ToString ());
		_info.UseDoubleGoldCoinItemCount = int.Parse (_des ["UseDoubleGoldCoinItemCount"].ToString ());
		
		_info.OnceRunDistanceIndex = int.Parse (_des ["OnceRunDistanceIndex"].ToString ());
		_info.OnceDownIndex = int.Parse (_des ["OnceDownIndex"].ToString ());
		_info.OnceJumpIndex = int.Parse (_des ["OnceJumpIndex"].ToString ());
		_info.OnceGetGoldCoinIndex = int.Parse (_des ["OnceGetGoldCoinIndex"].ToString ());
		_info.OnceGetScoreIndex = int.Parse (_des ["OnceGetScoreIndex"].ToString ());
		_info.NewPlayerGideCount = int.Parse (_des ["NewPlayerGideCount"].ToString ());
		
		_info.OldDateStr = _des ["OldDateStr"].ToString ();
		
		_info.IsFirstRelive = int.Parse (_des ["IsFirstRelive"].ToString ());
		_info.IsFirstResetNickName =int.Parse( _des ["IsFirstResetNickName"].ToString ());
		_info.IsBuyZhiZunDaoJuLiBao =int.Parse( _des ["IsBuyZhiZunDaoJuLiBao"].ToString ());
		_info.TodayPlayGameTimes = int.Parse( _des ["TodayPlayGameTimes"].ToString ());
		_info.IsBuyYangYangFuZhuang = int.Parse (_des ["IsBuyYangYangFuZhuang"].ToString ());
		_info.IsBuyCunZhangZhuFu = int.Parse (_des ["IsBuyCunZhangZhuFu"].ToString ());
		_info.IsGetDailyQuestPrize =  int.Parse (_des ["IsGetDailyQuestPrize"].ToString ());
		_info.NowTitleId = int.Parse (_des ["NowTitleId"].ToString ());
		_info.IsGetGreetingPrize =  int.Parse (_des ["IsGetGreetingPrize"].ToString ());	
		_info.CollectionCount = int.Parse (_des ["CollectionCount"].ToString ());	
		_info.ResetNickNameTimes = int.Parse (_des ["ResetNickNameTimes"].ToString ());
		_info.IsFirstPlayWuJinModelEveryday = int.Parse (_des ["IsFirstPlayWuJinModelEveryday"].ToString ());
		_info.IsNewPlayerFirstPlayWuJinModel = int.Parse (_des ["IsNewPlayerFirstPlayWuJinModel"].ToString ());
		_info.IsFirstPlayBossLevelEveryday = int.Parse (_des ["IsFirstPlayBossLevelEveryday"].ToString ());
		_info.IsGet360LoginPrize = int.Parse (_des ["IsGet360LoginPrize"].ToString ());
		
		}catch(Exception e){
			Debug.LogError(e);
		}
		
		// This key is read in its own try, so data without it still loads everything above. A
		// failure here sets the field to 0 and logs the error.
		try{
		_info.IsGetEveryDaySharePrize = int.Parse (_des ["IsGetEveryDaySharePrize"].ToString ());
		}catch(Exception e){
			Debug.LogError(e);
			_info.IsGetEveryDaySharePrize = 0;
		}
		
		// Handled the same way as the key above: it is optional, and 0 is used when it is absent
		// or unparsable.
		try{
		_info.IsFirstPlayNewVersion = int.Parse (_des ["IsFirstPlayNewVersion"].ToString ());
		}catch(Exception e){
			Debug.LogError(e);
			_info.IsFirstPlayNewVersion = 0;
		}
		return _info;

	}
	
	/// <summary>
	/// Id and PlayTimes are required and throw to the caller if missing. The remaining three are
	/// optional and read in order: if IsFinish parses but IsUnlock is missing, IsFinish is kept
	/// while IsUnlock and StarCount keep their defaults. The exception is discarded without
	/// logging.
	/// </summary>
	public static  ActivityModel JsonToActivityModel (string data)
	{
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		ActivityModel _model = new ActivityModel ();
		_model.Id = int.Parse (_des ["Id"].ToString ());
		_model.PlayTimes = int.Parse (_des ["PlayTimes"].ToString ());
		try {
			_model.IsFinish = int.Parse (_des ["IsFinish"].ToString ());
			_model.IsUnlock = int.Parse (_des ["IsUnlock"].ToString ());
			_model.StarCount = int.Parse (_des ["StarCount"].ToString ());

		} catch (Exception e) {
		}
		return _model;
	}
	
		
	/// <summary>
	/// Single-object reader with no catch. Any missing key, bad number or non-object input throws
	/// to the caller.
	/// </summary>
	public static  AchieveModel JsonToAchieveModel (string data)
	{
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		AchieveModel _model = new AchieveModel ();
		_model.Id = int.Parse (_des ["Id"].ToString ());
		_model.IsFinish = int.Parse (_des ["IsFinish"].ToString ());
		_model.IsGetPrize = int.Parse (_des ["IsGetPrize"].ToString ());
		_model.ShowOrder = int.Parse (_des ["ShowOrder"].ToString ());
		return _model;
	}
	
	/// <summary>
	/// Uses the same keys as the elements read by JSONToItemModel: lower-case "id" and "count",
	/// with count parsed as a float.
	/// </summary>
	public static ItemModel JsonToItemModel (string data)
	{
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;	
		ItemModel _model = new ItemModel ();
		_model.id = int.Parse (_des ["id"].ToString ());
		_model.count = float.Parse (_des ["count"].ToString ());
		_model.SkillId = int.Parse (_des ["SkillId"].ToString ());
		return _model;

	}
	
	public static  LuckDrawModel JsonToLuckDrawModel (string data)
	{
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		LuckDrawModel _model = new LuckDrawModel ();
		_model.Id = int.Parse (_des ["Id"].ToString ());
		_model.Count = int.Parse (_des ["Count"].ToString ());
		return _model;

	}
	
	/// <summary>
	/// Single-object counterpart of the elements read by JSONToHeroModel, with the same required
	/// keys and the same int and float split.
	/// </summary>
	public static  HeroModel JsonToHeroModel (string data)
	{
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		
		HeroModel _model = new HeroModel ();
		_model.Id = int.Parse (_des ["Id"].ToString ());
		_model.Name = _des ["Name"].ToString ();
		_model.HP = int.Parse (_des ["HP"].ToString ());
		_model.Level = int.Parse (_des ["Level"].ToString ());
		_model.Speed = int.Parse (_des ["Speed"].ToString ());
		_model.IsUnLock = int.Parse (_des ["IsUnLock"].ToString ());
		_model.ShieldLv = int.Parse (_des ["ShieldLv"].ToString ());
		_model.ShieldTime = float.Parse (_des ["ShieldTime"].ToString ());
		_model.MagentLv = int.Parse (_des ["MagentLv"].ToString ());
		_model.MagentTime = float.Parse (_des ["MagentTime"].ToString ());
		_model.PaperAirPlaneLv = int.Parse (_des ["PaperAirPlaneLv"].ToString ());
		_model.PaperAirPlaneTime = float.Parse (_des ["PaperAirPlaneTime"].ToString ());
		_model.ScoreAdditionLv = int.Parse (_des ["ScoreAdditionLv"].ToString ());
		_model.ScoreAddition = float.Parse (_des ["ScoreAddition"].ToString ());
		_model.NowSelectClothesId = int.Parse (_des ["NowSelectClothesId"].ToString ());
		return _model;

	}
	
	
	
	/// <summary>
	/// Returns the value's text for a top-level key, such as "5" for {"k":5}, or null. Null comes
	/// back when the key is absent, and also when any exception occurs, such as non-object input or
	/// a JSON null value whose ToString() throws inside the try.
	/// </summary>
	public static  string JSONToStringByKey (string data, string key)
	{
		try {
			
			Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
			if (_des.ContainsKey (key)) {
	
				if (_des [key].ToString ().Trim () == null) {
					Debug.Log ("key = " + key + " is null !!");
					return null;
				} else {
	
					// ToString() is called again here, so this result is what the caller receives.
					return _des [key].ToString ();
	
				}			
			} else {
				Debug.Log ("no key = " + key + " data !!");
				return null;
			}
			
		} catch (Exception e) {
			Debug.Log ("error->" + e.StackTrace);
			return null;
			
		}
	}
	
	/// <summary>
	/// Returns the int at a top-level key, or -1 when the key is absent, the input is not an
	/// object, or the value does not parse as an int. A stored value of -1 comes back the same as
	/// any of these cases.
	/// </summary>
	public static int JSONToIntByKey (string data, string key)
	{
		try {
			
			Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
			if (_des.ContainsKey (key)) {
	
				if (_des [key].ToString () == null) {
					Debug.Log ("no key = " + key + " is null !!");
					return -1;
		
				} else {
		
					// int.Parse rejects text like "2.5", and that lands in the catch below, giving
					// -1.
					return int.Parse (_des [key].ToString ());
		
				}
			} else {
				Debug.Log ("no key = " + key + " data !!");
				return -1;
			}
			
		} catch (Exception e) {
			// The catch logs the same "no key" message for every failure, including a key that is
			// present but unparsable.
			Debug.Log ("no key = " + key + " data !!");
			return -1;
			
		}
	}
	
	/// <summary>
	/// Reads the "ActivityString" array, falling back to ConfigContext's activity list when it is
	/// missing or empty. Each element follows the same rule as JsonToActivityModel: Id and
	/// PlayTimes are required, and the last three are optional.
	/// </summary>
	public static List<ActivityModel> JSONToActivity (string data)
	{
		List<ActivityModel> _list = new List<ActivityModel> ();
		List<object> activityList;
		
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		
		if (_des.ContainsKey ("ActivityString")) {
			activityList= _des ["ActivityString"] as List<object>;
		} else {
			activityList = null;
			Debug.Log ("ActivityString data wrrong !!");
		}
	
		
		if (activityList == null || activityList.Count < 1) {
			
			_list = ConfigContext.GetInstance ().GetAllActivityModel ();
			
		
		} else {
			
			foreach (Dictionary<string,object> _achieveTemp in activityList) {
				ActivityModel _model = new ActivityModel ();
				_model.Id = int.Parse (_achieveTemp ["Id"].ToString ());
				_model.PlayTimes = int.Parse (_achieveTemp ["PlayTimes"].ToString ());
				// A failure here affects only this element's remaining optional fields. The
				// element is still added to the list.
				try {
					_model.IsFinish = int.Parse (_achieveTemp ["IsFinish"].ToString ());
					_model.IsUnlock = int.Parse (_achieveTemp ["IsUnlock"].ToString ());
					_model.StarCount = int.Parse (_achieveTemp ["StarCount"].ToString ());

				} catch (Exception e) {
				}
				_list.Add (_model);
			}
			
		}
		
		return _list;
	}
	
	
	/// <summary>
	/// Reads the "top20" array into rank entries. Unlike the save-data readers, a missing or empty
	/// array only logs and returns an empty list, with no fallback.
	/// </summary>
	public static  List<RankListModel> JSONToRankList (string data)
	{
		List<RankListModel> _list = new List<RankListModel> ();
		List<object> rankList;
		
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		
		if (_des.ContainsKey ("top20")) {
			rankList= _des ["top20"] as List<object>;
		} else {
			rankList = null;
			Debug.Log ("Top20 data wrrong !!");
		}
		
		if (rankList == null || rankList.Count < 1) {
			
			Debug.Log ("Top20 data wrrong !!");
			
		} else {
			
			foreach (Dictionary<string,object> _rankTemp in rankList) {
			
				RankListModel _model = new RankListModel ();
				
			    // rankNumber and score must be integers, and nickName is taken as text. Any
			    // missing key throws and ends the call.
			    _model.setNumber(int.Parse(_rankTemp ["rankNumber"].ToString ()));
				_model.setNickName(_rankTemp ["nickName"].ToString ());	
				_model.setScore (int.Parse (_rankTemp ["score"].ToString ()));	
				
				_list.Add (_model);
		    }	
			
		}
		
		return _list;
		
	}
	
	/// <summary>
	/// Reads the same "top20" key as JSONToRankList into the same RankListModel. Here each
	/// element's redEnvelopeRankNumber goes into the number and redEnvelopeCount into the score, so
	/// the model's score setter carries a count for this list.
	/// </summary>
	public static  List<RankListModel> JSONToRankBagList (string data)
	{
		List<RankListModel> _list = new List<RankListModel> ();
		List<object> rankList;
		
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		
		if (_des.ContainsKey ("top20")) {
			rankList= _des ["top20"] as List<object>;
		} else {
			rankList = null;
			Debug.Log ("Top20 data wrrong !!");
		}
		
		if (rankList == null || rankList.Count < 1) {
			
			Debug.Log ("Top20 data wrrong !!");
			
		} else {
			
			foreach (Dictionary<string,object> _rankTemp in rankList) {
			
				RankListModel _model = new RankListModel ();
				
			    _model.setNumber(int.Parse(_rankTemp ["redEnvelopeRankNumber"].ToString ()));
				_model.setNickName(_rankTemp ["nickName"].ToString ());	
				_model.setScore (int.Parse (_rankTemp ["redEnvelopeCount"].ToString ()));	
				
				_list.Add (_model);
		    }	
			
		}
		
		return _list;
		
	}
	
	
	//////////////////
	/// 日常体系数据
	/// ////////////
	
	public static DailyQusetModel JsonToDailyQuestModel (string data)
	{
		// The object initializer parses every key before the object exists, so a missing key
		// throws and no partly filled model is returned.
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		return new DailyQusetModel () {
		Id = int.Parse (_des ["Id"].ToString ()),
		IsFinish=int.Parse (_des ["IsFinish"].ToString ()),
		IsGetPrize=int.Parse (_des ["IsGetPrize"].ToString ()),
		Progress=int.Parse (_des ["Progress"].ToString ())
		};
	}
	
	/// <summary>
	/// All four keys are required integers. Any failure, including non-object input, throws to the
	/// caller.
	/// </summary>
	public static   GreetingValueModel JsonToGreetingValueModel (string data)
	{
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		return new GreetingValueModel () {
		Id = int.Parse (_des ["Id"].ToString ()),
		IsGetThis=int.Parse (_des ["IsGetThis"].ToString ()),	
		Type=int.Parse (_des ["Type"].ToString ()),		
		GreetingValue=int.Parse (_des ["GreetingValue"].ToString ())
		};
	}
	
	/// <summary>
	/// Requires five integer keys. The first missing or bad one throws, and no model is returned.
	/// </summary>
	public static  CollectionModel JsonToCollectionModel (string data)
	{
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		return new CollectionModel () {
		Id = int.Parse (_des ["Id"].ToString ()),
		IsFinish=int.Parse (_des ["IsFinish"].ToString ()),
		IsGetPrize=int.Parse (_des ["IsGetPrize"].ToString ()),
		IsStarted=int.Parse (_des ["IsStarted"].ToString ()),
		Progress=int.Parse (_des ["Progress"].ToString ())
		};
	}
	
	
	/// <summary>
	/// Single sign-in entry reader. It needs the same four keys as the elements read by
	/// JSONToSignInList.
	/// </summary>
	public static  SignInModel JsonToSignInModel (string data)
	{
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		return new SignInModel () {
		Id = int.Parse (_des ["Id"].ToString ()),
		IsCanBuQian=int.Parse (_des ["IsCanBuQian"].ToString ()),
		IsSignIn=int.Parse (_des ["IsSignIn"].ToString ()),
		Day=int.Parse (_des ["Day"].ToString ())
		};
	
	}
	
	/// <summary>
	/// Reads the "SignInString" array, falling back to ConfigContext's sign-in list when it is
	/// missing or empty.
	/// </summary>
	public static List<SignInModel> JSONToSignInList (string data)
	{
		List<SignInModel> _list = new List<SignInModel> ();
		List<object> signInList;
		
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		
		if (_des.ContainsKey ("SignInString")) {
			signInList= _des ["SignInString"] as List<object>;
		} else {
			signInList = null;
			Debug.Log ("SignInString data wrrong !!");
		}
	
		
		if (signInList == null || signInList.Count < 1) {
			
			_list = ConfigContext.GetInstance ().GetAllSignInList ();
			
		
		} else {
			
			foreach (Dictionary<string,object> _model in signInList) {
				SignInModel _model1 = new SignInModel ();
				_model1.Id = int.Parse (_model ["Id"].ToString ());
				_model1.Day = int.Parse (_model ["Day"].ToString ());
				_model1.IsCanBuQian = int.Parse (_model ["IsCanBuQian"].ToString ());
				_model1.IsSignIn = int.Parse (_model ["IsSignIn"].ToString ());
				
				_list.Add (_model1);
			}
			
		}
		
		return _list;
		
	}
	
	/// <summary>
	/// Requires integer "Id" and "IsUnLock"; note the capital L in the key.
	/// </summary>
	public static  ClothesModel JsonToClothesModel (string data)
	{
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		return new ClothesModel () {
		Id = int.Parse (_des ["Id"].ToString ()),
		IsUnLock=int.Parse (_des ["IsUnLock"].ToString ())
		};
	}
	
	/// <summary>
	/// Reads the "ClothesString" array, falling back to ConfigContext's clothes list when it is
	/// missing or empty.
	/// </summary>
	public static List<ClothesModel> JSONToClothesList (string data)
	{
		List<ClothesModel> _list = new List<ClothesModel> ();
		List<object> clothesList;
		
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		
		if (_des.ContainsKey ("ClothesString")) {
			clothesList= _des ["ClothesString"] as List<object>;
		} else {
			clothesList = null;
			Debug.Log ("ClothesString data wrrong !!");
		}
		
		if (clothesList == null || clothesList.Count < 1) {
			
			_list = ConfigContext.GetInstance ().GetClothesList ();
			
		} else {
			
			foreach (Dictionary<string,object> _model in clothesList) {
				ClothesModel _model1 = new ClothesModel ();
				_model1.Id = int.Parse (_model ["Id"].ToString ());
				_model1.IsUnLock = int.Parse (_model ["IsUnLock"].ToString ());
				_list.Add (_model1);
			}
			
		}
		
		return _list;
		
	}
	
	/// <summary>
	/// Requires four integer keys. Any missing or bad one throws to the caller.
	/// </summary>
	public static RiskLevelModel JsonToRiskLevelModel (string data)
	{
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		return new RiskLevelModel () {
		Id = int.Parse (_des ["Id"].ToString ()),
		IsUnlock=int.Parse (_des ["IsUnlock"].ToString ()),
		IsFinish=int.Parse (_des ["IsFinish"].ToString ()),
		StarCount=int.Parse (_des ["StarCount"].ToString ())
		};
	}
	
	/// <summary>
	/// Reads the "RiskLevelString" array, falling back to ConfigContext's risk level list when it
	/// is missing or empty.
	/// </summary>
	public static List<RiskLevelModel> JSONToRiskLevelList (string data)
	{
		List<RiskLevelModel> _list = new List<RiskLevelModel> ();
		List<object> RiskLevelList;
		
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		
		if (_des.ContainsKey ("RiskLevelString")) {
			RiskLevelList= _des ["RiskLevelString"] as List<object>;
		} else {
			RiskLevelList = null;
			Debug.Log ("RiskLevelString data wrrong !!");
		}
		
		if (RiskLevelList == null || RiskLevelList.Count < 1) {
			
			_list = ConfigContext.GetInstance ().GetRiskLevelModelList ();
			
		} else {
			
			foreach (Dictionary<string,object> _model in RiskLevelList) {
				RiskLevelModel _model1 = new RiskLevelModel ();
				_model1.Id = int.Parse (_model ["Id"].ToString ());
				_model1.IsUnlock = int.Parse (_model ["IsUnlock"].ToString ());
				_model1.IsFinish = int.Parse (_model ["IsFinish"].ToString ());
				_model1.StarCount = int.Parse (_model ["StarCount"].ToString ());
				_list.Add (_model1);
			}
			
		}
		
		return _list;
		
	}
	
	/// <summary>
	/// The caller names the array key and the two field keys. For example, name "list", idStr "nid"
	/// and noticeStr "text" applied to {"list":[{"nid":3,"text":"hi"}]} give one NoticeModel with
	/// id 3 and notice "hi". A missing or empty array returns null rather than an empty list, so
	/// callers must check for null.
	/// </summary>
	public static List<NoticeModel> JSONToNoticeList (string data,String name,String idStr,String noticeStr)
	{
		List<NoticeModel> _list = new List<NoticeModel> ();
		List<object> signInList;
		
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		
		if (_des.ContainsKey (name)) {
			signInList= _des [name] as List<object>;
		} else {
			signInList = null;
			Debug.Log (name+" data wrrong !!");
		}
	
		
		if (signInList == null || signInList.Count < 1) {
			
			return null;
			
		} else {
			
			foreach (Dictionary<string,object> _model in signInList) {
				NoticeModel _model1 = new NoticeModel ();
				
				_model1.SetId(int.Parse (_model [idStr].ToString ()));
				_model1.SetNoticeData(_model [noticeStr].ToString ());
				
				_list.Add (_model1);
			}
			
		}
		
		return _list;
		
	}
	
	/// <summary>
	/// Reads the "Custom" array. A missing or empty array only logs and returns an empty list.
	/// </summary>
	public static  List<CustomModel> JSONToCustomList (string data)
	{
		List<CustomModel> _list = new List<CustomModel> ();
		List<object> customList;
		
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		
		if (_des.ContainsKey ("Custom")) {
			customList= _des ["Custom"] as List<object>;
		} else {
			customList = null;
			Debug.Log ("Custom data wrrong !!");
		}
		
		if (customList == null || customList.Count < 1) {
			
			Debug.Log ("Custom data wrrong !!");
			
		} else {
			
			foreach (Dictionary<string,object> _model in customList) {
			
				CustomModel _customModel = new CustomModel ();
				
			    // Each element must carry all nine keys. The id, the three conditions, order and
			    // manyTimes must be integers, and the remaining fields are taken as text.
			    _customModel.setId(int.Parse(_model ["id"].ToString ()));
				_customModel.setCondiction1(int.Parse(_model ["condition1"].ToString ()));	
				_customModel.setCondiction2 (int.Parse (_model ["condition2"].ToString ()));		
				_customModel.setCondiction3(int.Parse(_model["condition3"].ToString()));
				_customModel.setRewardeStr(_model ["rewardStr"].ToString ());	
				_customModel.setTitle(_model["title"].ToString());
				_customModel.setDescribe(_model["describe"].ToString());
				_customModel.setOrder(int.Parse(_model["order"].ToString()));
				_customModel.setManyTimes(int.Parse(_model["manyTimes"].ToString()));
				
				_list.Add (_customModel);
		    }	
			
		}
		
		return _list;
		
	}
	
	/// <summary>
	/// Checks only top-level keys. A key whose value is JSON null still returns true. Non-object
	/// input throws NullReferenceException.
	/// </summary>
	public static bool IsInJson (string data,string name)
	{
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		if (_des.ContainsKey (name)) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Reads the array under the caller-given key and returns null when it is missing or empty.
	/// Within each element every key is optional: a missing number falls back to -1 and a missing
	/// text to string.Empty. A key that is present but not numeric still throws.
	/// </summary>
	public static  List<SDKActivityModel> JSONToSDKActivityModelList (string data,string name)
	{
		List<SDKActivityModel> _list = new List<SDKActivityModel> ();
		List<object> sdkList;
		
		Dictionary<string, object> _des = MiniJSON.Json.Deserialize (data) as Dictionary<string, object>;
		
		if (_des.ContainsKey (name)) {
			sdkList= _des [name] as List<object>;
		} else {
			sdkList = null;
			Debug.Log (name+" data wrrong !!");
		}
		
		if (sdkList == null || sdkList.Count < 1) {
			
			// Logs the key name, then " null", then the element count (0 when the array is
			// absent). For a key "x" with an empty array this logs "x null0".
			Debug.Log (name+" null"+(sdkList == null ? 0 : sdkList.Count));
			return null;
			
		} else {
			
			foreach (Dictionary<string,object> _model in sdkList) {
			
				SDKActivityModel _customModel = new SDKActivityModel ();
				
				if (_model.ContainsKey ("a")) {

					// The value stored under "a" becomes the active id. If it is absent, -1 is
					// used below.
					_customModel.setActive_Id(int.Parse(_model ["a"].ToString ()));

				}else{
					_customModel.setActive_Id(-1);
				}
				
				if (_model.ContainsKey ("b")) {
					
					_customModel.setActive_Name(_model ["b"].ToString ());	
					
				}else{
					_customModel.setActive_Name(string.Empty);
				}
				
				if (_model.ContainsKey ("c")) {
				
					_customModel.setActive_Desc (_model ["c"].ToString ());	
					
				}else{
					_customModel.setActive_Desc(string.Empty);
				}
				
				if (_model.ContainsKey ("d")) {
					
					_customModel.setActive_Type(int.Parse( _model ["d"].ToString ()));
					
				}else{
					_customModel.setActive_Type(-1);
				}
				
				if (_model.ContainsKey ("e")) {
				
					// The value under "e" is parsed as a float using the current culture. If it is
					// absent, the setter receives -1.
					_customModel.setMoeny(float.Parse( _model ["e"].ToString ()));
					
				}else{
					_customModel.setMoeny(-1);
				}
				
				if (_model.ContainsKey ("f")) {
				
					_customModel.setGift_Code(_model["f"].ToString());	
					
				}else{
					_customModel.setGift_Code(string.Empty);
				}
				
				if (_model.ContainsKey ("g")) {
				
					_customModel.setPay_Code(_model["g"].ToString());
					
				}else{
					_customModel.setPay_Code(string.Empty);
				}
				
				_list.Add(_customModel);
		    }	
			
		}
		
		return _list;
		
	}
	
	
}
