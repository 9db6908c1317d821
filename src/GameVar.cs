/*
 * Holds the player's saved progress and settings, plus the state of the current online match, in
 * static fields. Most values are loaded from Unity PlayerPrefs once by init(). Most accessors call
 * init() first if it has not run. Setters update the in-memory field and then write the same
 * PlayerPrefs key, so the two stay in step. Some values, such as level stars, scores, tutorial
 * flags and notices, skip the cache and read or write PlayerPrefs directly on every call. The
 * Set*Response methods copy online match replies into the public match fields that the game reads
 * between turns.
 */
using UnityEngine;
using System;
using System.Text;
using zenradex;

/// <summary>
/// All members are static, so there is one shared copy of this state for the whole app, and no
/// instance is ever needed.
/// </summary>
public class GameVar
{	
	/// <summary>
	/// One day in DateTime ticks: 10,000,000 ticks per second times 86400 seconds.
	/// </summary>
	public const long DAY = 864000000000;
	/// <summary>
	/// Used by the daily bonus logic, which treats the server time as seconds rather than ticks.
	/// </summary>
	private const long SECONDS_PER_DAY = 86400;
	/// <summary>
	/// Absolute tick time at which the gift offer ends, loaded and refreshed in init().
	/// </summary>
	public static long GiftOnSaleTime = 0;
	/// <summary>
	/// Absolute tick time at which the sale ends; stored as a string under "timeOnSale" because
	/// PlayerPrefs has no long type.
	/// </summary>
	private static long onSaleTime;	
	
	/// <summary>
	/// Current daily bonus streak index; -1 means no bonus has been collected yet.
	/// </summary>
	private static int bonusCount;
	/// <summary>
	/// Server time, in seconds as a string, at which the current bonus streak started.
	/// </summary>
	private static string bonusTime;
	private static bool isSnowButtonClicked = false;

	public static DataLevel dataLevel;
	public static int scoreTarget;
	public static float scoreCurrent;
	public static Vector3 pvpAimPos;
	
	/// <summary>
	/// Per-VS-level unlock flags, loaded from the "VS"+index keys.
	/// </summary>
	private static bool[] statusVS = new bool[Var.MAX_VS_LEVEL_COUNT];

	private static int VS_DIFFICULTY_MIN_LEVEL = 0;
	private static int VS_DIFFICULTY_MAX_LEVEL = 4;
	private static int userCoins = 0;
	private static int VSDifficultyLevel = 0;
	private static int defaultBow = 0;
	private static int defaultCharacter = 0;
	/// <summary>
	/// Ownership level per arrow: 0 is not owned, 1 is owned, and 2 or more is the equipped arrow.
	/// </summary>
	private static int[] statusArrow = new int[Var.MAX_ARROWTYPE_COUNT];
	/// <summary>
	/// Particle counters, incremented on each purchase; a value of 2 or more marks the equipped
	/// particle.
	/// </summary>
	private static int[] statusParts = new int[Var.MAX_PARTS_COUNT];
	/// <summary>
	/// Magnify counters with the same scheme: a value of 2 or more marks the equipped magnify.
	/// </summary>
	private static int[] statusMagnify = new int[Var.MAX_MAGNIFY_COUNT];
	
	private static bool[] statusBow = new bool[Var.MAX_BOWTYPE_COUNT];
	private static bool[] statusCharacter = new bool[Var.MAX_CHARACTER_COUNT];
	private static int[] sceneCount = new int[Var.MAX_SCENE_COUNT];	
	/// <summary>
	/// Fixed 12 ring counters; their bounds checks use ringCount.Length.
	/// </summary>
	private static int[] ringCount = new int[12];		
		
	private static bool initialized = false;
		
	public static bool isFirstOpen = false;
	
	public static bool isSoundOn = true;
	public static bool isMusicOn = true;
	private static bool isSnowOn = true;

	private static int onSaleType = 0;
	private static int onSaleBowIndex = 2;
	
	private static int OnSaleBuyCount = 0;
	
	private static bool moregamenotification = false;
	private static bool isNoticeChristmasShow = false;

	private static int vsonline_index = 0;
	private static bool is_icon_changed = false;
	public static int max_login_days = 0;
	/// <summary>
	/// Replaced with today's short date in init(), then used as a key prefix for the daily
	/// free-video flag.
	/// </summary>
	private static string dateString = "2017-3-22";

	public static GameMode gameMode = GameMode.Single;
	public static int levelBig = 0;
	public static int levelSmall = 20;

	public static float airSpeed = 0;
	public static int contestType = -1;
	public static int EntryFee = 0;
	public static int RewardCoin = 0;
	public static bool bulleye_enabled = false;
	public static bool isMyTurn = false;
	/// <summary>
	/// Score grid with one row per player (0 and 1) and 20 shot slots per row.
	/// </summary>
	public static int[,] scoreArray = new int[2, 20];

	public static int roundIndex = -1;
	public static zenradex.CCGameData vsOnlineData = null;

	public static int gameResult = -1;

	public static int pvpType = -1;
	public static int pvpArrowIndex = 0;
	public static int pvpNextRoundIndex = -1;
	public static bool pvpNextIsMyTurn = false;
	public static zenradex.CCGameData pvpNextRoundData = null;

	public static string GetFacebookId()
	{
		// PlayerPrefs.GetString returns an empty string when the key has never been set.
		return PlayerPrefs.GetString( "facebook");
	}
	
	public static void SetFacebookId( string facebook_id)
	{
		PlayerPrefs.SetString( "facebook", facebook_id);
	}
	public static string GetUUID()
	{
		return PlayerPrefs.GetString( "doodleid");
	}
	
	public static void SetUUID( string uuid)
	{
		PlayerPrefs.SetString( "doodleid", uuid);
	}

	public static long GetTimeOnSaleLeft()
	{
		if( !initialized)
		{
			init();
		}
		// Subtracting ticks and dividing by 10,000,000 gives whole seconds left. The result is
		// negative once the sale has ended.
		return (onSaleTime - DateTime.Now.Ticks) / 10000000;
	}
	
	/// <summary>
	/// timeLast is a duration in ticks. For example, passing DAY puts the end time one day from
	/// now.
	/// </summary>
	public static void SetTimeOnSale( long timeLast)
	{
		if( !initialized)
		{
			init();
		}
		onSaleTime = timeLast + DateTime.Now.Ticks;
		PlayerPrefs.SetString( "timeOnSale", onSaleTime.ToString());
	}
	
	public static int GetOnSaleType()
	{
		if( !initialized)
		{
			init();
		}
		return onSaleType;
	}
	
	public static void SetOnSaleType( int type)
	{
		if( !initialized)
		{
			init();
		}
		onSaleType = type;
		PlayerPrefs.SetInt("OnSaleType", onSaleType);
	}
	
	public static int GetOnSaleBowIndex()
	{
		if( !initialized)
		{
			init();
		}
		return onSaleBowIndex;
	}
	
	public static void SetOnSaleBowIndex( int index)
	{
		if( !initialized)
		{
			init();
		}
		onSaleBowIndex = index;
		PlayerPrefs.SetInt("OnSaleBowIndex", onSaleBowIndex);
	}
	
	public static int GetOnSaleBuyCount()
	{
		if( !initialized)
		{
			init();
		}
		return OnSaleBuyCount;
	}
	
	public static void SetOnSaleBuyCount( int count)
	{
		if( !initialized)
		{
			init();
		}
		OnSaleBuyCount = count;
		PlayerPrefs.SetInt("OnSaleBuyCount", OnSaleBuyCount);
	}
	
	public static bool GetVSStatus(int index)
	{
		// The index is checked before init(), so an out-of-range index returns false without
		// loading any state.
		if( index < 0 || index >= Var.MAX_VS_LEVEL_COUNT)
		{
			return false;
		}
		if( !initialized)
		{
			init();
		}
		// With the debug flag set, every in-range VS level reports as unlocked, whatever was
		// saved.
		if( GameHelper.DEBUG_VS)
		{
			return true;
		}
		return statusVS[index];
	}	
	
	public static bool IsMoreGameNotification()
	{
		if( !initialized)
		{
			init();
		}
		return moregamenotification;
	}	
	
	public static void SetMoreGameNotification()
	{
		if( !initialized)
		{
			init();
		}
		moregamenotification = true;
		PlayerPrefs.SetInt("moregamex", 1);
	}	
	
	public static bool IsNoticeChristmasShow()
	{
		if( !initialized)
		{
			init();
		}
		return isNoticeChristmasShow;
	}	
	
	public static void SetIsNoticeChristmasShow()
	{
		if( !initialized)
		{
			init();
		}
		isNoticeChristmasShow = true;
		PlayerPrefs.SetInt("christmasShow", 1);
	}	
	
	public static float MagnifyDis
	{
		get
		{
			// Read straight from PlayerPrefs on each access, with 3 as the value when nothing is
			// saved yet.
			return PlayerPrefs.GetFloat("MagnifyDis", 3f);
		}
		set
		{
			PlayerPrefs.SetFloat("MagnifyDis", value);
		}
	}
	
	public static bool IsSnowOn()
	{
		if( !initialized)
		{
			init();
		}
		return isSnowOn;
	}
	
	public static void SetIsSnowOn(bool on)
	{
		if( !initialized)
		{
			init();
		}
		isSnowOn = on;
		PlayerPrefs.SetInt("IsSnowOn",isSnowOn?1:0);
	}
	
	public static bool IsSnowButtonClicked()
	{
		if( !initialized)
		{
			init();
		}
		return isSnowButtonClicked;
	}
	
	public static void SetIsSnowButtonClicked()
	{
		if( !initialized)
		{
			init();
		}
		isSnowButtonClicked = true;
		PlayerPrefs.SetInt("IsSnowButton",1);
	}
	
	public static void init()
	{
		// Runs only once; every later call returns here.
		if( initialized)
		{
			return;
		}
		dateString = DateTime.Now.ToShortDateString();
		// The flag is set before loading, so the accessors called below do not trigger init()
		// again.
		initialized = true;
		
		moregamenotification = (PlayerPrefs.GetInt("moregamex", 0) == 1);
		isNoticeChristmasShow = (PlayerPrefs.GetInt("christmasShow", 0) == 1);
		isSnowButtonClicked = (PlayerPrefs.GetInt("IsSnowButton", 0) == 1);
		// Snow defaults to on (1) when the key is missing.
		isSnowOn = (PlayerPrefs.GetInt("IsSnowOn", 1) == 1);
		// Precomputes each bow's stability as a fraction of the maximum; for example, 6 against a
		// maximum of 10 gives 0.6.
		for( int i = 0; i < Var.MAX_BOWTYPE_COUNT; i++)
		{
			Var.bowStabilityProgress[i] = Var.bowStability[i] * 1f / Var.bowStabilityMax;
		}
		for( int i = 0; i < Var.MAX_ARROWTYPE_COUNT; i++)
		{
			Var.arrowStabilityProgress[i] = Var.arrowStability[i] * 1f / Var.arrowStabilityMax;
		}
		for( int i=0; i < Var.MAX_SCENE_COUNT; i++)
		{
			sceneCount[i] = PlayerPrefs.GetInt("SceneCount"+i, 0);
		}
		for( int i = 0; i < 12; i++)
		{
			ringCount[i] = PlayerPrefs.GetInt("RingCount"+i, 0);
		}
		
		long now = DateTime.Now.Ticks;
		isFirstOpen = (PlayerPrefs.GetInt("firstOpen", 1) == 1);
		// The "firstOpen" key defaults to 1, so only the very first launch takes this branch. It
		// then writes 0 so later launches skip it.
		if( isFirstOpen)
		{
			// 1728000000000 ticks is two days, so the first sale window ends two days after first
			// launch.
			onSaleTime = now + 1728000000000;
			PlayerPrefs.SetString("timeOnSale", onSaleTime.ToString());
			PlayerPrefs.SetInt("firstOpen", 0);
		}
		else
		{
			// A missing or unreadable saved value throws in long.Parse. The catch then restarts a
			// two-day window and saves it.
			try{
				onSaleTime = long.Parse(PlayerPrefs.GetString("timeOnSale"));
			}
			catch(Exception e)
			{
				Debug.Log( e.Message);
				onSaleTime = now + 1728000000000; 
				PlayerPrefs.SetString("timeOnSale", onSaleTime.ToString());
			}
		}
		try{
			GiftOnSaleTime = long.Parse(PlayerPrefs.GetString("GiftOnSale"));

			// 4320000000000 ticks is five days. Once more than five days have passed since the
			// gift end time, a new two-day gift window starts.
			if( (now - GameVar.GiftOnSaleTime) > 4320000000000)
			{
				GiftOnSaleTime = now + 1728000000000;
				PlayerPrefs.SetString("GiftOnSale", GiftOnSaleTime.ToString());
			}
		}
		catch(Exception e)
		{
			Debug.Log( e.Message);
			GiftOnSaleTime = now + 1728000000000; 
			PlayerPrefs.SetString("GiftOnSale", GiftOnSaleTime.ToString());
		}
		OnSaleBuyCount = PlayerPrefs.GetInt("OnSaleBuyCount", 0);
		onSaleType = PlayerPrefs.GetInt("OnSaleType", 0);
		onSaleBowIndex = PlayerPrefs.GetInt("OnSaleBowIndex", 2);
		max_login_days = PlayerPrefs.GetInt("MaxLoginDays", 1);
		
		GameHelper.isTutorialShowed = (PlayerPrefs.GetInt("tutorial", 0) == 1);
		// -1 means no daily bonus has been collected, which GetBonusCount treats as starting a new
		// streak.
		bonusCount = PlayerPrefs.GetInt("BonusCount", -1);
		// Defaults to the string "0" when unset, so TryParse later succeeds with a start time of
		// zero.
		bonusTime = PlayerPrefs.GetString( "BonusTime", "" + 0);
		for( int i = 0; i<Var.MAX_VS_LEVEL_COUNT; i++)
		{
			statusVS[i] = (PlayerPrefs.GetInt("VS"+i, 0) == 1);
		}
		
		isSoundOn = (PlayerPrefs.GetInt( "SoundOn", 1) == 1);
		isMusicOn = (PlayerPrefs.GetInt( "MusicOn", 1) == 1);
		userCoins = PlayerPrefs.GetInt( "UserCoins", 0);
		
		VSDifficultyLevel = PlayerPrefs.GetInt( "VSDifficultyLevel", 0);
		
		for( int i = 0; i < Var.MAX_BOWTYPE_COUNT; i++)
		{
			statusBow[i] = (PlayerPrefs.GetInt("BuyBow"+i, 0) == 1);
		}
		for( int i = 0; i < Var.MAX_ARROWTYPE_COUNT; i++)
		{
			statusArrow[i] = PlayerPrefs.GetInt("BuyArrow"+i, 0);
		}
		for( int i = 0; i < Var.MAX_PARTS_COUNT; i++)
		{
			statusParts[i] = PlayerPrefs.GetInt("BuyPart" + i, 0);
		}
		for( int i = 0; i < Var.MAX_MAGNIFY_COUNT; i++)
		{
			statusMagnify[i] = PlayerPrefs.GetInt("BuyMagnify" + i, 0);
		}
		for( int i = 0; i < Var.MAX_CHARACTER_COUNT; i++)
		{
			statusCharacter[i] = (PlayerPrefs.GetInt("BuyCharacter"+i, 0) == 1);
		}		
		
		// Index 0 of bow, arrow and character is always owned, whatever was saved.
		statusBow[0] = true;
		statusArrow[0] = 1;
		statusCharacter[0] = true;
		
		defaultBow = PlayerPrefs.GetInt("BowDefault", 0);
		defaultCharacter = PlayerPrefs.GetInt("CharacterDefault", 0);
		
		// A saved default bow in 1..MAX-1 that is not owned falls back to bow 0.
		if( defaultBow > 0 && defaultBow < Var.MAX_BOWTYPE_COUNT && !statusBow[defaultBow])
		{
			defaultBow = 0;
		}
		vsonline_index = PlayerPrefs.GetInt( "VsOnlineSceneIndex", 0);
		is_icon_changed = (PlayerPrefs.GetInt( "IconChange", 0) == 1);
	}
	
	public static long GetGiftOnSaleTimeLeft()
	{
		if( !initialized)
		{
			init();
		}
		// Whole seconds until the gift offer ends; negative after it has ended.
		return (GiftOnSaleTime - DateTime.Now.Ticks) / 10000000;
	}

	public static int GetGiftToShow()
	{
		// An expired gift offer shows nothing (0).
		if( GetGiftOnSaleTimeLeft() < 0)
		{
			return 0;
		}
		int magnifyGift = 1;
		int bowGift = 2;
		
		if( GetBestMagnify() >= 2)
		{
			magnifyGift = 0;
		}
		
		if( GetBestBowBought() >= 5)
		{
			bowGift = 0;
		}
		
		// Bit mask: bit 0 is the magnify gift and bit 1 is the bow gift. For example, best magnify
		// 1 and best bow 5 gives 1|0 = 1, the magnify gift only.
		return magnifyGift | bowGift;
	}

	public static bool Gift1Buy
	{
		get
		{
			return PlayerPrefs.GetInt("Gift1", 0) == 1;
		}
		
		set
		{
			PlayerPrefs.SetInt("Gift1", 1);
		}
	}
	
	public static bool Gift2Buy
	{
		get
		{
			return PlayerPrefs.GetInt("Gift2", 0) == 1;
		}

		set
		{
			PlayerPrefs.SetInt("Gift2", 1);
		}
	}
	
	public static int GetVsOnlineSceneIndex()
	{
		if( !initialized)
		{
			init();
		}
		return vsonline_index;
	}
	public static void SetVsOnlineSceneIndex(int index)
	{
		if( !initialized)
		{
			init();
		}
		vsonline_index = index;
		PlayerPrefs.SetInt("VsOnlineSceneIndex", index);
	}

	public static bool GetIsIconChanged()
	{
		if( !initialized)
		{
			init();
		}
		return is_icon_changed;
	}

	public static void SetIconChanged()
	{
		PlayerPrefs.SetInt("IconChange", 1);
		is_icon_changed = true;
	}
	
	public static void SetTutorialShowed()
	{
		GameHelper.isTutorialShowed = true;
		PlayerPrefs.SetInt("tutorial", 1);
	}

	public static void SetTutorialBuyShowed(int type)
	{
		PlayerPrefs.SetInt("tutorialBuy"+type, 1);
	}

	public static bool IsTutorialBuyShowed(int type)
	{
		return PlayerPrefs.GetInt("tutorialBuy"+type, 0) == 1;
	}
	
	public static bool IsRateShow()
	{
		return PlayerPrefs.GetInt("RATE", 0) == 1;
	}
	
	public static void SetRateShow()
	{
		PlayerPrefs.SetInt("RATE", 1);
	}

	public static void SetVSStatus(int index)
	{
		if( index < 0 || index >= Var.MAX_VS_LEVEL_COUNT)
		{
			return;
		}
		if( !initialized)
		{
			init();
		}
		statusVS[index] = true;
		PlayerPrefs.SetInt("VS" + index, 1);
	}
	public static bool IsNoticeWindShow()
	{
		return PlayerPrefs.GetInt("notice0", 0) == 1;
	}
	public static bool IsNoticeTargetMoveShow()
	{
		return PlayerPrefs.GetInt("notice1", 0) == 1;
	}
	
	public static void SetNoticeWindShow()
	{
		PlayerPrefs.SetInt("notice0", 1);
	}
	
	public static void SetNoticeTargetMoveShow()
	{
		PlayerPrefs.SetInt("notice1", 1);
	}
	
	public static int GetRewardLevelTime(int level)
	{
		return PlayerPrefs.GetInt("RewardTime" + level, 0);
	}
	
	public static void SetRewardLevelTime(int level)
	{
		// Stores the day number since the DateTime epoch (Ticks / DAY) as an int, so any two calls
		// on the same calendar day store the same value.
		PlayerPrefs.SetInt("RewardTime" + level, (int)(DateTime.Now.Ticks / DAY));
	}
	
	public static bool GetMusicOn()
	{
		if( !initialized)
		{
			init();
		}
		return isMusicOn;
	}

	public static bool GetSoundOn()
	{
		if( !initialized)
		{
			init();
		}
		return isSoundOn;
	}

	public static int GetMaxLoginDays()
	{
		if( !initialized)
		{
			init();
		}
		return max_login_days;
	}
	
	public static void SetMusicOn(bool on)
	{
		if( !initialized)
		{
			init();
		}
		isMusicOn = on;
		PlayerPrefs.SetInt("MusicOn", on ? 1 : 0);
	}
	
	public static void SetSoundOn(bool on)
	{
		if( !initialized)
		{
			init();
		}
		isSoundOn = on;
		PlayerPrefs.SetInt("SoundOn", on ? 1 : 0);
	}

	public static bool IsTodayFreeVideoCollected()
	{
		if( !initialized)
		{
			init();
		}
		// dateString is fixed when init() runs, so this per-day key changes only after a fresh
		// init on a later day.
		return PlayerPrefs.GetInt( dateString + "ADS", 0) == 1;
	}

	public static void SetTodayFreeVideoCollected()
	{
		if( !initialized)
		{
			init();
		}
		PlayerPrefs.SetInt( dateString + "ADS", 1);
	}

	/// <summary>
	/// Returns the cached streak without calling init(), so it is -1 if nothing has loaded it yet.
	/// </summary>
	public static int GetBonusCountAlreadyGot()
	{
		return bonusCount;
	}
	
	public static int GetBonusCount()
	{
		if( !initialized)
		{
			init();
		}
		
		// -1 from the server time call means no time is available; callers get -1.
		long time = Platform.GetServerTime();
		if( time == -1)
		{
			return -1;
		}
		long streakStart = 0;
		// If the streak start cannot be parsed, it is taken as now, which gives a day difference
		// of 0.
		if( !long.TryParse(bonusTime, out streakStart))
		{
			streakStart = time;
		}
		
		// Difference in calendar days by integer division of seconds. For example, a start at
		// 100*86400+5 and now at 103*86400 gives 103-100 = 3.
		long day = (time / SECONDS_PER_DAY) - (streakStart / SECONDS_PER_DAY);
		Debug.Log( "days: " + streakStart + "  " + time + "  " + day + "   " + bonusCount);
		// With no streak yet, or a gap larger than one day past the streak, the next bonus is
		// index 0, a fresh start. For example, bonusCount 2 and day 5 gives 0.
		if( bonusCount == -1 || day > bonusCount + 1)
		{
			return 0;
		}
		else if( day == bonusCount + 1)
		{
			return bonusCount + 1;
		}
		else if( day < bonusCount + 1)
		{
			return -1;
		}
		return bonusCount;
	}
	
	/// <summary>
	/// Follows the same branches as GetBonusCount, but saves the outcome. It does nothing when the
	/// server time is unavailable or today's bonus is already taken.
	/// </summary>
	public static void SetBonusCountGet()
	{
		long time = Platform.GetServerTime();
		if( time == -1)
		{
			return;
		}
		long streakStart = 0;
		if( !long.TryParse(bonusTime, out streakStart))
		{
			streakStart = time;
		}
		
		long day = time / SECONDS_PER_DAY - streakStart / SECONDS_PER_DAY;
		
		Debug.Log( "days: " + streakStart + "  " + time + "  " + day);
		if( bonusCount == -1 || day > bonusCount + 1)
		{
			bonusCount = 0;
			// A reset starts the streak at the current server time.
			bonusTime = time.ToString();
			Platform.FlurryLogEvent( bonusCount % 31);
			PlayerPrefs.SetInt("BonusCount", bonusCount);
			PlayerPrefs.SetString( "BonusTime", bonusTime);
		}
		else if( day == bonusCount + 1)
		{
			bonusCount += 1;
			// A continuation keeps the original start time, so the day difference keeps growing by
			// one each day.
			bonusTime = streakStart.ToString();
			Platform.FlurryLogEvent( bonusCount % 31);
			PlayerPrefs.SetString( "BonusTime", bonusTime);
			PlayerPrefs.SetInt("BonusCount", bonusCount);
			// The longest streak is recorded in days, which is the index plus 1.
			if( max_login_days < bonusCount + 1)
			{
				max_login_days = bonusCount + 1;
				PlayerPrefs.SetInt("MaxLoginDays", max_login_days);
			}
		}
	}

	public static void SetEquipStatus(int type, int equipIndex, int status)
	{
		if( type == Var.BUTTON_ARROW) //arrow
		{
			if( equipIndex < 0 || equipIndex >= Var.MAX_ARROWTYPE_COUNT)	  
			{
				return;
			}
			
			statusArrow[equipIndex] = status;
			PlayerPrefs.SetInt("BuyArrow" + equipIndex, status);
			// Equipping an arrow (2 or more) demotes any other arrow at exactly 2 back to owned
			// (1), keeping a single equipped arrow.
			if( status >= 2)
			{
				for( int i = 0; i< Var.MAX_ARROWTYPE_COUNT; i++)
				{
					if( i != equipIndex && statusArrow[i] == 2)
					{
						statusArrow[i] = 1;
						PlayerPrefs.SetInt("BuyArrow" + i, 1);
					}
				}
			}	
		}	
		else if( type == Var.BUTTON_PART) //particle
		{
			if( equipIndex < 0 || equipIndex >= Var.MAX_PARTS_COUNT)	  
			{
				return;
			}
			
			statusParts[equipIndex] = status;
			// Particle status is written as given, with no demotion of other particles.
			PlayerPrefs.SetInt("BuyPart" + equipIndex, status);			
		}
		else if( type == Var.BUTTON_MAGNIFY) //magnify
		{
			if( equipIndex < 0 || equipIndex >= Var.MAX_MAGNIFY_COUNT)	  
			{
				return;
			}
			
			statusMagnify[equipIndex] = status;
			PlayerPrefs.SetInt("BuyMagnify" + equipIndex, status);
			// For magnify, any other entry at 2 or more is demoted to 1.
			if( status >= 2)
			{
				for( int i = 0; i< Var.MAX_MAGNIFY_COUNT; i++)
				{
					if( i != equipIndex && statusMagnify[i] >= 2)
					{
						statusMagnify[i] = 1;
						PlayerPrefs.SetInt("BuyMagnify" + i, 1);
					}
				}
			}			
		}		
		
	}
	
	public static void ShoppingBuy( int type, int index, int coins)
	{
		if( type == Var.BUTTON_BOW) //bow
		{
			if( index < 0 || index >= Var.MAX_BOWTYPE_COUNT)	  
			{
				return;
			}
					
			// A bow that is already owned returns here, before the coin deduction at the end, so
			// no coins are taken.
			if( statusBow[index])
			{
				return;
			}
			statusBow[index] = true;
			PlayerPrefs.SetInt("BuyBow" + index, 1);		
		}
		else if( type == Var.BUTTON_ARROW) //arrow
		{
			if( index < 0 || index >= Var.MAX_ARROWTYPE_COUNT)	  
			{
				return;
			}
			// A paid arrow (coins > 0) is marked owned. A free one (coins 0 or less) is marked 2
			// and becomes the equipped arrow at once.
			if( coins > 0)
			{
				statusArrow[index] = 1;
			}
			else
			{
				statusArrow[index] = 2;
			}
			if( statusArrow[index] >= 2)
			{
				for( int i = 0; i< Var.MAX_ARROWTYPE_COUNT; i++)
				{
					if( i != index && statusArrow[i] == 2)
					{
						statusArrow[i] = 1;
						PlayerPrefs.SetInt("BuyArrow" + i, 1);
					}
				}
			}
			PlayerPrefs.SetInt("BuyArrow" + index, statusArrow[index]);	
		}	
		else if( type == Var.BUTTON_PART) //particle
		{
			if( index < 0 || index >= Var.MAX_PARTS_COUNT)	  
			{
				return;
			}
			// Each particle purchase adds one. The second purchase reaches 2 and equips it.
			statusParts[index]++;
			PlayerPrefs.SetInt("BuyPart" + index, statusParts[index]);
			if( statusParts[index] >= 2)
			{
				// Only particles A, B and C take part in the single-equip rule. Other equipped
				// particles from the A index onward are demoted to 1.
				if( index == Var.EQUIP_PARTICLE_A_INDEX || index == Var.EQUIP_PARTICLE_B_INDEX || index == Var.EQUIP_PARTICLE_C_INDEX)
				{
					for( int i = Var.EQUIP_PARTICLE_A_INDEX; i < Var.MAX_PARTS_COUNT; i++)
					{
						if( i != index && statusParts[i] >= 2)
						{
							statusParts[i] = 1;
							PlayerPrefs.SetInt("BuyPart" + i, 1);
						}
					}
				}
			}
		}
		else if( type == Var.BUTTON_CHARACTER)
		{
			if( index < 0 || index >= Var.MAX_CHARACTER_COUNT)
			{
				return;
			}
			statusCharacter[index] = true;
			PlayerPrefs.SetInt("BuyCharacter" + index, 1);
		}
		else if( type == Var.BUTTON_MAGNIFY) //magnify
		{
			if( index < 0 || index >= Var.MAX_MAGNIFY_COUNT)	  
			{
				return;
			}
			// Magnify purchases also count upward, with no demotion here.
			statusMagnify[index]++;
			PlayerPrefs.SetInt("BuyMagnify" + index, statusMagnify[index]);
		}		
		
		// Coins are deducted only for a positive price, and only when the branch above did not
		// return early. saveCoins() then saves the new balance.
		if( coins > 0)
		{
			userCoins -= coins;

			saveCoins();
		}
		
	}
	
	public static void SetArrowUsed( int arrowIndex)
	{
		// init() returns at once when already loaded, so calling it unconditionally is harmless.
		init();
		if( arrowIndex < 0 || arrowIndex >= Var.MAX_ARROWTYPE_COUNT)
		{
			return;
		}
		// Resets the arrow to 0, which is not owned.
		statusArrow[arrowIndex] = 0;
		PlayerPrefs.SetInt("BuyArrow" + arrowIndex, 0);
	}
	
	public static int GetMagnifyIndex()
	{
		init();
		for( int i = 0; i< Var.MAX_MAGNIFY_COUNT; i++)
		{
			// Returns the first index at 2 or more, or -1 when no magnify is equipped.
			if( statusMagnify[i] >= 2)
			{
				return i;
			}
		}
		return -1;
	}
		
	public static int GetArrowIndex()
	{
		init();
		for( int i = 0; i< Var.MAX_ARROWTYPE_COUNT; i++)
		{
			// Falls back to arrow 0 when none is marked equipped.
			if( statusArrow[i] >= 2)
			{
				return i;
			}
		}
		return 0;
	}	
	
	public static int GetParticleEquip()
	{
		init();
		// The scan starts at particle A, so entries below that index are never reported as
		// equipped.
		for( int i = Var.EQUIP_PARTICLE_A_INDEX; i < Var.MAX_PARTS_COUNT; i++)
		{
			if( statusParts[i] >= 2)
			{
				return i;
			}
		}
		return -1;
	}
	
	public static int GetScenePlayCount(int scene_index)
	{
		if( !initialized)
		{
			init();
		}
		if( scene_index < 0 || scene_index >= Var.MAX_SCENE_COUNT)
		{
			return 0;
		}
		return sceneCount[scene_index];
	}
	
	public static void SetScenePlayCount( int scene_index)
	{
		if( scene_index < 0 || scene_index >= Var.MAX_SCENE_COUNT)
		{
			return;
		}
		
		// Each call adds one play to the scene and saves the new count.
		sceneCount[scene_index] ++;
		PlayerPrefs.SetInt("SceneCount"+scene_index, sceneCount[scene_index]);
	}
	
	public static void SetRingCount( int ringIndex)
	{
		if( !initialized)
		{
			init();
		}
		if( ringIndex < 0 || ringIndex >= ringCount.Length)
		{
			return;
		}
		ringCount[ringIndex] ++;
		PlayerPrefs.SetInt("RingCount"+ringIndex, ringCount[ringIndex]);
	}
	
	public static int GetRingCount( int ringIndex)
	{
		if( !initialized)
		{
			init();
		}
		if( ringIndex < 0 || ringIndex >= ringCount.Length)
		{
			return 0;
		}
		return ringCount[ringIndex];
	}
	
	public static int GetBestBowBought()
	{
		// Scans from the top, so the result is the highest owned bow index. It is 0 when none is
		// owned.
		for( int i = statusBow.Length - 1; i >= 0; i--)
		{
			if( statusBow[i])
			{
				return i;
			}
		}
		return 0;
	}
	
	public static int GetBestMagnify()
	{
		for( int i = statusMagnify.Length - 1; i >= 0; i--)
		{
			// Any count above 0 counts as owned here, equipped or not.
			if( statusMagnify[i] > 0)
			{
				return i;
			}
		}
		return 0;
	}
	
	public static int GetBowEquipIndex()
	{
		return defaultBow;
	}
	
	public static int GetCharacterIndex()
	{
		return defaultCharacter;
	}
	
	public static int GetArrowStatus(int index)
	{
		return statusArrow[index];
	}
	
	public static int GetPartsStatus(int index)
	{
		return statusParts[index];
	}
	
	public static int GetMagnifyStatus(int index)
	{
		return statusMagnify[index];
	}
	
	public static bool GetCharacterStatus(int index)
	{
		return statusCharacter[index];
	}
	
	public static bool GetBowsBuyStatus(int bowIndex)
	{
		return statusBow[bowIndex];
	}
	
	public static int SetShopEquip(int type, int index)
	{
		if( type == Var.BUTTON_BOW)
		{
			// An unowned bow in range leaves the current default in place, and the method returns
			// that default.
			if( index >= 0 && index < Var.MAX_BOWTYPE_COUNT && !statusBow[index])
			{
				return defaultBow;
			}
			defaultBow = index;
			PlayerPrefs.SetInt("BowDefault", defaultBow);
			return defaultBow;
		}
		else if( type == Var.BUTTON_CHARACTER)
		{
			if( index >= 0 && index < Var.MAX_CHARACTER_COUNT && !statusCharacter[index])
			{
				return defaultCharacter;
			}
			defaultCharacter = index;
			PlayerPrefs.SetInt("CharacterDefault", defaultCharacter);
			return defaultCharacter;			
		}
		// Types other than bow and character change nothing and return 0.
		return 0;
	}
	
	public static void SaveCoins( int coins)
	{
		if( !initialized)
		{
			init();
		}
		// coins is a delta added to the balance; a negative value spends.
		userCoins += coins;
		PlayerPrefs.SetInt( "UserCoins", userCoins);
	}
	
	public static int GetUserCoins()
	{
		if( !initialized)
		{
			init();
		}
		return userCoins;
	}

	/// <summary>
	/// Saves the current in-memory balance without changing it, unlike SaveCoins(int).
	/// </summary>
	public static void saveCoins()
	{
		if( !initialized)
		{
			init();
		}
		PlayerPrefs.SetInt( "UserCoins", userCoins);
	}
	
	public static void DifficultyLevelSave()
	{
		PlayerPrefs.SetInt( "VSDifficultyLevel", VSDifficultyLevel);
	}
	
	public static int DifficultyGet()
	{
		if( !initialized)
		{
			init();
		}
		return VSDifficultyLevel;
	}
	
	public static int DifficultyLevelChange( int step)
	{
		// Wraps around the range 0..4. For example, 4 with +1 becomes 0, and 0 with -1 becomes 4.
		// The change stays in memory until DifficultyLevelSave().
		VSDifficultyLevel += step;
		if( VSDifficultyLevel < VS_DIFFICULTY_MIN_LEVEL)
		{
			VSDifficultyLevel = VS_DIFFICULTY_MAX_LEVEL;
		}	
		if( VSDifficultyLevel > VS_DIFFICULTY_MAX_LEVEL)
		{
			VSDifficultyLevel = VS_DIFFICULTY_MIN_LEVEL;
		}	
		return VSDifficultyLevel;
	}
		
	public static int GetLevelSmallUnlockCount(int levelBig)
	{
		return PlayerPrefs.GetInt( "LevelCount" + levelBig, 0);
	}

	public static int GetLevelSmallStarCount(int levelBig, int levelSmall)
	{
		// The key packs both indexes as levelBig*100+levelSmall. For example, big 2 and small 7
		// give "StarCount207".
		return PlayerPrefs.GetInt( "StarCount" + (levelBig * 100 + levelSmall), 0);
	}
	
	public static void SetLevelSmallStarCount(int levelBig, int levelSmall, int starCount)
	{
		int current = GetLevelSmallStarCount(levelBig, levelSmall);
		// Keeps the best result; a lower star count never overwrites a higher one.
		if( current < starCount)
		{
			PlayerPrefs.SetInt( "StarCount" + (levelBig * 100 + levelSmall), starCount);
		}
	}
	
	public static int GetLevelSmallStarCountTotal( int levelBig)
	{
		int count = 0;
		for(int i = 0; i < Var.MAX_LEVEL_SMALL_COUNT; i++)
		{
			count += GetLevelSmallStarCount(levelBig, i);
		}
		return count;
	}
	
	public static void SetLevelSmallUnlockCount(int levelBig, int levelId)
	{
		int count = GetLevelSmallUnlockCount(levelBig);
		// The unlock count grows only when the finished level is at or past the frontier. For
		// example, with count 3, finishing level 3 gives 4, but replaying level 1 leaves 3.
		if( count > levelId)
		{
			return;
		}
		count += 1;
		PlayerPrefs.SetInt( "LevelCount" + levelBig, count);
	}
	
	public static void SetLevelHighestScore(int levelBig, int levelSmall, int score)
	{
		int prevScore = GetLevelHighestScore( levelBig, levelSmall);
		// Keeps only the highest score for that level.
		if( prevScore < score)
		{
			PlayerPrefs.SetInt( "Score" + (levelBig * 100 + levelSmall), score);
		}
	}
	
	public static int GetLevelHighestScore(int levelBig, int levelSmall)
	{
		return PlayerPrefs.GetInt( "Score" + (levelBig * 100 + levelSmall), 0);
	}
	
	public static bool GetLevelBigLockStatus( int levelBig)
	{
		// No default is given, so a level with nothing saved reads as 0, which is not 1.
		return PlayerPrefs.GetInt( "LevelBig" + levelBig) == 1;
	}
	
	public static void SetLevelBigLockStatus( int levelBig)
	{
		PlayerPrefs.SetInt( "LevelBig" + levelBig, 1);
	}
	
	public static void InitScoreArray()
	{
		// Zeroes all 2 by 20 slots before a new match fills them.
		for( int k = 0; k < 2; k++)
		{
			for( int i = 0; i < 20; i++)
			{
				scoreArray[k, i] = 0;
			}
		}
	}
	
	/// <summary>
	/// Fills only the first five of the twenty slots for that player. player is the player row (0 =
	/// A, 1 = B).
	/// </summary>
	public static void SetScoreArray( int player, zenradex.CCScoreArray scores)
	{
		if( scores == null)
		{
			return;
		}
		scoreArray[player, 0] = scores.Score1;
		scoreArray[player, 1] = scores.Score2;
		scoreArray[player, 2] = scores.Score3;
		scoreArray[player, 3] = scores.Score4;
		scoreArray[player, 4] = scores.Score5;		
	}

	public static void SetPVPResponse( zenradex.CCPVPResponse response)
	{
		if( response == null)
		{
			return;
		}
		pvpType = response.Type;
		pvpArrowIndex = response.ArrowIndex;
		pvpAimPos = new Vector3( response.AimPx, response.AimPy, response.AimPz);
		SetScoreArray( 0, response.ScoreA);
		SetScoreArray( 1, response.ScoreB);
		Debug.Log( "pvp res: " + pvpType + "  " + pvpArrowIndex);
		// A reply to the opponent's move hands the next turn to this player.
		pvpNextIsMyTurn = true;
		pvpNextRoundIndex = response.NextRound;
		if( response.HasRoundState)
		{
			// Round state is kept only when present. Otherwise it is cleared, so data from an
			// earlier round is not reused.
			pvpNextRoundData = response.RoundState;
		}
		else
		{
			pvpNextRoundData = null;
		}
	}

	public static void SetShootResponse( zenradex.CCShootResponse response)
	{
		if( response == null)
		{
			return;
		}
		SetScoreArray( 0, response.ScoreA);
		SetScoreArray( 1, response.ScoreB);
		// After this player's own shot is acknowledged, the next turn belongs to the opponent.
		pvpNextIsMyTurn = false;
		pvpNextRoundIndex = response.NextRound;
		Debug.Log( "shoot response: " + response.NextRound);
		if( response.HasRoundState)
		{
			pvpNextRoundData = response.RoundState;
		}
		else
		{
			pvpNextRoundData = null;
		}
	}

	public static void SetMatchResponse( zenradex.CCMatchResponse response)
	{
		if( response == null)
		{
			return;
		}
		if( response.HasOpponentInfo)
		{
			ItemManager.Instance().SetOppoInfo( response.OpponentInfo);
		}
		if( response.HasSelfInfo)
		{
			ItemManager.Instance().UpdatePlayerInfo( ApiCode.API_MATCH_REQUEST, response.SelfInfo, -1);
		}
		// Resets the result, pvp type and next-round markers to -1 so that nothing from a previous
		// match carries into this one.
		gameResult = -1;
		pvpType = -1;
		pvpNextRoundIndex = -1;
		isMyTurn = response.IsFirst;
		contestType = response.ContestType;
		LogUtils.w( "======turn:  " + isMyTurn);
		// The entry fee and reward come from the map registered for this contest type.
		zenradex.CCMap map = ItemManager.Instance().GetMap( contestType);
		EntryFee = map.EntryFee;
		RewardCoin = map.Reward;
		bulleye_enabled = map.BulleyeEnabled;
		bulleye_enabled = false;
		roundIndex = response.Round;
		vsOnlineData = response.RoundState;
		// Wind speed for the first round is taken from the round state that arrived with the
		// match.
		airSpeed = vsOnlineData.WindSpeed;
		SetScoreArray( 0, response.ScoreA);
		SetScoreArray( 1, response.ScoreB);
	}
}
