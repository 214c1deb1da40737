using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// Talks to the game's server over HTTP. Each request runs on a task; the answer is handed to the
/// game on the main thread by a coroutine on LoadingController, so GetIsBusy is true until then.
/// Every request is a POST of a JSON body to url + path (login, logout, nickname, recharge, resetgm,
/// rank, redbag).
/// </summary>
public class LoginProxy
{
	private static HttpClient client = new HttpClient () { Timeout = TimeSpan.FromSeconds (5) };
	private int requestCount = 0;
	private bool isNowRecharge = false;

	public delegate void DoDownLoadRankListFinish ();

	// answer is null when the request failed.
	private delegate void OnAnswer (string answer);

	public bool GetIsBusy ()
	{
		return requestCount > 0;
	}

	public bool GetIsNowRecharge ()
	{
		return isNowRecharge;
	}

	/// <summary>
	/// The server answers with the player's id, the GM flag and its saved copy of the player, if any.
	/// </summary>
	public void Login (string url)
	{
		Send (url, "login", PlayerIdJson (), OnLoginAnswer);
	}

	private void OnLoginAnswer (string answer)
	{
		if (answer == null) {
			LoadingController.Instance.OnDownloadBackdata (false);
			return;
		}
		SavePlayerId (answer);
		PlayerSession.getInstance ().isGM = JSONUtil.JSONToIntByKey (answer, "isGM") == 1;
		string playerInfo = JSONUtil.JSONToStringByKey (answer, "playerInfo");
		if (playerInfo == null) {
			LoadingController.Instance.OnPlayerLogin ();
		} else {
			PlayerSession.getInstance ().NetWorkData = playerInfo;
			LoadingController.Instance.OnDownloadBackdata (true);
		}
	}

	/// <summary>
	/// Uploads the player's whole record (PlayerSession.GetUpLoadingPlayInfo) as the body.
	/// </summary>
	public void Logout (string url)
	{
		Send (url, "logout", PlayerSession.getInstance ().GetUpLoadingPlayInfo (), SavePlayerId);
	}

	public void ResetGM (string url)
	{
		Send (url, "resetgm", PlayerIdJson (), null);
	}

	public void UpdateNickName (string url, string name)
	{
		Dictionary<string, object> body = new Dictionary<string, object> ();
		body.Add ("playerId", PlayerSession.getInstance ().PlayerInfo.PlayerId);
		body.Add ("nickName", name);
		Send (url, "nickname", JsonSerializer.Serialize (body), null);
	}

	public void UpLoadRechargeInfo (string url, int id, string time, int isSuccess)
	{
		isNowRecharge = true;
		Dictionary<string, object> body = new Dictionary<string, object> ();
		body.Add ("playerId", PlayerSession.getInstance ().PlayerInfo.PlayerId);
		body.Add ("rechargeId", id);
		body.Add ("rechargeTime", time);
		body.Add ("isSuccess", isSuccess);
		Send (url, "recharge", JsonSerializer.Serialize (body), OnRechargeAnswer);
	}

	private void OnRechargeAnswer (string answer)
	{
		isNowRecharge = false;
	}

	public void DownLoadRankingList (string url, DoDownLoadRankListFinish finish)
	{
		Send (url, "rank", PlayerIdJson (), delegate(string answer) {
			if (answer != null) {
				OnRankAnswer (answer, JSONUtil.JSONToRankList (answer), finish);
			}
		});
	}

	public void DownLoadRedBagList (string url, DoDownLoadRankListFinish finish)
	{
		Send (url, "redbag", PlayerIdJson (), delegate(string answer) {
			if (answer != null) {
				OnRankAnswer (answer, JSONUtil.JSONToRankBagList (answer), finish);
			}
		});
	}

	private void OnRankAnswer (string answer, List<RankListModel> list, DoDownLoadRankListFinish finish)
	{
		PlayerSession.getInstance ().MyRankList = JSONUtil.JSONToIntByKey (answer, "myRankNumber");
		PlayerSession.getInstance ().SaveTotalUserCount (JSONUtil.JSONToIntByKey (answer, "allPlayerCount"));
		PlayerSession.getInstance ().SetTop20 (list);
		finish ();
	}

	// The server gives a new player an id on login (or on a first upload); it is kept from then on.
	private void SavePlayerId (string answer)
	{
		if (answer == null) {
			return;
		}
		int id = JSONUtil.JSONToIntByKey (answer, "playerId");
		if (id > 0 && id != PlayerSession.getInstance ().PlayerInfo.PlayerId) {
			PlayerSession.getInstance ().SavePlayerId (id);
		}
	}

	private string PlayerIdJson ()
	{
		return "{\"playerId\":" + PlayerSession.getInstance ().PlayerInfo.PlayerId + "}";
	}

	private void Send (string url, string path, string body, OnAnswer onAnswer)
	{
		requestCount++;
		string address = url.TrimEnd ('/') + "/" + path;
		Task<string> task = Task.Run (() => Post (address, body));
		LoadingController.Instance.StartCoroutine (WaitAnswer (task, onAnswer));
	}

	private static string Post (string address, string body)
	{
		HttpResponseMessage response = client.PostAsync (address, new StringContent (body, Encoding.UTF8, "application/json")).Result;
		response.EnsureSuccessStatusCode ();
		return response.Content.ReadAsStringAsync ().Result;
	}

	private IEnumerator WaitAnswer (Task<string> task, OnAnswer onAnswer)
	{
		while (!task.IsCompleted) {
			yield return null;
		}
		requestCount--;
		string answer = null;
		if (task.IsFaulted) {
			Debug.LogWarning ("server request failed: " + task.Exception.GetBaseException ().Message);
		} else {
			answer = task.Result;
		}
		if (onAnswer != null) {
			onAnswer (answer);
		}
	}
}
