// The game against the server stand-in on a free loopback port: logins, run uploads on logout, the rank and
// red-bag lists as the panel shows them, renames, and the offline and failed-request paths. Each install is
// its own PlayerPrefs folder; HTTP answers take real time, so waits go through the start's Program.Wait.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class ServerTests : GameTest
{
	private readonly string otherFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
	private readonly StringWriter errors = new StringWriter();
	private readonly TextWriter oldError = Console.Error;

	public ServerTests()
	{
		int port = FreePort();
		GameServer.Start(port);
		NetworkUtil.HTTP_SERVER_URL = "http://127.0.0.1:" + port + "/";
		Console.SetError(errors);
	}

	public override void Dispose()
	{
		Console.SetError(oldError);
		GameServer.Stop();
		base.Dispose();
		if (Directory.Exists(otherFolder))
		{
			Directory.Delete(otherFolder, true);
		}
	}

	private static int FreePort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	/// <summary>A launch of the game on that install, up to the Menu with no request out.</summary>
	private void Launch(string folder, Action before = null)
	{
		Restart();
		PlayerPrefs.Folder = folder;
		if (before != null)
		{
			before();
		}
		Application.LoadLevel(SceneTable.StartupScene);
		Program.Wait(8);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	/// <summary>The end of a run: the best score and name saved, then the session reset that uploads on logout.</summary>
	private static void EndRun(string name, int score)
	{
		PlayerSession.getInstance().nickName = name;
		PlayerSession.getInstance().SaveNickName();
		PlayerSession.getInstance().SavePlayerMaxCountAndTotalCount(score);
		PlayerSession.getInstance().ResetSessionData();
		Program.Wait(0);
	}

	private static RankListPanel OpenRankList(string tab)
	{
		UICamera.Click(Program.FindActive("n115_rankButton"));
		Program.Wait(0.1f);
		if (tab != null)
		{
			UICamera.Click(Program.FindActive(tab));
		}
		Program.Wait(1);
		return Program.FindActive(tab == null ? "rankListPanel" : "redBagListPanel").GetComponent<RankListPanel>();
	}

	/// <summary>The panel's rows as "rank name score" (ranks 1-3 are medals: 1, 2, 3 from their sprites).</summary>
	private static string Rows(RankListPanel panel)
	{
		List<string> rows = new List<string>();
		foreach (Transform t in panel.panelParent)
		{
			OneRankList row = t.GetComponent<OneRankList>();
			string rank = row.iconLabel.gameObject.activeSelf ? row.iconLabel.text
				: row.iconSprite.spriteName == "GoldCard_150" ? "1" : row.iconSprite.spriteName == "SliverCard_150" ? "2" : "3";
			rows.Add(rank + " " + row.nickNameLabel.text + " " + row.scoreLabel.text);
		}
		return string.Join(", ", rows);
	}

	/// <summary>The rename pop, opened from the player info as a player taps it.</summary>
	private static UserLoginPanel RenamePanel()
	{
		UICamera.Click(Program.FindActive("n115_playerInfoButton"));
		UICamera.Click(Program.FindActive("alertNameButton"));
		Program.Wait(0.1f);
		return Program.FindActive("alertNamePop").GetComponent<UserLoginPanel>();
	}

	[Fact]
	public void TwoPlayersRunsShowInTheRankListInScoreOrderWithRankAndGap()
	{
		Launch(prefsFolder);
		EndRun("Ann", 300);
		Launch(otherFolder);
		EndRun("Bob", 900);

		Launch(prefsFolder);
		RankListPanel panel = OpenRankList(null);
		Assert.Equal("1 Bob 900, 2 Ann 300", Rows(panel));
		Assert.Equal("2", panel.myRankListLabel.text);
		Assert.Equal("600", panel.distanceBecomeNumberOneLabel.text);
		Assert.Equal("300", panel.maxScoreLabel.text);
		Assert.Equal("", errors.ToString());
	}

	[Fact]
	public void ARenameThroughTheRenamePanelReachesTheServerAndTheNextRankList()
	{
		Launch(prefsFolder);
		EndRun("Ann", 300);
		UserLoginPanel rename = RenamePanel();
		rename.userNameLabel.text = "Zed";
		UICamera.Click(rename.sureButton.gameObject);
		Program.Wait(0.1f);

		// The nick name request alone (no upload after it) reaches the server too.
		Launch(otherFolder);
		EndRun("Bob", 100);
		LoadingController.Instance.UpdateNickName("Yan");
		Program.Wait(0.1f);

		Launch(prefsFolder);
		Assert.Equal("1 Zed 300, 2 Yan 100", Rows(OpenRankList(null)));
		Assert.Equal("", errors.ToString());
	}

	[Fact]
	public void ANameWithQuotesIsUploadedAndRankedAsTyped()
	{
		Launch(prefsFolder);
		EndRun("Al \"Ace\"", 300);
		Launch(prefsFolder);
		Assert.Equal("1 Al \"Ace\" 300", Rows(OpenRankList(null)));
	}

	[Fact]
	public void ATypedNameTooLongIsRefusedByTheRenamePanel()
	{
		Launch(prefsFolder);
		string name = PlayerSession.getInstance().PlayerInfo.PlayerName;
		RenamePanel();
		Program.Run("type userNameLabel AVeryLongNameIndeed");
		Program.Run("tap sureButton");
		Assert.Equal(ConfigContext.GetInstance().GetAlertTextById(12032).getText(), UnityEngine.Object.FindObjectOfType<AlertComponent>().label.text);
		Assert.Equal(name, PlayerSession.getInstance().PlayerInfo.PlayerName);
	}

	[Fact]
	public void WithTheServerDownTheGameStartsOfflineAndTheRankListWaitsWithoutThrowing()
	{
		NetworkUtil.HTTP_SERVER_URL = "http://127.0.0.1:" + FreePort() + "/";
		Launch(prefsFolder);
		Assert.Equal(0, PlayerSession.getInstance().PlayerInfo.PlayerId);
		RankListPanel panel = OpenRankList(null);
		Program.Wait(2);
		Assert.Equal(0, panel.panelParent.childCount);
		Assert.True(string.IsNullOrEmpty(panel.myRankListLabel.text));
		Assert.False(LoadingController.Instance.loginProxy.GetIsBusy());
		Assert.Equal("", errors.ToString());
	}

	[Fact]
	public void AReturningPlayerOnAFreshInstallGetsItsSavedCopyBackAtLogin()
	{
		// The new install knows the player's id (saved as LoginProxy saves it) but is on its first game: SyncData.
		Launch(prefsFolder);
		EndRun("Ann", 300);
		int id = PlayerSession.getInstance().PlayerInfo.PlayerId;
		Assert.True(id > 0);

		Launch(otherFolder, () => PlayerSession.getInstance().SavePlayerId(id));
		Assert.Equal("Ann", PlayerSession.getInstance().PlayerInfo.PlayerName);
		Assert.Equal(300, PlayerSession.getInstance().PlayerInfo.MaxCount);
		Assert.Equal(id, PlayerSession.getInstance().PlayerInfo.PlayerId);
		Assert.Equal(0, PlayerSession.getInstance().PlayerInfo.IsFirstGame);
		Assert.Equal("", errors.ToString());
	}

	[Fact]
	public void TheRedBagListIsOrderedByRedBagsNotScore()
	{
		Launch(prefsFolder);
		PlayerSession.getInstance().SaveCollectionProgress(5);
		EndRun("Ann", 900);
		Launch(otherFolder);
		PlayerSession.getInstance().SaveCollectionProgress(12);
		EndRun("Bob", 100);

		Launch(prefsFolder);
		RankListPanel panel = OpenRankList("redBagListPanelButton");
		Assert.Equal("1 Bob 12, 2 Ann 5", Rows(panel));
		Assert.Equal("2", panel.myRankListLabel.text);
		Assert.Equal("7个", panel.distanceBecomeNumberOneLabel.text);
		Assert.Equal("5", panel.maxScoreLabel.text);
	}

	/// <summary>A run from the menu (a name set first), the hero kept alive until he has picked up more red bags than
	/// that; home from the pause pop, which uploads. The red bags he picked up.</summary>
	private static int RunForRedBags(string name, int than)
	{
		PlayerSession.getInstance().nickName = name;
		PlayerSession.getInstance().SaveNickName();
		PlayerSession.getInstance().SaveFirstPlayGame();
		foreach (string button in new[] { "selectHeroNext", "selectHeroNext", "StartGameHandlerMenu" })
		{
			Program.Run("tap " + button);
		}
		Program.Wait(8);
		PlayerSession.getInstance().heroController.heroHP = 1000;
		for (int s = 0; s < 150 && PlayerSession.getInstance().GetRedBagCount() <= than; s++)
		{
			Engine.RunSeconds(1);
		}
		int redBags = PlayerSession.getInstance().GetRedBagCount();
		Program.Run("tap pauseButton");
		Program.Run("tap homeButton");
		Program.Wait(3);
		return redBags;
	}

	[Fact]
	public void RedBagsPickedUpInRunsOnTwoInstallsShowInTheRedBagListInOrder()
	{
		Launch(prefsFolder);
		int ann = RunForRedBags("Ann", 0);
		Launch(otherFolder);
		int bob = RunForRedBags("Bob", ann);

		Launch(prefsFolder);
		Assert.Equal("1 Bob " + bob + ", 2 Ann " + ann, Rows(OpenRankList("redBagListPanelButton")));
		Assert.Equal("", errors.ToString());
	}

	[Fact]
	public void APlayerNotYetRankedSeesTheListWithTheWholeTopScoreAsGap()
	{
		Launch(prefsFolder);
		RankListPanel empty = OpenRankList(null);
		Assert.Equal("", Rows(empty));
		Assert.Equal("未上榜", empty.myRankListLabel.text);
		Assert.Equal("0", empty.distanceBecomeNumberOneLabel.text);
		EndRun("Ann", 300);
		Launch(otherFolder);
		RankListPanel panel = OpenRankList(null);
		Assert.Equal("1 Ann 300", Rows(panel));
		Assert.Equal("未上榜", panel.myRankListLabel.text);
		Assert.Equal("300", panel.distanceBecomeNumberOneLabel.text);
	}

	[Fact]
	public void AFailedLoginRequestStillStartsTheGame()
	{
		// The port answers (the online path is taken), but every request gets an error status: OnDownloadBackdata(false).
		NetworkUtil.HTTP_SERVER_URL += "missing/";
		Launch(prefsFolder);
		Assert.Equal(0, PlayerSession.getInstance().PlayerInfo.PlayerId);
		Assert.Equal(4000, PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount());
		Assert.Equal(0, PlayerSession.getInstance().PlayerInfo.IsFirstInitGame);
	}

	[Fact]
	public void ACopyFirstUploadedBeforeThePlayerHadAnIdIsRestoredUnderItsIdAndRankedOnce()
	{
		// An offline start, then the run's upload once the server is back: the server gives the id on that upload.
		string url = NetworkUtil.HTTP_SERVER_URL;
		NetworkUtil.HTTP_SERVER_URL = "http://127.0.0.1:" + FreePort() + "/";
		Launch(prefsFolder);
		NetworkUtil.HTTP_SERVER_URL = url;
		EndRun("Ann", 300);
		int id = PlayerSession.getInstance().PlayerInfo.PlayerId;

		Launch(otherFolder, () => PlayerSession.getInstance().SavePlayerId(id));
		Assert.Equal(300, PlayerSession.getInstance().PlayerInfo.MaxCount);
		EndRun("Ann", 500);
		Assert.Equal("1 Ann 500", Rows(OpenRankList(null)));
	}
}
