// Stand-in for the game's TCP server, which can't be had, speaking what NetManager sends and reads. Players are
// kept in memory and every request is answered; two players waiting on one arena are paired, and a
// player left alone for 3 s gets a robot whose shots the server makes and scores by the client's
// ring rule. Frames and messages go through the game's own Utils and zenradex classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using zenradex;

public class GameServer
{
	public const int Port = 5678;
	// Arenas (contest types 1..5): entry fee and target distance; the default bow reaches the first.
	static readonly int[] fees = { 100, 500, 2000, 5000, 10000 };
	static readonly int[] distances = { 30, 40, 50, 55, 60 };
	static readonly string[] robotNames = { "Robin", "Ada", "Kai", "Mila", "Otto", "Vera" };
	// Where the start's game scene stands the target, so that a level aim meets its centre.
	const float TargetY = 1.6623f;
	// Seconds: after the turn passes to the robot, its aim and its shot (by then the client has
	// landed the last arrow and started the robot's round); a turn's limit; alone before a robot comes.
	const double RobotAims = 7, RobotShoots = 8.5, TurnLimit = 45;
	public double RobotAfter = 3;

	readonly object gate = new object();
	readonly Dictionary<string, Profile> players = new Dictionary<string, Profile>();
	readonly List<Conn> conns = new List<Conn>();
	readonly List<Room> rooms = new List<Room>();
	readonly System.Random random = new System.Random();
	TcpListener listener;
	volatile bool running;

	// Players known since the first start.
	public int Players
	{
		get { lock (gate) return players.Count; }
	}

	public static void Main()
	{
		new GameServer().Start();
		Console.WriteLine("game server stand-in listening on 127.0.0.1:" + Port);
		Thread.Sleep(Timeout.Infinite);
	}

	public void Start()
	{
		listener = new TcpListener(IPAddress.Loopback, Port);
		listener.Start();
		running = true;
		Spawn(Accept);
		Spawn(Clock);
	}

	public void Stop()
	{
		running = false;
		listener.Stop();
		lock (gate)
			foreach (Conn c in conns)
				c.Socket.Close();
	}

	static void Spawn(ThreadStart run)
	{
		new Thread(run) { IsBackground = true }.Start();
	}

	void Accept()
	{
		try
		{
			while (running)
			{
				Conn c = new Conn { Socket = listener.AcceptSocket() };
				lock (gate)
					conns.Add(c);
				Spawn(() => Read(c));
			}
		}
		catch (Exception)
		{
			// the listener was stopped
		}
	}

	// A client frame is [len][api][8-byte transaction id][body], len counting all after itself.
	void Read(Conn c)
	{
		try
		{
			while (running)
			{
				byte[] frame = Bytes(c.Socket, Utils.getInt(Bytes(c.Socket, 4), true));
				byte[] body = new byte[frame.Length - 12];
				Array.Copy(frame, 12, body, 0, body.Length);
				int api = Utils.getInt(frame, true);
				lock (gate)
				{
					if (api != 3 && api != 23)
						Console.WriteLine("game server <- " + api + " " + (c.Player == null ? "" : c.Player.Id));
					if (api == 1 || c.Player != null)
						Handle(c, api, body);
				}
			}
		}
		catch (Exception e)
		{
			if (running && !(e is IOException || e is SocketException || e is ObjectDisposedException))
				Console.WriteLine(e);
		}
		lock (gate)
		{
			conns.Remove(c);
			c.Socket.Close();
			if (c.Room != null)
				Leave(c, 1);
		}
	}

	static byte[] Bytes(Socket socket, int n)
	{
		byte[] bytes = new byte[n];
		for (int got = 0, r; got < n; got += r)
			if ((r = socket.Receive(bytes, got, n - got, SocketFlags.None)) <= 0)
				throw new IOException("closed");
		return bytes;
	}

	// A server frame is [len][api][body], len counting the api and the body. A robot's seat (null)
	// gets nothing.
	static void Send(Conn c, int api, byte[] body)
	{
		if (c == null)
			return;
		byte[] frame = new byte[8 + body.Length];
		Utils.getBytes(4 + body.Length, true).CopyTo(frame, 0);
		Utils.getBytes(api, true).CopyTo(frame, 4);
		body.CopyTo(frame, 8);
		try
		{
			c.Socket.Send(frame);
		}
		catch (Exception)
		{
			// the reader sees the connection go
		}
	}

	static CCStatus Status(bool ok)
	{
		return CCStatus.CreateBuilder().SetStatus(ok ? 1 : 0).Build();
	}

	void Handle(Conn c, int api, byte[] body)
	{
		Room room = c.Room;
		switch (api)
		{
		case 1:
			Login(c, CCLoginRequest.ParseFrom(body));
			break;
		case 23:
			Send(c, 123, new byte[0]);
			break;
		case 2:
			CCMatchRequest match = CCMatchRequest.ParseFrom(body);
			c.Player.Bow = match.BowIndex;
			Conn waiting = conns.FirstOrDefault(o => o != c && o.Waiting == match.ContestType);
			if (waiting != null)
				NewGame(waiting, c, null, match.ContestType, true);
			else
			{
				c.Waiting = match.ContestType;
				c.Since = DateTime.Now;
			}
			break;
		case 11:
			c.Waiting = 0;
			break;
		case 3:
			CCPVPRequest pvp = CCPVPRequest.ParseFrom(body);
			if (room == null || room.Over || room.Round != pvp.Round || room.Seats[room.Round % 2] != c)
				break;
			if (pvp.Type == 2)
				Shoot(room, pvp.AimPx, pvp.AimPy, pvp.AimPz, pvp.ArrowIndex);
			else
				Aim(room, pvp.AimPx, pvp.AimPy, pvp.AimPz, pvp.ArrowIndex);
			break;
		case 4:
			Leave(c, CCLeaveRoomRequest.ParseFrom(body).Type);
			break;
		case 7:
			if (room == null || !room.Over)
				break;
			Profile rival = room.Players[1 - room.Seat(c)];
			room.Asker = c;
			if (rival.Robot)
				NewGame(c, null, rival, room.Contest, false);
			else if (room.Seats[1 - room.Seat(c)] != null)
				Send(room.Seats[1 - room.Seat(c)], 107, CCReMatchResponse.CreateBuilder().SetStatus(Status(true)).Build().ToByteArray());
			else
				Send(c, 108, new byte[0]);
			break;
		case 8:
			if (room == null || room.Asker == null || room.Asker == c)
				break;
			if (CCAcceptRequest.ParseFrom(body).IsAccept)
				NewGame(c, room.Asker, null, room.Contest, false);
			else
				Send(room.Asker, 108, new byte[0]);
			room.Asker = null;
			break;
		case 9:
			int task = CCUpdatePlayerRequest.ParseFrom(body).Index;
			ItemTask item = LevelLoader.GetAchievement(task);
			bool collect = item != null && !c.Player.Tasks.Contains(task);
			if (collect)
			{
				c.Player.Tasks.Add(task);
				c.Player.Award += item.reward;
			}
			// The client adds this reply's coin to its own coins, so it carries the reward.
			Send(c, 109, CCUpdatePlayerResponse.CreateBuilder().SetStatus(Status(collect))
				.SetPlayer(CCPlayer.CreateBuilder(c.Player.Message()).SetCoin(collect ? item.reward : 0).Build()).Build().ToByteArray());
			break;
		case 13:
			c.Player.Icon = CCUpdatePlayerRequest.ParseFrom(body).Index;
			break;
		case 15:
			string name = CCChangeUserNameRequest.ParseFrom(body).UserName.Trim();
			if (name.Length > 0)
				c.Player.Name = name;
			Send(c, 115, CCXResponse.CreateBuilder().SetStatus(Status(name.Length > 0)).Build().ToByteArray());
			break;
		case 17:
			if (room != null)
				Send(room.Seats[1 - room.Seat(c)], 117, CCChatResponse.CreateBuilder().SetStatus(Status(true))
					.SetMessage(CCChatRequest.ParseFrom(body).Message).Build().ToByteArray());
			break;
		case 18:
			string query = CCPVPRankByIdRequest.ParseFrom(body).QueryId;
			Profile who;
			int rank = players.TryGetValue(query, out who) ? 1 + players.Values.Count(p => p.Wins > who.Wins) : 0;
			Send(c, 118, CCPVPRankByIdResponse.CreateBuilder().SetStatus(Status(true)).SetUserId(query).SetRank(rank).Build().ToByteArray());
			break;
		}
	}

	void Login(Conn c, CCLoginRequest request)
	{
		Profile p;
		bool old = players.TryGetValue(request.UserId, out p);
		if (!old)
			players[request.UserId] = p = new Profile { Id = request.UserId, Name = "Archer" + (players.Count + 1) };
		p.Rings = request.RingCount;
		// A player logging in again takes over its game from the connection it had.
		foreach (Conn before in conns.Where(o => o != c && o.Player == p))
		{
			if (before.Room != null)
				before.Room.Seats[before.Room.Seat(before)] = c;
			c.Room = before.Room;
			before.Room = null;
			before.Player = null;
			before.Waiting = 0;
		}
		c.Player = p;
		CCLoginResponse.Builder reply = CCLoginResponse.CreateBuilder().SetStatus(Status(true)).SetOldUser(old).SetPlayer(p.Message())
			.SetCurrTimestamp(DateTime.Now.Ticks).SetIsShowRank(true).SetIsShowOnlinePlayer(true)
			.SetOnsaleType(1).SetOnsaleBowIndex(3).SetOnsaleTime(TimeSpan.FromHours(48).Ticks);
		for (int i = 1; i <= fees.Length; i++)
			reply.AddMaps(CCMap.CreateBuilder().SetMapId(i).SetEntryFee(fees[i - 1]).SetReward(Reward(i)).SetDistance(distances[i - 1])
				.SetOnlinePlayerCount(conns.Count(o => o.Player != null)).SetBulleyeEnabled(false).Build());
		Send(c, 101, reply.Build().ToByteArray());
	}

	static int Reward(int contest)
	{
		return fees[contest - 1] * 9 / 5;
	}

	// Seat 0 shoots first: the player who waited longer, or the one asking for a rematch of a
	// robot; between two players a rematch is opened by the one who was asked.
	void NewGame(Conn first, Conn second, Profile robot, int contest, bool isNew)
	{
		Room r = new Room { Contest = contest, State = RoundState(contest), Due = DateTime.Now.AddSeconds(TurnLimit) };
		r.Seats = new[] { first, second };
		r.Players = new[] { first.Player, second == null ? robot ?? Robot(first.Player) : second.Player };
		for (int i = 0; i < 10; i++)
			r.Scores[i / 5, i % 5] = -1;
		rooms.Add(r);
		for (int s = 0; s < 2; s++)
		{
			Conn c = r.Seats[s];
			if (c == null)
				continue;
			c.Room = r;
			c.Waiting = 0;
			Send(c, 102, CCMatchResponse.CreateBuilder().SetStatus(Status(true)).SetSelfInfo(r.Players[s].Message())
				.SetOpponentInfo(r.Players[1 - s].Message()).SetIsFirst(s == 0).SetContestType(contest).SetRound(0)
				.SetRoundState(r.State).SetScoreA(Scores(r, s)).SetScoreB(Scores(r, 1 - s)).SetIsNewGame(isNew).Build().ToByteArray());
		}
	}

	Profile Robot(Profile rival)
	{
		Profile p = new Profile { Id = "robot" + random.Next(1000000), Name = robotNames[random.Next(robotNames.Length)], Robot = true,
			Exp = rival.Exp + random.Next(300), Icon = random.Next(7), Wins = random.Next(30) };
		p.Games = p.Wins + random.Next(30);
		players[p.Id] = p;
		return p;
	}

	// Wind grows with the arena (none in the first); the target stands still at the arena's distance.
	CCGameData RoundState(int contest)
	{
		float wind = (float)Math.Round((random.NextDouble() * 2 - 1) * (contest - 1), 1);
		return CCGameData.CreateBuilder().SetWindSpeed(wind).SetType(0).SetPosx(0).SetPosy(TargetY)
			.SetPosz(distances[contest - 1]).SetSpeedx(0).Build();
	}

	static CCScoreArray Scores(Room r, int seat)
	{
		return CCScoreArray.CreateBuilder().SetScore1(r.Scores[seat, 0]).SetScore2(r.Scores[seat, 1]).SetScore3(r.Scores[seat, 2])
			.SetScore4(r.Scores[seat, 3]).SetScore5(r.Scores[seat, 4]).Build();
	}

	// The client's ring rule (PlayerAiming.ResultCalc): rings 0.061 apart, 10 at the centre, -1 a
	// miss; its centre zone (IsTargetCenter, 0.031) shows as 12 in online play.
	static int Ring(CCGameData state, float x, float y, float z)
	{
		double d = Math.Sqrt((x - state.Posx) * (x - state.Posx) + (y - state.Posy) * (y - state.Posy) + (z - state.Posz) * (z - state.Posz));
		for (int i = 1; i < 11; i++)
			if (d < i * 0.061)
				return d < 0.031 ? 12 : 11 - i;
		return -1;
	}

	// An aim (type 1, the shooter's bow angles) goes on to the other player.
	void Aim(Room r, float x, float y, float z, int arrow)
	{
		int s = r.Round % 2;
		Send(r.Seats[1 - s], 103, CCPVPResponse.CreateBuilder().SetStatus(Status(true)).SetType(1)
			.SetAimPx(x).SetAimPy(y).SetAimPz(z).SetArrowIndex(arrow).SetScoreA(Scores(r, 1 - s)).SetScoreB(Scores(r, s)).Build().ToByteArray());
	}

	// A shot (type 2, the wind-adjusted aim point) is scored, the shooter gets 110 and the other
	// player 103; after round 9 the game ends.
	void Shoot(Room r, float x, float y, float z, int arrow)
	{
		int s = r.Round % 2, next = r.Round < 9 ? r.Round + 1 : -1;
		r.Scores[s, r.Round / 2] = Math.Max(0, Ring(r.State, x, y, z));
		Console.WriteLine("game server: round " + r.Round + " shot at (" + x + ", " + y + ", " + z + ") scores " + r.Scores[s, r.Round / 2]);
		r.State = RoundState(r.Contest);
		Send(r.Seats[s], 110, CCShootResponse.CreateBuilder().SetStatus(Status(true)).SetScoreA(Scores(r, s)).SetScoreB(Scores(r, 1 - s))
			.SetNextRound(next).SetRoundState(r.State).Build().ToByteArray());
		Send(r.Seats[1 - s], 103, CCPVPResponse.CreateBuilder().SetStatus(Status(true)).SetType(2)
			.SetAimPx(x).SetAimPy(y).SetAimPz(z).SetArrowIndex(arrow).SetScoreA(Scores(r, 1 - s)).SetScoreB(Scores(r, s))
			.SetNextRound(next).SetRoundState(r.State).Build().ToByteArray());
		Next(r, next);
	}

	void Next(Room r, int next)
	{
		r.Aimed = false;
		if (next == -1)
			End(r);
		else
		{
			r.Round = next;
			r.Due = DateTime.Now.AddSeconds(r.Players[next % 2].Robot ? RobotAims : TurnLimit);
		}
	}

	void Clock()
	{
		while (running)
		{
			Thread.Sleep(100);
			lock (gate)
			{
				foreach (Conn c in conns.Where(c => c.Waiting > 0 && (DateTime.Now - c.Since).TotalSeconds >= RobotAfter).ToList())
					NewGame(c, null, null, c.Waiting, true);
				rooms.RemoveAll(r => r.Over);
				foreach (Room r in rooms.Where(r => DateTime.Now >= r.Due).ToList())
					Turn(r);
			}
		}
	}

	// The robot aims, then shoots near the centre with the spread of the game's own computer
	// opponent (LevelLoader.VsMin/VsMax by arena and arrow); a player's turn over its limit is
	// scored 0 and handed on (106).
	void Turn(Room r)
	{
		int s = r.Round % 2, next = r.Round < 9 ? r.Round + 1 : -1;
		if (r.Players[s].Robot && !r.Aimed)
		{
			r.Aimed = true;
			r.Due = DateTime.Now.AddSeconds(RobotShoots - RobotAims);
			Aim(r, 358 + (float)random.NextDouble() * 2, (float)random.NextDouble() * 2 - 1, 0, 0);
		}
		else if (r.Players[s].Robot)
		{
			int row = Math.Min(r.Contest, 5) - 1, arrow = r.Round / 2;
			double ring = LevelLoader.VsMin[row, arrow] + random.NextDouble() * (LevelLoader.VsMax[row, arrow] - LevelLoader.VsMin[row, arrow]);
			double off = 0.06 * (10 - ring), angle = random.NextDouble() * 2 * Math.PI;
			Shoot(r, r.State.Posx + (float)(off * Math.Cos(angle)), r.State.Posy + (float)(off * Math.Sin(angle)), r.State.Posz, 0);
		}
		else
		{
			r.Scores[s, r.Round / 2] = 0;
			r.State = RoundState(r.Contest);
			for (int t = 0; next != -1 && t < 2; t++)
				Send(r.Seats[t], 106, CCExchangeTurnResponse.CreateBuilder().SetStatus(Status(true)).SetIsTurn(next % 2 == t).SetRound(next)
					.SetData(r.State).SetScoreA(Scores(r, t)).SetScoreB(Scores(r, 1 - t)).Build().ToByteArray());
			Next(r, next);
		}
	}

	// Game result 1 win, 2 loss, 3 draw, by the total of each player's five arrows.
	void End(Room r)
	{
		r.Over = true;
		int[] total = { 0, 0 };
		for (int i = 0; i < 10; i++)
			total[i / 5] += Math.Max(0, r.Scores[i / 5, i % 5]);
		for (int s = 0; s < 2; s++)
		{
			int result = total[s] > total[1 - s] ? 1 : total[s] < total[1 - s] ? 2 : 3;
			int[] gain = Settle(r, s, result);
			Send(r.Seats[s], 105, CCWinResponse.CreateBuilder().SetGameResult(result).SetPlayer(r.Players[s].Message()).SetCoinAdd(gain[0])
				.SetExprAdd(gain[1]).SetScoreA(Scores(r, s)).SetScoreB(Scores(r, 1 - s)).Build().ToByteArray());
		}
	}

	// The winner takes the arena's reward and a draw gives the fee back; experience for all.
	int[] Settle(Room r, int seat, int result)
	{
		Profile p = r.Players[seat];
		int coins = result == 1 ? Reward(r.Contest) : result == 3 ? fees[r.Contest - 1] : 0, exp = result == 1 ? 30 : result == 3 ? 20 : 10;
		p.Exp += exp;
		p.Games++;
		p.Streak = result == 1 ? p.Streak + 1 : 0;
		p.MaxStreak = Math.Max(p.MaxStreak, p.Streak);
		if (result == 1)
		{
			p.Wins++;
			p.Award += coins;
		}
		return new[] { coins, exp };
	}

	// Leaving mid-game (type 1) loses it and the other player wins (104 type 1); leaving after the
	// result (type 2) tells the other player that no rematch will come.
	void Leave(Conn c, int type)
	{
		Room r = c.Room;
		if (r == null)
			return;
		c.Room = null;
		int s = r.Seat(c);
		r.Seats[s] = null;
		CCLeaveRoomResponse.Builder reply = CCLeaveRoomResponse.CreateBuilder().SetStatus(Status(true)).SetType(2);
		if (!r.Over)
		{
			r.Over = true;
			Settle(r, s, 2);
			int[] gain = Settle(r, 1 - s, 1);
			reply.SetType(1).SetPlayer(r.Players[1 - s].Message()).SetCoinAdd(gain[0]).SetExprAdd(gain[1]);
		}
		Send(r.Seats[1 - s], 104, reply.Build().ToByteArray());
	}

	class Profile
	{
		public string Id, Name, Rings = "";
		public long Exp, Award;
		public int Wins, Games, Icon, Bow, Streak, MaxStreak;
		public bool Robot;
		public List<int> Tasks = new List<int>();

		public CCPlayer Message()
		{
			return CCPlayer.CreateBuilder().SetUserId(Id).SetUserName(Name).SetExpTotal(Exp).SetWins(Wins).SetTotalGame(Games)
				.SetIconIndex(Icon).SetBowIndex(Bow).SetIsRobot(Robot).SetTotalAward(Award).SetTasks(string.Join("#", Tasks))
				.SetWinsStreak(Streak).SetMaxWinsStreak(MaxStreak).SetRingCount(Rings).Build();
		}
	}

	class Conn
	{
		public Socket Socket;
		public Profile Player;
		public Room Room;
		public int Waiting;
		public DateTime Since;
	}

	class Room
	{
		public Conn[] Seats;
		public Profile[] Players;
		public int Contest, Round;
		public int[,] Scores = new int[2, 5];
		public CCGameData State;
		public DateTime Due;
		public bool Over, Aimed;
		public Conn Asker;

		public int Seat(Conn c)
		{
			return Seats[0] == c ? 0 : 1;
		}
	}
}
