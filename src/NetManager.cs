/*
 * Runs the client side of the online match protocol as a Unity singleton that persists across
 * scene loads. A background ConnectThread retries the connection and reports back only through
 * PushEvent. Update drains those events, together with incoming server messages, on the main
 * thread, so connectFailed, socketCallBack and the other handlers run there. Update also sends a
 * heartbeat every 30 seconds while connected with a known unique id, and reconnects when no
 * heartbeat reply arrives for over 45 seconds. Each request method serializes a protobuf request,
 * sends it under an ACODE value and returns silently when not connected; replies come back as
 * RESPONSE codes and socketCallBack writes them into GameVar, ItemManager and the controllers.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using SocketCode;
using zenradex;
using System.Threading;
using Google.ProtocolBuffers;

public class NetManager : MonoBehaviour,SocketCallBack
{
	
	/// <summary>
	/// Set by the first Awake and cleared by Dispose, so Instance() returns null before Awake and
	/// after quit; ConnectThread and the socket receiver both call Instance() from worker threads.
	/// </summary>
	private static NetManager _instance;
	private const float HEART_BEAT_TIME_GAP = 30;
	/// <summary>
	/// Seconds since the last heartbeat reply, counted only while is_heart_beating is true; each
	/// RESPONSE_HEARTBEAT seen in Update resets it to 0.
	/// </summary>
	private float time_heart_beat_response_last;
	/// <summary>
	/// Set after the first heartbeat is sent and cleared only when the reply timeout fires, so the
	/// timeout counter keeps running between heartbeats.
	/// </summary>
	private bool is_heart_beating;
	
	/// <summary>
	/// Countdown in seconds to the next heartbeat; it only decreases while connected with a unique
	/// id, so the first heartbeat goes out a full gap after both hold.
	/// </summary>
	private float time_heart_beat = HEART_BEAT_TIME_GAP;
	/// <summary>
	/// Event ids posted from any thread and handled in Update; Update stops draining when Dequeue
	/// yields 0, so 0 can't serve as an event id.
	/// </summary>
	private ConCurrentQueue<int> pending_event = new ConCurrentQueue<int>();
	/// <summary>
	/// Posted by ConnectThread; they share the queue with the scene and rank events below, so every
	/// id put in this queue must be distinct.
	/// </summary>
	private const int EVENT_CONNECT_SUCCESS = 10001;
	private const int EVENT_CONNECT_FAILED = 10002;
	private const int EVENT_CONNECT_OVER = 10003;

	private const int EVENT_CONNECT_AND_LOGIN = 1;
	private const int EVENT_SELECT_LEVEL_SCENE_BACK = 18;
	private const int EVENT_GAME_SCENE_GET_RANK_FOR_OPPO = 18000;
	private const int EVENT_KICK_OFF = 4000;

	/// <summary>
	/// Written to Platform.event_id to report the connection state.
	/// </summary>
	private const int CONNECTION_START = 6001;
	private const int CONNECTION_SUCCESS = 6002;
	private const int CONNECTION_FAILED = 6003;
	private const int DIALOG_CONNECT = 1;

	private const int TOAST_OPPO_LEFT = 101;
	private const int TOAST_MATCH_CANCELED = 102;
	private const int TOAST_WAITING_OPPO = 103;
	private const int TOAST_CHANGE_USER_NAME_SUCCESS = 105;
	private const int TOAST_CHANGE_USER_NAME_FAILED = 106;
	private const int TOAST_CONNECT_SUCCESS = 109;
	private const int TOAST_OPPO_REFUSED = 111;

	/// <summary>
	/// A CCStatus.Status of 0 marks a failed request; most reply handlers in socketCallBack stop on
	/// it.
	/// </summary>
	private const int STATUS_NG = 0;
	private const int ROOM_LEAVE_WIN = 1;
	private const int ROOM_MATCH_ABORT = 3;
	private const int GAME_RESULT_WIN = 1;
	/// <summary>
	/// Build indices compared with Application.loadedLevel by the match and rematch handlers.
	/// </summary>
	private const int LEVEL_SCENE = 2;
	private const int GAME_SCENE = 3;
	private const int ITEM_ID_CURRENT_OPPO = 1;
	/// <summary>
	/// Valid on-sale bow indices run from 0 to 6.
	/// </summary>
	private const int TOTAL_BOW_INDEX = 7;
	private const int BOW_ON_SHOW_LIMIT_NUMBER = 1;

	/// <summary>
	/// Request codes passed to NetConnect.call; replies arrive under the RESPONSE codes below.
	/// </summary>
	private const int ACODE_CONNECT = 1;
	private const int ACODE_MATCH = 2;
	private const int ACODE_PVP = 3;
	private const int ACODE_LEAVE = 4;
	private const int ACODE_QUIT = 7;
	private const int ACODE_ACCEPT = 8;
	private const int ACODE_UPDATEPLAYER = 9;
	private const int ACODE_MATCH_DELETE = 11;
	private const int ACODE_ICON = 13;
	private const int ACODE_CHANGE_NAME = 15;
	private const int ACODE_CHAT = 17;
	private const int ACODE_RANK_FIND = 18;
	private const int ACODE_HEARTBEAT = 23;

	/// <summary>
	/// Reply codes dispatched in socketCallBack; the heartbeat reply is consumed in Update and
	/// never reaches it.
	/// </summary>
	private const int RESPONSE_CONNECT = 101;
	private const int RESPONSE_MATCH = 102;
	private const int RESPONSE_PVP = 103;
	private const int RESPONSE_LEAVE = 104;
	private const int RESPONSE_WIN = 105;
	private const int RESPONSE_TURN = 106;
	private const int RESPONSE_QUIT = 107;
	private const int RESPONSE_MATCH_DELETE = 108;
	private const int RESPONSE_UPDATEPLAYER = 109;
	private const int RESPONSE_SHOOT = 110;
	private const int RESPONSE_CHANGE_NAME = 115;
	private const int RESPONSE_ARROW_BUY = 116;
	private const int RESPONSE_CHAT = 117;
	private const int RESPONSE_RANK_FIND = 118;
	private const int RESPONSE_HEARTBEAT = 123;

	private ConnectThread connectclass = new ConnectThread();
	/// <summary>
	/// Records whether the current connect attempt was started with the dialog, so connectFailed
	/// and the login reply know whether to show a toast.
	/// </summary>
	private bool isShowConnectingDialog;
	/// <summary>
	/// Non-null while a connect attempt runs; only connectOver clears it, when EVENT_CONNECT_OVER
	/// is handled, and that is what keeps Connect from starting a second thread.
	/// </summary>
	private Thread connectThread;
	public static NetManager Instance()
	{
		return _instance;
	}
	
	public static void Dispose()
	{
		NetConnect.Dispose();
		_instance = null;
	}
	
	/// <summary>
	/// Keeps the first instance alive across scene loads and destroys any later copy before it can
	/// connect; the surviving instance starts a connect attempt without the dialog.
	/// </summary>
	void Awake()
	{
		if (_instance == null)
		{
			_instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
			return;
		}
		
		
		Connect(false);
	}

	/// <summary>
	/// Closes the NetConnect connection through the static Dispose before destroying this object.
	/// </summary>
	public void OnApplicationQuit()
	{
		Dispose();

		Destroy(gameObject);
		_instance = null;
	}

	/// <summary>
	/// Called from ConnectThread's worker thread as well as from the main thread; the event runs
	/// when Update next drains the queue.
	/// </summary>
	public void PushEvent(int eventId)
	{
		pending_event.Enqueue(eventId);
	}

	void Update()
	{
		float dt = RealTime.deltaTime;

		ResponseMessage response ;
		// Every received message is handled before the timers, so a heartbeat reply that arrived
		// this frame resets the timeout before it is checked.
		while ((response = NetConnect.Instance().On_Message()) != null)
		{
			if (response.api == ApiCode.API_KICKOFF_RESPONSE)
			{
				// A kick-off reply closes the connection and then only logs an event through
				// Platform.
				NetConnect.Instance().Close_Connection(true);
				//called when player's account has logined on another device
				kickOff();
			}
			else if (response.api == RESPONSE_HEARTBEAT)
			{
				time_heart_beat_response_last = 0;
			}
			else
			{
				socketCallBack(null,response);
			}
		}
		// With heartbeats every 30 seconds, more than 45 seconds without a reply means a reply was
		// missed; if the last reply came at second 0, the check trips just past second 45, when
		// the heartbeat sent at second 30 is also unanswered, and a silent reconnect starts.
		if (is_heart_beating)
		{
			time_heart_beat_response_last += dt;
			if (time_heart_beat_response_last > HEART_BEAT_TIME_GAP + 15)
			{
				time_heart_beat_response_last = 0;
				is_heart_beating = false;
				NetConnect.Instance().Close_Connection(true);
				Connect(false);
			}
		}
		// A send that throws is reported through connectFailed, but the countdown and
		// is_heart_beating are reset either way.
		if (NetConnect.Instance().GetStatus() && ItemManager.Instance().GetUniqueId() != null)
		{
			time_heart_beat = time_heart_beat - dt;
			if (time_heart_beat < 0)
			{
				try
				{
					heartBeatRequest(null);
				}
				catch (Exception e)
				{
					Debug.Log(e.Message);
					connectFailed();
				}
				time_heart_beat = HEART_BEAT_TIME_GAP;
				is_heart_beating = true;
			}
		}
		
		int eventId ;
		// Queued events run on the main thread; an event pushed by a reply handled earlier in this
		// Update, such as the rank request from the login reply, runs in the same frame.
		while ((eventId = pending_event.Dequeue()) != 0)
		{
			switch (eventId)
			{
			case EVENT_CONNECT_AND_LOGIN:
				_login(null);
				break;
			case EVENT_CONNECT_OVER:
				connectOver();
				break;
			case EVENT_CONNECT_FAILED:
				connectFailed();
				break;
			case EVENT_CONNECT_SUCCESS:
				connectSuccess();
				break;
			// Requests the local player's own rank; nothing is sent until a unique id exists.
			case EVENT_SELECT_LEVEL_SCENE_BACK:
			{
				string user_id = ItemManager.Instance().GetUniqueId();
				if (!Utils.isNull(user_id))
				{
					Rank(user_id);
				}
			}
				break;
			// Requests the rank of the opponent stored under ITEM_ID_CURRENT_OPPO.
			case EVENT_GAME_SCENE_GET_RANK_FOR_OPPO:
			{
				string oppo_user_id = ItemManager.Instance().GetUserId(ITEM_ID_CURRENT_OPPO);

				if (!Utils.isNull(oppo_user_id))
				{
					Rank(oppo_user_id);
				}
			}
				break;
			}
		}
	}

	public void kickOff()
	{
		Platform.FlurryLogEvent(EVENT_KICK_OFF);
	}
	
	/// <summary>
	/// Starts a background connect attempt unless one is already running; in that case only the
	/// dialog is shown, and the running attempt uses the new isShowDialog value for its toast.
	/// Platform.event_id becomes CONNECTION_START in both cases.
	/// </summary>
	public void Connect(bool isShowDialog)
	{
		isShowConnectingDialog = isShowDialog;
		if (isShowDialog)
		{
			Platform.checkNetwork = true;
		}
		
		Platform.event_id = CONNECTION_START;
		if (connectThread != null)
		{
			if (isShowDialog)
			{
				GameHelper.getInstance().showDialog(DIALOG_CONNECT);
			}
			return;
		}

		if (isShowDialog)
		{
			GameHelper.getInstance().showDialog(DIALOG_CONNECT);
		}

		connectThread = new Thread(new ThreadStart(connectclass.run));
		connectThread.Start();
	}

	/// <summary>
	/// EVENT_CONNECT_OVER arrives after every connect attempt, so the next Connect call can start a
	/// new thread.
	/// </summary>
	private void connectOver()
	{
		connectThread = null;
	}
	
	private void connectSuccess()
	{
		Platform.event_id = CONNECTION_SUCCESS;
	}

	/// <summary>
	/// Reports the failure state; the failure toast is raised only when the attempt was started
	/// with the dialog.
	/// </summary>
	private void connectFailed()
	{
		Platform.event_id = CONNECTION_FAILED;
		if (isShowConnectingDialog)
		{
			Platform.toast_id = Var.TOAST_ID_CONNECT_FAILED;
		}
	}


	/// <summary>
	/// Runs on a worker thread and reaches the main thread only through NetManager.PushEvent.
	/// </summary>
	class ConnectThread
	{
		/// <summary>
		/// Retries until NetConnect reports a live connection or Var.MAX_CONNECT_TIMES attempts
		/// have failed. It closes the old connection before each try and waits 200 ms longer after
		/// each failure: 200, 400 and 600 ms after failures 1, 2 and 3. When already connected, the
		/// loop is skipped and success is reported at once.
		/// </summary>
		public void run()
		{
			
			try
			{
				int count = 0;
				while (!NetConnect.Instance().GetStatus() && count < Var.MAX_CONNECT_TIMES)
				{
					try
					{
						NetConnect.Instance().Close_Connection(true);
					} 
					catch (Exception e)
					{
						Debug.Log(e.Message);
					}
					bool connected = NetConnect.Instance().Connect();
					if (connected)
					{
						break;
					}
					count++;
					try
					{
						Thread.Sleep(200 * count);
					} 
					catch (Exception e)
					{
						Debug.Log(e.Message);
					}
				}
				// count reaches the limit only when every attempt failed, because a successful
				// Connect breaks out before count is incremented.
				if (count >= Var.MAX_CONNECT_TIMES)
				{
					NetManager.Instance().PushEvent(EVENT_CONNECT_FAILED);
				}
				else
				{
					NetManager.Instance().PushEvent(EVENT_CONNECT_SUCCESS);
				}
				
			}
			catch (Exception)
			{
			}
			finally{
				// EVENT_CONNECT_OVER is posted even after an exception, so connectThread is
				// released; Instance() is null after Dispose, hence the guard.
				try{
					NetManager.Instance().PushEvent(EVENT_CONNECT_OVER);
				}catch (Exception e){
					Debug.Log(e.Message);
				}
			}
		}
	}
	
	/// <summary>
	/// Lists the reply codes this callback handles; RESPONSE_HEARTBEAT is left out, and Update
	/// consumes those replies itself.
	/// </summary>
	public bool accept(int response_apicode)
	{
		if (response_apicode == RESPONSE_CONNECT ||
		    response_apicode == RESPONSE_PVP ||
		    response_apicode == RESPONSE_SHOOT ||
		    response_apicode == RESPONSE_MATCH ||
		    response_apicode == RESPONSE_QUIT ||
		    response_apicode == RESPONSE_UPDATEPLAYER ||
		    response_apicode == RESPONSE_RANK_FIND ||
		    response_apicode == RESPONSE_TURN ||
		    response_apicode == RESPONSE_WIN ||
		    response_apicode == RESPONSE_LEAVE ||
		    response_apicode == RESPONSE_MATCH_DELETE ||
		    response_apicode == RESPONSE_CHAT ||
		    response_apicode == RESPONSE_ARROW_BUY ||
		    response_apicode == RESPONSE_CHANGE_NAME
		    )
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Decodes one reply on the main thread by api code and writes the result into game state. Most
	/// branches parse the matching protobuf message and stop when its status is STATUS_NG. The win
	/// reply has no status check, and the rematch-refused reply is acted on without parsing.
	/// </summary>
	public void socketCallBack (RequestMessage request,ResponseMessage response)
	{
		if (response.api == RESPONSE_PVP)
		{
			CCPVPResponse pvpresponse = CCPVPResponse.ParseFrom(response.content);

			CCStatus status = pvpresponse.Status;
			
			if (status.Status == STATUS_NG)
			{
				return;
			}

			int type = pvpresponse.Type;
			// A type of -1 leaves the stored PVP response untouched.
			if (type == -1)
			{
				return;
			}
			GameVar.SetPVPResponse(pvpresponse);
		}
		else if (response.api == RESPONSE_CHAT)
		{
			CCChatResponse chatResponse = CCChatResponse.ParseFrom(response.content);
			
			CCStatus status = chatResponse.Status;
			if (status.Status == STATUS_NG)
			{
				return;
			}
			if (chatResponse.HasMessage)
			{
				//chat
				if (PlayerAiming.Instance() != null)
				{
					PlayerAiming.Instance().ShowChatByText(chatResponse.Message, false);
				}
			}
		}
		else if (response.api == RESPONSE_SHOOT)
		{
			CCShootResponse shootResponse = CCShootResponse.ParseFrom(response.content);

			CCStatus status = shootResponse.Status;
			if (status.Status == STATUS_NG)
			{
				return;
			}
			GameVar.SetShootResponse(shootResponse);
		}
		else if (response.api == RESPONSE_TURN)
		{
			CCExchangeTurnResponse exchangeTurnResponse = CCExchangeTurnResponse.ParseFrom(response.content);

			CCStatus status = exchangeTurnResponse.Status;
			if (status.Status == STATUS_NG)
			{
				return;
			}
			
			// A pvpType of -1 is one of the conditions the win reply checks before CheckGameEnd;
			// side A's scores go to slot 0 and side B's to slot 1.
			GameVar.pvpType = -1;
			GameVar.pvpNextRoundIndex = -1;
			GameVar.isMyTurn = exchangeTurnResponse.IsTurn;
			GameVar.roundIndex = exchangeTurnResponse.Round;
			GameVar.vsOnlineData = exchangeTurnResponse.Data;
			GameVar.SetScoreArray(0, exchangeTurnResponse.ScoreA);
			
			GameVar.SetScoreArray(1, exchangeTurnResponse.ScoreB);
			if (GameController.Instance() != null)
			{
				GameController.Instance().StartVsOnlineRound();
			}

		}
		else if (response.api == RESPONSE_WIN)
		{
			CCWinResponse winResponse = CCWinResponse.ParseFrom(response.content);
			ItemManager.Instance().UpdatePlayerInfo(ApiCode.API_WIN_REQUEST, winResponse.Player, -1);
			ItemManager.Instance().SetReward(winResponse.CoinAdd, winResponse.ExprAdd);
			
			GameVar.gameResult = winResponse.GameResult;

			GameVar.SetScoreArray(0, winResponse.ScoreA);
			GameVar.SetScoreArray(1, winResponse.ScoreB);
			GameVar.SaveCoins(winResponse.CoinAdd);
			if (GameController.Instance() != null)
			{
				// The end check runs only when pvpType is -1 and the controller is in neither
				// Flying nor Dead.
				if (GameVar.pvpType == -1 && 
				    !GameController.Instance().IsInState(GameState.Flying) && !GameController.Instance().IsInState(GameState.Dead))
				{
					GameController.Instance().CheckGameEnd();
				}
			}
		}
		else if (response.api == RESPONSE_LEAVE)
		{
			CCLeaveRoomResponse leaveRoomResponse = CCLeaveRoomResponse.ParseFrom(response.content);

			CCStatus status = leaveRoomResponse.Status;
			if (status.Status == STATUS_NG)
			{
				return;
			}
			int type = leaveRoomResponse.Type;
			// Set for every leave type, including cancelled matches.
			ItemManager.is_oppo_left = true;
			// Leave types 1 and 3 are settled as a win for this player with the server's reward;
			// any other type ends the rematch offer.
			if (type == ROOM_LEAVE_WIN || type == ROOM_MATCH_ABORT)
			{
				ItemManager.Instance().UpdatePlayerInfo(ApiCode.API_LEAVE_ROOM_REQUEST, leaveRoomResponse.Player, -1);

				ItemManager.Instance().SetReward(leaveRoomResponse.CoinAdd, leaveRoomResponse.ExprAdd);
				
				GameVar.SaveCoins(leaveRoomResponse.CoinAdd);
				GameVar.gameResult = GAME_RESULT_WIN;
				if (GameController.Instance() != null)
				{
					GameController.Instance().CheckGameEnd();
				}

				Platform.ShowToast(TOAST_OPPO_LEFT);
			}
			else
			{
				if (GameController.Instance() != null)
				{
					GameController.Instance().RejectRematch();
				}
				Platform.ShowToast(TOAST_MATCH_CANCELED);
			}

		}
		else if (response.api == RESPONSE_MATCH_DELETE)
		{
			if (GameController.Instance() != null)
			{
				GameController.Instance().RejectRematch();
			}
			Platform.ShowToast(TOAST_OPPO_REFUSED);
		}
		else if (response.api == RESPONSE_CONNECT)
		{
			CCLoginResponse loginResponse = CCLoginResponse.ParseFrom(response.content);

			CCStatus status = loginResponse.Status;
			if (status.Status == STATUS_NG)
			{
				return;
			}

			GameHelper.getInstance().dismissDialog(DIALOG_CONNECT);
			
			ItemManager.Instance().UpdatePlayerInfo(ApiCode.API_LOGIN_REQUEST, loginResponse.Player, loginResponse.CurrTimestamp);
			ItemManager.is_using_online_player = loginResponse.IsShowOnlinePlayer;
			ItemManager.is_show_rank = loginResponse.IsShowRank;

			ItemManager.Instance().SetMapList(loginResponse.MapsList);
			
			if (isShowConnectingDialog)
			{
				Platform.ShowToast(TOAST_CONNECT_SUCCESS);
			}

			// The self-rank request goes through the event queue and runs later in this same
			// Update, after the message loop.
			if (ItemManager.is_show_rank)
			{
				PushEvent(EVENT_SELECT_LEVEL_SCENE_BACK);
			}
			//活动才开始
			int type = loginResponse.OnsaleType;
			if (type == -1)
			{
				return;
			}
			int old_active_type = GameVar.GetOnSaleType();
			if (old_active_type == type)
			{
				//活动没有改变
				//do nothing
				return;
			}
			int index = loginResponse.OnsaleBowIndex;

			//弓箭不存在
			if (index < 0 || index >= TOTAL_BOW_INDEX)
			{
				return;
			}

			//已经购买了该弓箭
			if (GameVar.GetBowsBuyStatus(index))
			{
				return;
			}

			// A new sale replaces the stored one only when the stored sale is used up, has run out
			// of time or its bow is already bought. For example, when the stored sale has 0
			// purchases, time left and an unbought bow, a different sale type from the server is
			// ignored.
			if (GameVar.GetOnSaleBuyCount() >= BOW_ON_SHOW_LIMIT_NUMBER ||
			    GameVar.GetTimeOnSaleLeft() <0 ||
			    GameVar.GetBowsBuyStatus(GameVar.GetOnSaleBowIndex()))
			{
				GameVar.SetOnSaleType(type);
				GameVar.SetOnSaleBowIndex(index);

				GameVar.SetTimeOnSale(loginResponse.OnsaleTime);
			}
		}
		else if (response.api == RESPONSE_MATCH)
		{
			CCMatchResponse matchResponse = CCMatchResponse.ParseFrom(response.content);

			CCStatus status = matchResponse.Status;
			if (status.Status == STATUS_NG)
			{
				return;
			}
			ItemManager.is_oppo_left = false;
			
			GameVar.gameResult = -1;
			GameVar.SetMatchResponse(matchResponse);
			GameVar.gameMode = GameMode.VsOnline;

			// The entry fee is deducted only when IsNewGame is set.
			if (matchResponse.IsNewGame)
			{
				GameVar.SaveCoins(-GameVar.EntryFee);
			}

			// The match is routed by the loaded build index: the game scene reloads its level and
			// the level scene hands off to LevelScene when it exists. Every other case unloads
			// unused assets and loads the game scene in online mode.
			if (Application.loadedLevel == GAME_SCENE)
			{
				GameController.Instance().LoadLevel(true);
			}
			else
			if (Application.loadedLevel == LEVEL_SCENE)
			{
				if (LevelScene.Instance() != null)
				{
					LevelScene.Instance().OnMatchResultReceived();
				}
				else
				{
					Resources.UnloadUnusedAssets();
					GameHelper.menuButtonClickId = GameHelper.PANEL_VS_ONLINE;
					GameHelper.GotoGameScene(GameMode.VsOnline);
				}
			}
			else
			{
				Resources.UnloadUnusedAssets();
				GameHelper.menuButtonClickId = GameHelper.PANEL_VS_ONLINE;
				GameHelper.GotoGameScene(GameMode.VsOnline);
			}
		}
		else if (response.api == RESPONSE_QUIT)
		{
			CCReMatchResponse reMatchResponse = CCReMatchResponse.ParseFrom(response.content);

			CCStatus status = reMatchResponse.Status;
			if (status.Status == STATUS_NG)
			{
				return;
			}
			// A rematch offer is shown only when the player can pay the entry fee and is in the
			// game scene; otherwise it is declined at once with Accept(false), as with a fee of
			// 100 and 80 coins.
			if (GameVar.GetUserCoins() >= GameVar.EntryFee && 
			    Application.loadedLevel == GAME_SCENE)
			{
				GameController.Instance().ShowPanel(Panels.PANEL_VS_ONLINE_REMATCH, true);
			}
			else
			{
				Instance().Accept(false);
			}
		}
		else if (response.api == RESPONSE_UPDATEPLAYER)
		{
			CCUpdatePlayerResponse updatePlayerResponse = CCUpdatePlayerResponse.ParseFrom(response.content);
			
			CCStatus status = updatePlayerResponse.Status;
			if (status.Status == STATUS_NG)
			{
				return;
			}
			if (updatePlayerResponse.HasPlayer)
			{
				ItemManager.Instance().UpdatePlayerInfo(ApiCode.API_COLLECT_ACHIEVEMENT_REQUEST, updatePlayerResponse.Player, -1);
				DialogAchievements.Instance().OnCollectSuccess();
			}
		}
		else if (response.api == RESPONSE_RANK_FIND)
		{
			CCPVPRankByIdResponse rankResponse = CCPVPRankByIdResponse.ParseFrom(response.content);
			
			CCStatus status = rankResponse.Status;
			if (status.Status == STATUS_NG)
			{
				return;
			}
			ItemManager.Instance().SetRank(rankResponse.UserId, rankResponse.Rank);
		}
		else if (response.api == RESPONSE_CHANGE_NAME)
		{
			CCXResponse xResponse = CCXResponse.ParseFrom(response.content);
			
			CCStatus status = xResponse.Status;
			if (status.Status == STATUS_NG)
			{
				Platform.ShowToast(TOAST_CHANGE_USER_NAME_FAILED);
			}
			else
			{
				Platform.ShowToast(TOAST_CHANGE_USER_NAME_SUCCESS);
				// The new name is read from Platform.user_name rather than from the reply, so it
				// must be stored there before the reply arrives.
				ItemManager.Instance().SetUserName(Platform.user_name);
			}
		}
		else if (response.api == RESPONSE_ARROW_BUY)
		{
			CCUpdatePlayerResponse arrowResponse = CCUpdatePlayerResponse.ParseFrom(response.content);
			CCStatus status = arrowResponse.Status;
			if (status.Status == STATUS_NG)
			{
				return;
			}
			else
			{
				if (arrowResponse.HasPlayer)
				{
					Debug.Log(arrowResponse.Player.Coin);
					// The coin in this reply is added to the player's coins, as UpdatePlayerInfo
					// does for api code 16.
					GameVar.SaveCoins(arrowResponse.Player.Coin);
				}
			}
		}
	}

	/// <summary>
	/// Local time in 100-nanosecond ticks, passed as the second argument of every NetConnect.call.
	/// </summary>
	private long now()
	{
		return DateTime.Now.Ticks;
	}

	/// <summary>
	/// Built on the first heartbeat and then reused, so every later heartbeat carries the unique id
	/// read at that first call.
	/// </summary>
	private CCHeartbeatRequest heart_beat_request = null;
	public void heartBeatRequest(SocketCallBack call_back_listener)
	{
		if (!NetConnect.Instance().GetStatus())
		{
			return;
		}

		if (heart_beat_request == null)
		{
			heart_beat_request = CCHeartbeatRequest.CreateBuilder()
				.SetUserId(ItemManager.Instance().GetUniqueId()).Build();
		}
		NetConnect.Instance().call(false, now(), ACODE_HEARTBEAT, heart_beat_request.ToByteArray(), call_back_listener);
	}
	
	/// <summary>
	/// Logs in with type 1 when GameVar holds an account id. Otherwise it uses type 0 and a device
	/// UUID that Guid.NewGuid generates once and that is saved, so later logins send the same id.
	/// </summary>
	public void _login(SocketCallBack listener)
	{
		if (!NetConnect.Instance().GetStatus())
		{
			return;
		}

		int loginType = 1;
		string userId = GameVar.GetFacebookId();

		if (Utils.isNull(userId))
		{
			loginType = 0;
			userId = GameVar.GetUUID();
			if (Utils.isNull(userId))
			{
				userId = Guid.NewGuid().ToString();
			}
			GameVar.SetUUID(userId);
		}

		// Counts for rings 8 to 11 joined by '#', e.g. "3#0#12#5", the same layout Player.init
		// splits back into ring8_count to ring11_count.
		String ringCount = GameVar.GetRingCount(8) + "#" 
						+ GameVar.GetRingCount(9)  + "#" 
						+ GameVar.GetRingCount(10)  + "#" 
						+ GameVar.GetRingCount(11);

		NetConnect.Instance().call(false, now(), ACODE_CONNECT, 
			CCLoginRequest.CreateBuilder().
				SetUserId(userId).
				SetRingCount(ringCount).
				SetType(loginType).
				SetLoginDays(GameVar.GetMaxLoginDays()).
				Build().ToByteArray(), listener);
	}
	
	/// <summary>
	/// Like the request methods below, it sends nothing when offline or without a unique id; Match
	/// and Pvp are the only requests that pass true as the first argument of call.
	/// </summary>
	public void Match(int type, int bow_index)
	{
		if (!NetConnect.Instance().GetStatus())
		{
			return;
		}
		string user_id = ItemManager.Instance().GetUniqueId();
		if (Utils.isNull(user_id))
		{
			return;
		}
		NetConnect.Instance().call(true, now(),ACODE_MATCH, CCMatchRequest.CreateBuilder().
		                           SetUserId(user_id).
		                           SetBowIndex(bow_index).
		                           SetContestType(type).
		                           Build().ToByteArray(), null);
	}

	public void MatchQuit(int contest_type)
	{
		if (!NetConnect.Instance().GetStatus())
		{
			return;
		}
		string user_id = ItemManager.Instance().GetUniqueId();
		if (Utils.isNull(user_id))
		{
			return;
		}
		NetConnect.Instance().call(false, now(),ACODE_MATCH_DELETE, CCMatchQuitRequest.CreateBuilder().
		                           SetUserId(user_id).
		                           SetContestType(contest_type).
		                           Build().ToByteArray(), null);
	}
	
	/// <summary>
	/// The aim position is sent as three separate float fields.
	/// </summary>
	public void Pvp(Vector3 aimSignPos, int round, int type, int arr_index)
	{
		if (!NetConnect.Instance().GetStatus())
		{
			return;
		}
		string user_id = ItemManager.Instance().GetUniqueId();
		if (Utils.isNull(user_id))
		{
			return;
		}
		NetConnect.Instance().call(true, now(),ACODE_PVP, CCPVPRequest.CreateBuilder().
		                           SetUserId(user_id).
		                           SetArrowIndex(arr_index).
				SetAimPx(aimSignPos.x).
				SetAimPy(aimSignPos.y).
				SetAimPz(aimSignPos.z).
				SetRound(round).
				SetType(type).
				Build().ToByteArray(), null);
	}
	

	public void Leave(int type)
	{
		if (!NetConnect.Instance().GetStatus())
		{
			return;
		}
		string user_id = ItemManager.Instance().GetUniqueId();
		if (Utils.isNull(user_id))
		{
			return;
		}
		NetConnect.Instance().call(false, now(),ACODE_LEAVE, CCLeaveRoomRequest.CreateBuilder().
		                           SetUserId(user_id).
		                           SetType(type).
		                           Build().ToByteArray(), null);
	}
	
	
	/// <summary>
	/// Shows the waiting toast before sending under ACODE_QUIT; RESPONSE_QUIT replies are handled
	/// in socketCallBack as rematch offers.
	/// </summary>
	public void Rematch()
	{
		if (!NetConnect.Instance().GetStatus())
		{
			return;
		}
		string user_id = ItemManager.Instance().GetUniqueId();
		if (Utils.isNull(user_id))
		{
			return;
		}

		Platform.ShowToast(TOAST_WAITING_OPPO);

		NetConnect.Instance().call(false, now(),ACODE_QUIT, CCReMatchRequest.CreateBuilder().
		                           SetUserId(user_id).SetOppoId(ItemManager.Instance().GetOppoId()).
		                           Build().ToByteArray(), null);
	}

	public void Accept(bool isAccept)
	{
		if (!NetConnect.Instance().GetStatus())
		{
			return;
		}
		string user_id = ItemManager.Instance().GetUniqueId();
		if (Utils.isNull(user_id))
		{
			return;
		}
		NetConnect.Instance().call(false, now(),ACODE_ACCEPT, CCAcceptRequest.CreateBuilder().
		                           SetUserId(user_id).SetIsAccept(isAccept).
		                           Build().ToByteArray(), null);
	}
	
	/// <summary>
	/// Sends a CCUpdatePlayerRequest under ACODE_UPDATEPLAYER; ChangeIconIndex sends the same
	/// message type under ACODE_ICON.
	/// </summary>
	public void CollectAchievement(int item_id)
	{
		if (!NetConnect.Instance().GetStatus())
		{
			return;
		}
		string user_id = ItemManager.Instance().GetUniqueId();
		if (Utils.isNull(user_id))
		{
			return;
		}
		NetConnect.Instance().call(false, now(),ACODE_UPDATEPLAYER, CCUpdatePlayerRequest.CreateBuilder().
		                           SetUserId(user_id).SetIndex(item_id).
		                           Build().ToByteArray(), null);
	}

	public void ChangeUserName(string user_name)
	{
		if (!NetConnect.Instance().GetStatus())
		{
			return;
		}
		string user_id = ItemManager.Instance().GetUniqueId();
		if (Utils.isNull(user_id))
		{
			return;
		}
		NetConnect.Instance().call(false, now(),ACODE_CHANGE_NAME, CCChangeUserNameRequest.CreateBuilder().
		                           SetUserId(user_id).SetUserName(user_name).
		                           Build().ToByteArray(), null);
	}

	public void ChangeIconIndex(int index)
	{
		if (!NetConnect.Instance().GetStatus())
		{
			return;
		}
		string user_id = ItemManager.Instance().GetUniqueId();
		if (Utils.isNull(user_id))
		{
			return;
		}
		NetConnect.Instance().call(false, now(),ACODE_ICON, CCUpdatePlayerRequest.CreateBuilder().
		                           SetUserId(user_id).SetIndex(index).
		                           Build().ToByteArray(), null);
	}
	
	public void Chat(int chat_id,string message)
	{
		if (!NetConnect.Instance().GetStatus())
		{
			return;
		}
		string user_id = ItemManager.Instance().GetUniqueId();
		if (Utils.isNull(user_id))
		{
			return;
		}
		NetConnect.Instance().call(false, now(),ACODE_CHAT, CCChatRequest.CreateBuilder().
		                           SetUserId(user_id).SetChatId(chat_id).SetMessage(message).
		                           Build().ToByteArray(), null);
	}
	
	/// <summary>
	/// Sends the local id as UserId and the player to look up as QueryId; socketCallBack stores the
	/// reply through ItemManager.SetRank.
	/// </summary>
	public void Rank(string user_id)
	{
		if (!NetConnect.Instance().GetStatus())
		{
			return;
		}
		string my_user_id = ItemManager.Instance().GetUniqueId();
		if (Utils.isNull(my_user_id))
		{
			return;
		}
		NetConnect.Instance().call(false, now(),ACODE_RANK_FIND, CCPVPRankByIdRequest.CreateBuilder().
		                           SetUserId(my_user_id).SetQueryId(user_id).Build().ToByteArray(), null);
	}
}
