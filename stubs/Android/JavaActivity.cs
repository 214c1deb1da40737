// Stand-in for the phone's Java side (the game's Android activity with its SMS billing, share, gift-code,
// 360 login and exit SDKs). Not rebuilt: it answers plainly, by sending a message to the AndroidSDKManager
// object a frame later, as UnitySendMessage does. Billing answers unpaid ("Fail") unless a test sets BillingAnswer;
// the gift dialog answers no cdkey (no gift) unless a test sets GiftCodeAnswer.
// Notices (InitSDK) come from env GAME_NOTICES.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace Android
{
	public class JavaActivity : MonoBehaviour
	{
		/// <summary>The object the Java side sends its answers to.</summary>
		public const string Receiver = "AndroidSDKManager";

		/// <summary>What billing answers for every pay code: "Fail" (unpaid), "Cancel" or, set by a test, "Success".</summary>
		public static string BillingAnswer = "Fail";

		/// <summary>The cdkey the gift dialog answers for any typed code: "" (no gift) or, set by a test, e.g. "star500".</summary>
		public static string GiftCodeAnswer = "";

		private static readonly Queue<(int frame, string method, string data)> answers = new Queue<(int, string, string)>();
		private static JavaActivity runner;

		public static void Call(string method, object[] args)
		{
			Debug.Log("java: " + method + "(" + string.Join(", ", args) + ")");
			switch (method)
			{
			case "InitSDK":
				Answer("SetSMSType", "{\"smsType\":0,\"nowMasterId\":0,\"jsonStr\":" + Notices() + "}");
				break;
			case "GetDPI":
				Answer("DPIMethod", "160");
				break;
			case "Buy":
				Answer("SMSResult", "{\"result\":\"" + BillingAnswer + "\",\"desc\":\"" + BillingAnswer + "\",\"modelId\":" + args[1]
					+ ",\"price\":0,\"smsId\":" + args[0] + "}");
				break;
			case "WeiChatShare":
			case "CaptureScreenWeiChatShare":
				Answer("ShareResult", "{\"result\":\"Success\"}");
				break;
			case "GetSDKGfit":
				Answer("GetGiftCode", "{\"giftCode\":\"" + args[1] + "\",\"giftId\":" + args[0] + "}");
				break;
			case "Login360":
				Answer("Login360Success", "{\"result\":\"Cancel\"}");
				break;
			case "OpenMusic":
				Answer("OpenMusic", "{\"isOpenMusic\":\"True\"}");
				break;
			case "ExitGame":
				Answer("UnityExitGame", "{\"exit\":\"exit\"}");
				break;
			}
		}

		/// <summary>InitSDK's jsonStr: the notices of env GAME_NOTICES (separated by '|') under key "b" as rows
		/// {"b": id, "a": text}, in a JSON string; "null" (none) when it is unset.</summary>
		private static string Notices()
		{
			string notices = System.Environment.GetEnvironmentVariable("GAME_NOTICES");
			if (string.IsNullOrEmpty(notices))
			{
				return "\"null\"";
			}
			var rows = notices.Split('|').Select((text, i) => new Dictionary<string, object> { { "b", i + 1 }, { "a", text } });
			return JsonSerializer.Serialize(JsonSerializer.Serialize(new Dictionary<string, object> { { "b", rows } }));
		}

		/// <summary>A gift code typed into the Java side's gift dialog; the service behind it is not rebuilt, so it
		/// answers GiftCodeAnswer, not the typed code.</summary>
		public static void EnterGiftCode(string code)
		{
			Answer("GetGiftCode", "{\"giftCode\":\"" + GiftCodeAnswer + "\",\"giftId\":0}");
		}

		private static void Answer(string method, string data)
		{
			answers.Enqueue((Time.frameCount, method, data));
			if (runner == null)
			{
				GameObject go = new GameObject("JavaActivity");
				DontDestroyOnLoad(go);
				runner = go.AddComponent<JavaActivity>();
			}
		}

		private void Update()
		{
			while (answers.Count > 0 && answers.Peek().frame < Time.frameCount)
			{
				var answer = answers.Dequeue();
				GameObject receiver = GameObject.Find(Receiver);
				if (receiver != null)
				{
					receiver.SendMessage(answer.method, answer.data);
				}
			}
		}
	}
}
