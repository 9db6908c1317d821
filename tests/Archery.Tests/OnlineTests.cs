using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

[CollectionDefinition("online", DisableParallelization = true)]
public class OnlineCollection
{
}

// Online play against the game server stand-in, started in-process on loopback for each test; each
// client runs in its own domain and thread, its frames in step with the clock the server keeps.
[Collection("online")]
public class OnlineTests
{
	static void Online(GameServer server, Action meanwhile, params Action[] clients)
	{
		Exception failed = null;
		Thread[] threads = Array.ConvertAll(clients, body => new Thread(() =>
		{
			try { Game.Run(body); }
			catch (Exception e) { failed = failed ?? e; }
		}));
		server.Start();
		try
		{
			foreach (Thread t in threads) t.Start();
			if (meanwhile != null)
				meanwhile();
			foreach (Thread t in threads) t.Join();
		}
		finally
		{
			server.Stop();
		}
		if (failed != null)
			ExceptionDispatchInfo.Capture(failed).Throw();
	}

	// Frames until done holds (false when the time is up); speed > 1 runs the game that much faster
	// than the clock.
	static bool Until(Func<bool> done, float seconds, float speed = 1)
	{
		var watch = System.Diagnostics.Stopwatch.StartNew();
		for (int i = 1; i <= seconds * 30; i++)
		{
			UnityPlayer.Frame();
			if (done())
				return true;
			Thread.Sleep(Math.Max(0, (int)(i * 100 / 3 / speed) - (int)watch.ElapsedMilliseconds));
		}
		return false;
	}

	// In a client's domain: starts the game, runs the script and quits, as the player does, which
	// ends the client's network threads.
	static void Client(Action script)
	{
		Game.Start();
		try
		{
			script();
		}
		finally
		{
			Application.Quit();
			UnityPlayer.Frame();
		}
	}

	static bool LoggedIn()
	{
		return ItemManager.Instance().GetUniqueId() != null;
	}

	// The online arenas, opened as the menu's VS button does (this build hides that button).
	static void ToArenas()
	{
		Assert.True(Until(LoggedIn, 10));
		GameObject.Find("MenuScene").SendMessage("OnButtonClick", "1");
		Assert.True(Until(() => UnityPlayer.FindActive("VsOnlineStageManager/buttonPlay") != null, 3));
	}

	static void PlayArena()
	{
		Game.Click("VsOnlineStageManager/buttonPlay");
		Assert.True(Until(() => Application.loadedLevel == 3 && GameController.Instance() != null, 20));
	}

	// One arrow on my turn, a while after it starts (so the other player's screen has started the
	// round too): press, draw and release, off by dx pixels.
	static void Shoot(float dx, float speed)
	{
		GameController game = GameController.Instance();
		Until(() => false, 2, speed);
		UnityPlayer.Press(240, 400);
		UnityPlayer.Frame();
		UnityPlayer.Drag(240 + dx, 400);
		Assert.True(Until(() => game.arrowState == GameState.Touching, 5, speed));
		UnityPlayer.Release(240 + dx, 400);
		UnityPlayer.Frame();
	}

	// Shoots my turns until the game over panel shows.
	static void PlayOut(float dx, float speed)
	{
		Assert.True(Until(() =>
		{
			GameController game = GameController.Instance();
			if (GameVar.gameResult == -1 && game.IsMyTurn() && game.arrowState == GameState.Idle)
				Shoot(dx, speed);
			return UnityPlayer.FindActive("panelVSOnlineGameOver/result") != null;
		}, 150, speed));
	}

	static int TotalScore(int player)
	{
		int total = 0;
		for (int i = 0; i < 5; i++)
			total += Math.Max(0, GameVar.scoreArray[player, i]);
		return total;
	}

	[Fact]
	public void LoginSetsPlayerAndComesBackAfterServerRestart()
	{
		GameServer server = new GameServer();
		Online(server, () =>
		{
			// Stopped 2 s after the player's login, by then in its checks or waiting for the drop.
			for (int i = 0; i < 300 && server.Players == 0; i++)
				Thread.Sleep(100);
			Thread.Sleep(2000);
			server.Stop();
			Thread.Sleep(2000);
			server.Start();
		}, () => Client(() =>
		{
			Assert.True(Until(LoggedIn, 10));
			string name = ItemManager.Instance().GetName(0);
			Assert.StartsWith("Archer", name);
			Assert.Equal(PlayerPrefs.GetString("doodleid"), ItemManager.Instance().GetUniqueId());
			Assert.Equal(100, ItemManager.Instance().GetEntryFee(1));
			Assert.Equal(60, ItemManager.Instance().GetMap(5).Distance);
			Assert.True(Until(() => ItemManager.Instance().GetRank(0) > 0, 5));
			ItemManager.Instance().SetUserName("renamed here only");
			Assert.True(Until(() => !NetConnect.Instance().GetStatus(), 10));
			Assert.True(Until(() => ItemManager.Instance().GetName(0) == name, 20));
			// Heartbeats answered keep the link: no reconnect and login again for 100 s.
			ItemManager.Instance().SetUserName("renamed here only");
			Assert.False(Until(() => ItemManager.Instance().GetName(0) == name, 100, 10));
		}));
	}

	class Received : TcpCallBack
	{
		public readonly System.Collections.Generic.List<string> messages = new System.Collections.Generic.List<string>();
		public void onMessageReceived(int api, byte[] msg) { messages.Add(api + ":" + string.Join(",", msg)); }
		public void onConnectionLost() { }
	}

	static byte[] Frame(int length, int api, params byte[] body)
	{
		byte[] frame = new byte[8 + body.Length];
		Utils.getBytes(length, true).CopyTo(frame, 0);
		Utils.getBytes(api, true).CopyTo(frame, 4);
		body.CopyTo(frame, 8);
		return frame;
	}

	// A frame of an unknown api is read whole and dropped; a peer that closes in the middle of a
	// body ends the receiver.
	[Fact]
	public void ReceiverSkipsUnknownFramesWholeAndEndsWhenThePeerCloses()
	{
		Game.Run(() =>
		{
			SceneTable.Setup(System.IO.Path.GetTempFileName());
			var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			listener.Start();
			var socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
			socket.Connect(listener.LocalEndpoint);
			var peer = listener.AcceptSocket();
			var received = new Received();
			var receiver = new Thread(new TcpThreadReceiving(socket, received).run);
			receiver.Start();
			peer.Send(Frame(7, 10000, 1, 2, 3));
			peer.Send(Frame(5, 118, 4));
			peer.Send(Frame(12, 117, 5, 6));
			Thread.Sleep(500);
			peer.Close();
			listener.Stop();
			Assert.True(receiver.Join(5000));
			Assert.Equal(new[] { "118:4" }, received.messages);
		});
	}

	[Fact]
	public void WithoutServerThePlayerStaysOfflineAndNothingThrows()
	{
		Game.Run(() =>
		{
			var log = new System.IO.StringWriter();
			Console.SetOut(log);
			Game.Start();
			UnityPlayer.Run(3);
			Assert.False(NetConnect.Instance().GetStatus());
			GameObject.Find("MenuScene").SendMessage("OnButtonClick", "1");
			UnityPlayer.Run(1);
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal("connecting to the server, please wait...", Game.Text("dialogWarning/panel/bar/TextScore"));
			Game.Click("buttonPlay");
			UnityPlayer.Run(1);
			Assert.Equal(2, Application.loadedLevel);
			Application.Quit();
			UnityPlayer.Frame();
			Assert.DoesNotContain("Exception", log.ToString());
		});
	}

	[Fact]
	public void ArenaChecksFeeAndRangeAndMatchesARobotAfterACancel()
	{
		Online(new GameServer(), null, () => Client(() =>
		{
			ToArenas();
			Game.Click("VsOnlineStageManager/buttonPlay");
			Assert.Equal("Coins Shortage", Game.Text("LevelScene/dialogWarningContent"));
			Game.Click("dialogWarning/panel/BtClose");
			GameVar.SaveCoins(1000);
			Game.Click("VsOnlineStageManager/buttonRight");
			Game.Click("VsOnlineStageManager/buttonPlay");
			Assert.Equal("Your bow's range is too low for this stage, do you want to purchase a better one?", Game.Text("LevelScene/dialogWarningContent"));
			Game.Click("dialogWarning/panel/BtClose");
			Game.Click("VsOnlineStageManager/buttonLeft");
			Game.Click("VsOnlineStageManager/buttonPlay");
			Assert.NotNull(UnityPlayer.FindActive("stageMatching/textCountingDown"));
			UnityPlayer.KeyUp(KeyCode.Escape);
			Assert.False(Until(() => UnityPlayer.FindActive("stageMatching") != null || GameVar.GetUserCoins() != 1000, 5));
			PlayArena();
			Assert.Equal(900, GameVar.GetUserCoins());
			Assert.True(ItemManager.Instance().GetPlayer(1).is_robot);
			Assert.True(Until(() => Game.Text("uiUpperVSOnline/playerOppo/name") == ItemManager.Instance().GetName(1), 1));
		}));
	}

	[Fact]
	public void TurnsAlternateAndTheRobotsArrowReplaysWithTheServersScore()
	{
		Online(new GameServer(), null, () => Client(() =>
		{
			GameVar.SaveCoins(100);
			ToArenas();
			PlayArena();
			UITexture banner = UnityPlayer.FindActive("panelVSTurnOnline").GetComponent<UITexture>();
			Assert.Equal("turnTexture0", banner.mainTexture.name);
			Shoot(0, 1);
			Assert.True(Until(() => GameVar.scoreArray[0, 0] != -1, 5));
			Assert.True(Until(() => !GameVar.isMyTurn && GameVar.roundIndex == 1, 10));
			Assert.Equal("turnTexture1", banner.mainTexture.name);
			Assert.True(Until(() => GameVar.scoreArray[1, 0] != -1, 15));
			Assert.True(Until(() => Game.Text("PlayerAiming/shoot_result") == "" + GameVar.scoreArray[1, 0], 5));
			Assert.True(Until(() => GameVar.isMyTurn && GameVar.roundIndex == 2, 10));
			Assert.Equal("" + GameVar.scoreArray[0, 0], Game.Text("panelScoreBoard/boardMe/score0"));
			Assert.Equal("" + GameVar.scoreArray[1, 0], Game.Text("panelScoreBoard/boardOppo/score0"));
			Assert.Equal("", Game.Text("panelScoreBoard/boardMe/score1"));
		}));
	}

	// Two players: the winner asks for a rematch, the loser takes back its fee with the free video
	// and accepts, and leaving the new game mid-way hands the other player the win.
	[Fact]
	public void GameEndPaysTheWinnerThenRematchAndLeavingLoses()
	{
		Online(new GameServer { RobotAfter = 60 }, null, () => Client(() =>
		{
			GameVar.SaveCoins(1000);
			ToArenas();
			PlayArena();
			PlayOut(0, 3);
			Assert.True(TotalScore(0) > TotalScore(1));
			Assert.Equal(1, GameVar.gameResult);
			Assert.Equal("+180*   EXP +30", Game.Text("panelVSOnlineGameOver/lose"));
			Assert.Equal(1080, GameVar.GetUserCoins());
			Assert.True(Until(() => UnityPlayer.FindActive("panelVSOnlineGameOver/btRematch") != null, 5, 3));
			Game.Click("panelVSOnlineGameOver/btRematch");
			Assert.True(Until(() => GameVar.gameResult == -1 && GameVar.roundIndex == 0, 20, 3));
			Assert.Equal(1080, GameVar.GetUserCoins());
			UnityPlayer.KeyUp(KeyCode.Escape);
			UnityPlayer.Frame();
			Game.Click("GameController/dialogWarning/panel/BtOK");
			Assert.True(Until(() => Application.loadedLevel == 2, 5, 3));
		}), () => Client(() =>
		{
			GameVar.SaveCoins(1000);
			ToArenas();
			PlayArena();
			PlayOut(60, 3);
			Assert.Equal(2, GameVar.gameResult);
			Assert.Equal("+0*   EXP +10", Game.Text("panelVSOnlineGameOver/lose"));
			Assert.Equal(900, GameVar.GetUserCoins());
			Game.Click("panelVSOnlineGameOver/btFreeVideo");
			Assert.True(Until(() => GameVar.GetUserCoins() == 1000, 2, 3));
			Assert.True(Until(() => UnityPlayer.FindActive("panelVSOnlineRematch/panel/BtOK") != null, 20, 3));
			Game.Click("panelVSOnlineRematch/panel/BtOK");
			Assert.True(Until(() => GameVar.gameResult == 1 && UnityPlayer.FindActive("panelVSOnlineGameOver/result") != null, 20, 3));
			Assert.Equal(1180, GameVar.GetUserCoins());
		}));
	}

	[Fact]
	public void ChatReachesTheOpponentsBubble()
	{
		Online(new GameServer { RobotAfter = 60 }, null, () => Client(() =>
		{
			GameVar.SaveCoins(100);
			ToArenas();
			PlayArena();
			Game.Click("GameController/buttonChat");
			Assert.Contains("ShowOriginalDialog(501)", AndroidDevice.Calls);
			GameObject.Find("Platform").SendMessage("TextMessage", "hello");
			Assert.Equal("hello", Game.Text("PlayerAiming/textChat0"));
			// Said again every 2 s until the other player, whose game scene may come later, answers.
			Assert.True(Until(() =>
			{
				if (Time.frameCount % 60 == 0)
					GameObject.Find("Platform").SendMessage("TextMessage", "hello");
				return Game.Text("PlayerAiming/textChat1") == "hi";
			}, 15));
		}), () => Client(() =>
		{
			GameVar.SaveCoins(100);
			ToArenas();
			PlayArena();
			Assert.True(Until(() => Game.Text("PlayerAiming/textChat1") == "hello", 15));
			GameObject.Find("Platform").SendMessage("TextMessage", "hi");
			// Still in the game while the send thread passes the answer on: quitting closes the socket.
			Until(() => false, 3);
		}));
	}

	// The head and the name are kept by the server: the next match's own player brings them back.
	[Fact]
	public void ProfileChangesHeadAndNameOnTheServer()
	{
		Online(new GameServer(), null, () => Client(() =>
		{
			ToArenas();
			Game.Click("VsOnlineStageManager/buttonHead");
			Game.Click("DialogProfile/playerHead");
			Game.Click("DialogProfile/buttonConfirm");
			Assert.True(Until(() => UnityPlayer.FindActive("buttonHead/head").GetComponent<UISprite>().spriteName == "head1", 1));
			Game.Click("DialogProfile/buttonEdit");
			Assert.Contains("ShowOriginalDialog(502)", AndroidDevice.Calls);
			GameObject.Find("Platform").SendMessage("TextUserName", "Robin");
			Assert.NotEqual("Robin", ItemManager.Instance().GetName(0));
			Assert.True(Until(() => Game.Text("DialogProfile/playerName") == "Robin", 5));
			Game.Click("DialogProfile/buttonClose");
			GameVar.SaveCoins(100);
			PlayArena();
			Assert.True(Until(() => Game.Text("uiUpperVSOnline/playerMine/name") == "Robin", 1));
			Assert.Equal("head1", UnityPlayer.FindActive("uiUpperVSOnline/playerMine/player/head").GetComponent<UISprite>().spriteName);
		}));
	}

	[Fact]
	public void AchievementsShowProgressAndCollectTheRewardWithTheRank()
	{
		Online(new GameServer(), null, () => Client(() =>
		{
			ToArenas();
			GameVar.SetScenePlayCount(0);
			// The profile reads the rank when it opens; the server's answer comes after the login.
			Assert.True(Until(() => ItemManager.Instance().GetRank(0) > 0, 5));
			Game.Click("VsOnlineStageManager/buttonHead");
			Assert.Equal("Rank: " + ItemManager.Instance().GetRank(0), Game.Text("DialogProfile/playerRank"));
			Game.Click("DialogProfile/buttonAchievement");
			Assert.True(Until(() => UnityPlayer.FindActive("DialogAchievements/grid/itemPrefab/coin") != null, 1));
			Assert.Equal("1/1", Game.Text("DialogAchievements/grid/itemPrefab/coin"));
			Assert.Contains("DialogAchievements/grid/itemPrefab/coin \"1/5\"", Game.Screen());
			Assert.Contains("DialogAchievements/grid/itemPrefab/coin \"1/2\"", Game.Screen());
			int coins = GameVar.GetUserCoins();
			Game.Click("DialogAchievements/grid/itemPrefab/Sprite");
			Assert.True(Until(() => GameVar.GetUserCoins() == coins + 100, 5));
			Assert.Equal("1/10", Game.Text("DialogAchievements/grid/itemPrefab/coin"));
		}));
	}
}
