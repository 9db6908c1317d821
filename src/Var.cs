/*
 * Holds the game's shared constants and tunable tables: the two player ids, timing and network
 * limits, toast, dialog, event and achievement codes, and the shop data for bows, arrows, parts,
 * characters and scopes. Most item tables are parallel arrays indexed by the same item number, so
 * one item's price, name and description sit at the same index in several arrays. Fields declared
 * static rather than const can be changed at runtime and are shared by every user. GetMagnifyScale
 * is the only method; it looks up a scope scale from the two magnify tables.
 */
using System;
using UnityEngine;

public class Var
{
    public static bool DEBUG = false;
    /// <summary>
    /// ID_SELF and ID_OPPO are used as array indices, for example as the first dimension of the
    /// score label grid and score array, so they must stay 0 and 1.
    /// </summary>
    public const int ID_SELF = 0;
    public const int ID_OPPO = 1;
    public const int TIME_VS_ONLINE = 25;     
    public const int TIME_NORMAL = 10;        

    public static int DISABLE_ANDROID_SDK_LEVEL = 10;
    public static int DISABLE_MEMORY = 200;
    /// <summary>
    /// One flag per scene, five entries, matching MAX_SCENE_COUNT and sceneNames; the last entry,
    /// at SCENE_CHRISTMAS_INDEX, is false.
    /// </summary>
    public static bool[] is_scene_has_light = new bool[]{ true, true, true, true, false };
    public static bool[] is_seagul_show = new bool[]{ true, true, true, true, false };

    #region Const
    public const int DIALOG_LOADING = 1;

    public const int TIME_HEART_BEAT_NOT_RESPONSE = 45;
    public const int TIME_LOST_CONNECTION = 70;

    public const int STATUS_OK = 1;
    public const int STATUS_ERROR = 0;

    public const int MAX_CONNECT_TIMES = 50;
    public const int MAX_ICON_COUNT = 7;
    /// <summary>
    /// SCORE_COUNT sizes the scoreboard's label grid and bounds its loops, so each board needs that
    /// many numbered score children.
    /// </summary>
    public const int SCORE_COUNT = 5;

    /// <summary>
    /// Index 4 is the last of the five scenes, the one named CHRISTMAS EVE in sceneNames.
    /// </summary>
    public const int SCENE_CHRISTMAS_INDEX = 4;
    #endregion


    #region Config
    //shop
    public static int BUY_COIN_COST = 1000;
    public static int BUY_ARROW_COUNT = 1;

    //Dialog
    public static float DIALOG_DISMISS_DURATION = 0.2f;
    public static float DIALOG_DISMISS_DURATIONX = 0.21f;
    public static float DIALOG_STARTUP_DURATION = 0.2f;
    #endregion


    #region Achievement
    //TOAST ID
    public const int TOAST_ID_LEAVE_IN_GAME = 101;
    public const int TOAST_ID_LEAVE_AFTER_GAME = 102;
    public const int TOAST_ID_REMATCH_SEND_SUCCESS = 103;
    public const int TOAST_ID_MATCH_FAILED = 104;
    public const int TOAST_ID_CHANGE_NAME_SUCCESS = 105;
    public const int TOAST_ID_CHANGE_NAME_FAILED = 106;
    public const int TOAST_ID_SEND_MESSAGE_SUCCESS = 107;
    public const int TOAST_ID_SEND_MESSAGE_FAILED = 108;
    public const int TOAST_ID_LOGIN_SUCCESS = 109;
    public const int TOAST_ID_CONNECT_FAILED = 110;
    public const int TOAST_ID_REMATCH_REJECT = 111;
    public const int TOAST_ID_LOST_CONNECTION = 112;
    public const int TOAST_ID_NO_INTERNET_ACCESS = 113;

    public const int DIALOG_ORIGINAL_CHAT = 501;
    public const int DIALOG_ORIGINAL_CHANGENAME = 502;

    //pvp result
    public const int PVP_TYPE_ERROR = -1;
    public const int PVP_TYPE_NONE = 0;
    public const int PVP_TYPE_AIMING = 1;
    public const int PVP_TYPE_SHOOT = 2;

    public const int PVP_RESULT_WIN = 1;
    public const int PVP_RESULT_LOSE = 2;
    public const int PVP_RESULT_DRAW = 3;

    public const int PVP_LEAVE_IN_GAME = 1;
    public const int PVP_LEAVE_AFTER_GAME = 2;
    public const int PVP_LEAVE_CONNECTION = 3;

    //EVENT
    public const string Event_DialogHide = "hide";
    public const string Event_DialogShow = "show";
    public const int BUTTON_ID_BACK = -100;

    //Achievement
    public const int ACHIEVEMENT_TYPE_SCENE_0 = 1;
    public const int ACHIEVEMENT_TYPE_SCENE_1 = 2;
    public const int ACHIEVEMENT_TYPE_SCENE_2 = 3;
    public const int ACHIEVEMENT_TYPE_SCENE_3 = 4;
    public const int ACHIEVEMENT_TYPE_SCENE_4 = 5;

    public const int ACHIEVEMENT_TYPE_RING8 = 6;
    public const int ACHIEVEMENT_TYPE_RING9 = 7;
    public const int ACHIEVEMENT_TYPE_RING10 = 8;
    public const int ACHIEVEMENT_TYPE_RING11 = 9;

    public const int ACHIEVEMENT_TYPE_WINS = 10;
    public const int ACHIEVEMENT_TYPE_WINS_STREAK = 11;

    public const int ACHIEVEMENT_TYPE_LEVEL = 12;
    public const int ACHIEVEMENT_TYPE_LOGIN_DAYS = 13;

    public const int ENENT_DAILY_LOGIN = 0;

    //Stat Event
    public const int EVENT_ONSALE_BUY = 41;
    public const int EVENT_BUTTON_RATE = 50;
    public const int EVENT_BUTTON_HELP = 51;
    public const int EVENT_BUTTON_MOREGAME = 52;

    /// <summary>
    /// The level event bases are spaced 200 apart, from 100 up to 1100.
    /// </summary>
    public const int EVENT_LEVEL_CLICK = 100;
    public const int EVENT_LEVEL_COMPLETE = 300;
    public const int EVENT_LEVEL_STAR1 = 500;
    public const int EVENT_LEVEL_STAR2 = 700;
    public const int EVENT_LEVEL_STAR3 = 900;
    public const int EVENT_LEVEL_FULLSCORE = 1100;
    public const int EVENT_LEVEL_BUY_ONE_MORE = 5000;

    public const int EVENT_CHALLENGE_CLICK = 2000;
    public const int EVENT_CHALLENGE_COMPLETE = 2010;
    public const int EVENT_CHALLENGE_BUY_ONE_MORE = 2020;

    public const int EVENT_PURCHASE = 3000;
    public const int EVNET_SHOP_BOW = 3010;
    public const int EVNET_SHOP_ARROW = 3020;
    public const int EVENT_SHOP_CHARACTER = 3030;
    public const int EVENT_SHOP_PARTS = 3040;
    public const int EVENT_SHOP_MAGNIFY = 3050;
    //num: coin level
    public const int EVENT_BUY_0 = 4000;
    public const int EVENT_BUY_1 = 4001;

    public const int EVENT_PVP_BUTTON_LOGIN = 6001;
    public const int EVENT_PVP_LOGIN_SUCCESS = 6002;
    public const int EVENT_PVP_LOGIN_FAILED = 6003;
    public const int EVENT_PVP_KICK_OFF = 6004;

    #endregion

    #region StatData
    /// <summary>
    /// MAX_SCENE_COUNT equals the length of sceneNames, is_scene_has_light, is_seagul_show,
    /// unlockCoins and LEVEL_PASS_STAR_COUNT, all of which hold five entries.
    /// </summary>
    public const int MAX_VS_LEVEL_COUNT = 5;
    public const int MAX_LEVEL_BIG_COUNT = 5;
    public const int MAX_LEVEL_SMALL_COUNT = 30;
    public const int MAX_SCENE_COUNT = 5;
    public const int LEVEL_STAR_TOTAL = 75;

    /// <summary>
    /// One entry per scene; the first scene needs 0 stars.
    /// </summary>
    public static int[] LEVEL_PASS_STAR_COUNT = new int[]{ 0, 50, 60, 65, 65 };
    #endregion

    #region Item warning
    public const int MAX_BOWTYPE_COUNT = 7;
    public const int MAX_ARROWTYPE_COUNT = 10;
    public const int MAX_PACKAGE_COUNT = 6;
    public const int MAX_PARTS_COUNT = 6;
    public const int MAX_CHARACTER_COUNT = 2;
    public const int MAX_MAGNIFY_COUNT = 5;

    /// <summary>
    /// One coin amount per scene, rising by 20000 from 0 for the first scene.
    /// </summary>
    public static int[] unlockCoins = new int[]{ 0, 20000, 40000, 60000, 80000 };
    /// <summary>
    /// Seven daily reward amounts.
    /// </summary>
    public static int[] dailyReward = new int[]{ 100,125,150,175,205,235,300 };
    /// <summary>
    /// coinStrings and coinDesp are parallel, with six entries each. coinCount has eight entries,
    /// and its first six pair with them in order.
    /// </summary>
    public static string[] coinStrings = new string[]{ "$1.99", "$4.99", "$9.99", "$19.99", "$49.99", "$99.99" };
    public static string[] coinDesp = new string[]{ "A Few Coins", "Some Coins", "Many Coins", "Small Pile of Coins", 
        "Large Pile of Coins", "Piles of Coins" };
    /// <summary>
    /// For example, index 2 pairs "$9.99", "Many Coins" and 30000 coins.
    /// </summary>
    public static int[] coinCount = new int[]
    { 5000, 13000, 30000, 65000, 170000, 350000, 0, 0 };


    //type: 0,1,2,3,4 main window tab
    public const int BUTTON_BOW = 0;
    public const int BUTTON_ARROW = 1;
    public const int BUTTON_PART = 2;
    public const int BUTTON_CHARACTER = 3;
    public const int BUTTON_MAGNIFY = 4;

    public const int WARN_BUY_NAVIGATOR = 0;
    public const int WARN_BUY_STABILISER = 1;
    public const int WARN_TUTORIAL_OVER = 2;
    public const int WARN_DISTANCE_PROBLEM = 3;
    public const int WARN_UNLOCK_LEVEL = 4;
    /// <summary>
    /// The arrow warning codes span nine values, 5 to 13 inclusive.
    /// </summary>
    public const int WARN_BUY_ARROW1 = 5;
    public const int WARN_BUY_ARROW_MAX = 13;

    public const int WARN_LEAVE_ONLINE_GAME = 100;
    public const int WARN_CONNECTING_SERVER = 101;
    public const int WARN_PLEASE_WAIT = 102;
    public const int WARN_NO_NETWORK_ACCESS = 103;
    public const int WARN_CHRISTMAS_LEVEL = 104;

    /// <summary>
    /// The six equip indices follow the order of partNames: quiver, sight, stabilisers and three
    /// particle effects.
    /// </summary>
    public const int EQUIP_ARROW_PACKAGE_INDEX = 0;
    public const int EQUIP_NAVIGATOR_INDEX = 1;
    public const int EQUIP_STABILITY_INDEX = 2;
    public const int EQUIP_PARTICLE_A_INDEX = 3;
    public const int EQUIP_PARTICLE_B_INDEX = 4;
    public const int EQUIP_PARTICLE_C_INDEX = 5;

    public const int VS_UNLOCK_LEVEL = 9;

    public const int RATE_LEVEL = 2;


    #endregion

    #region bow property
    /// <summary>
    /// bowPrices, bowStability, bowDistanceProgress, bowStabilityProgress, bowNames and bowDesp
    /// each hold seven entries, matching MAX_BOWTYPE_COUNT; bowDistance and bowAimSpeedRatio hold
    /// eight.
    /// </summary>
    public static int bowStabilityMax = 6;
    public static int[] bowPrices = new int[]{ 0, 2000, 8000, 30000, 55000, 88000, 130000 };
    public static int[] bowStability = new int[]{ 1, 2, 3, 4, 5, 6, 6 };
    public static int[] bowDistance = new int[] { 30, 40, 50, 55, 60, 60, 70, 80 };
    public static float[] bowDistanceProgress = new float[]{ 0.3f, 0.4f, 0.5f, 0.55f, 0.6f, 0.7f, 0.8f };
    /// <summary>
    /// Each value is bowStability over bowStabilityMax: 1/6 gives 0.1666667, 4/6 gives 0.6666667
    /// and 6/6 gives 1.
    /// </summary>
    public static float[] bowStabilityProgress = new float[]
    { 0.1666667f, 0.33333f, 0.5f, 0.6666667f, 0.8333333f, 1f, 1f };

    public static float[] bowAimSpeedRatio = new float[]
    { 1f, 1.1f, 1.2f, 1.3f, 1.4f, 1.5f, 1.6f, 1.6f };

    public static string[] bowNames = new string[]
        {
            "Aluminum composite",
            "Golden recurve",
            "Alloy composite",
            "Carbon composite",
            "Golden composite",
            "Niello composite",
            "Deluxe Christmas"
        };

    public static string[] bowDesp = new string[]
    {
        "Entry-level Bow\n\nIt is made of lightweight material with less power and stability\n\n"
        +"[ff8800]Easy to learn but hard to get high score[-]"
        +"\n\n[00ff00]Available: Permanent[-]",

        "Newbie-level bow\n\nGold is added to make it more powerful and stable \n\n"
        +"[ff8800]Easy to learn but hard to get high score[-]"
        +"\n\n[00ff00]Available: Permanent",

        "Foundation-level bow\n\nIt is made of multicomponent alloys to make it lighter and more powerful. The power and stability have improved a lot.\n\n"
        +"[ff8800]A little hard to learn, but easier to get high score[-]"
        +"\n\n[00ff00]Available: Permanent[-]",

        "Advanced-level bow\n\nCarbon is added to make it lighter and more powerful. The power and stability have improved a lot.\n\n"
        +"[ff8800]A little hard to learn, but easy to get high score[-]"
        +"\n\n[00ff00]Available: Permanent[-]",

        "Master-level bow\n\nIt is made of the mixture of gold and alloy to make it lighter and powerful. The power and stability have improved a lot.\n\n"
        +"[ff8800]Very hard to learn, but very easy to get high score[-]"
        +"\n\n[00ff00]Available: Permanent [-]",

        "Top-level bow\n\nNiello is added to make it lighter and powerful. The power and stability have improved a lot.\n\n"
        +"[ff8800]Extremrely hard to learn, but very easy to get high score[-]"
        +"\n\n[00ff00]Available: Permanent [-]",

        "Christmas bow\n\nDesigned for Christmas night. The power and stability reached its maximum.\n\n"
        +"[ff8800]Extremrely hard to learn, but very easy to get high score[-]"
        +"\n\n[00ff00]Available: Permanent [-]"
    };
    #endregion

    #region arrow property
    /// <summary>
    /// The arrow tables hold ten entries each, matching MAX_ARROWTYPE_COUNT. Index 0 has price 0,
    /// stability 0 and an empty tip.
    /// </summary>
    public static int arrowStabilityMax = 5;
    public static int[] arrowPrices = new int[]{ 0, 100, 200, 300, 600, 1000, 2000, 4000, 2500, 5000 };
    public static float[] arrowStability = new float[]{ 0f, 1f, 2f, 3f, 3.5f, 4f, 4.5f, 5f, 4.5f, 5f };
    /// <summary>
    /// Each value is arrowStability over arrowStabilityMax, for example 3.5/5 gives 0.7 and 4.5/5
    /// gives 0.9.
    /// </summary>
    public static float[] arrowStabilityProgress = new float[]{ 0f, 0.2f, 0.4f, 0.6f, 0.7f, 0.8f, 0.9f, 1f, 0.9f, 1f };
    /// <summary>
    /// The number in each tip is the arrowStability value at the same index, shown as a negative.
    /// </summary>
    public static string[] arrowWarnTips = new string[]
    {
        string.Empty,
    	"[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-1[-]",
        "[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-2[-]",
        "[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-3[-]",
        "[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-3.5[-]",
        "[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-4[-]",
        "[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-4.5[-]",
        "[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-5[-]",
        "[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-4.5[-]",
        "[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-5[-]"
    };
    public static string[] arrowNames = new string[]
        {
            "Black bamboo",
            "Mulberry wood",
            "Elmwood",
            "Alloy arrow",
            "Carbon",
            "Meteor",
            "Hooked arrow",
            "Mechanical",
            "Golden Hook",
            "Christmas Phantom"
        };
    public static string[] arrowDesp = new string[]
        {
            "It is prone to be affected by the wind and has poor accuracy due to its poor hardness and light weight"
            +"\n\n[00ff00]Function: None\n\n"
            +"Available: Permanent [-]",

            "It is prone to be affected by wind and has poor accuracy, because it is straight, lightweight and warp-proof"
            +"\n\n[00ff00]Function:\n"
            +"Wind speed effects on arrow[-] [ffbb00]-1[-]\n\n"
            +"[00ff00]Available: 1 Match[-]",

            "It is hard to be affected by wind and has high accuracy, because it is hard, heavy and warp-proof"
            +"\n\n[00ff00]Function:\n"
            +"Wind speed effects on arrow[-] [ffbb00]-2[-]\n\n"
            +"[00ff00]Available: 1 Match[-]",

            "It is hard to be affected by wind and has higher accuracy, because it is hard, heavy and warp-proof"
            +"\n\n[00ff00]Function:\n"
            +"Wind speed effects on arrow[-] [ffbb00]-3[-]\n\n"
            +"[00ff00]Available: 1 Match[-]",

            "It is hardly to be affected by wind and has the highest accuracy, because it is very hard, heavy, stable and warp-proof"
            +"\n\n[00ff00]Function:\n"
            +"Wind speed effects on arrow[-] [ffbb00]-3.5[-]\n\n"
            +"[00ff00]Available: 1 Match[-]",

            "It is hardly to be affected by wind and has the highest accuracy, because it is very hard, heavy, stable and warp-proof"
            +"\n\n[00ff00]Function:\n"
            +"Wind speed effects on arrow[-] [ffbb00]-4[-]\n\n"
            +"[00ff00]Available: 1 Match[-]",

            "It is hardly to be affected by wind and has the highest accuracy, because it is very hard, heavy, stable and warp-proof"
            +"\n\n[00ff00]Function:\n"
            +"Wind speed effects on arrow[-] [ffbb00]-4.5[-]\n\n"
            +"[00ff00]Available: 1 Match[-]",

            "It is hardly to be affected by wind and has the highest accuracy, because it is very hard, heavy, stable and warp-proof"
            +"\n\n[00ff00]Function:\n"
            +"Wind speed effects on arrow[-] [ffbb00]-5[-]\n\n"
            +"[00ff00]Available: 1 Match[-]",

            "It is too fast to be noticed, everyone can only see a golden flash. It is hardly to be affected by wind and has the super high accuracy."
            +"\n\n[00ff00]Function:\n"
            +"Wind speed effects on arrow[-] [ffbb00]-4.5[-]\n\n"
            +"[00ff00]Available: 1 Match[-]",

            "You have only one chance to own it in a year. It is said that this arrow will bring people happiness and peace when it comes out. It has the highest accuracy and stability, nothing can stop it."
            +"\n\n[00ff00]Function:\n"
            +"Wind speed effects on arrow[-] [ffbb00]-5[-]\n\n"
            +"[00ff00]Available: 1 Match[-]"
        };
    #endregion

    #region equipement item
    /// <summary>
    /// partsPrices and partNames hold six entries, matching MAX_PARTS_COUNT. arrowPackagePrices
    /// holds six, matching MAX_PACKAGE_COUNT.
    /// </summary>
    public static int[] partsPrices = new int[]{ 0, 1000, 500, 3000, 4000, 5000 };
    public static int[] arrowPackagePrices = new int[]{ 0, 3000, 10000, 20000, 40000, 60000 };
    public static string[] partNames = new string[]
        {
            "Quiver",
            "Bow sight",
            "Stabilisers",
            " Flamestrike",
            "Sky Lighting",
            "Light of Woods"
        };
    public static string[] partDesp = new string[]
        {
            "Quiver will increase the initial amount of arrows. You can upgrade it with coins.\n\n"
            +"[00ff00]Function:[-]\n"
            +"[00ff00]Lv.1: The initial arrow[-] [ffbb00]+1[-]\n"
            +"[00ff00]Lv.2: The initial arrow[-] [ffbb00]+2[-]\n"
            +"[00ff00]Lv.3: The initial arrow[-] [ffbb00]+3[-]\n"
            +"[00ff00]Lv.4: The initial arrow[-] [ffbb00]+4[-]\n"
            +"[00ff00]Lv.5: The initial arrow[-] [ffbb00]+5[-]" 
            +"\n\n"
            +"[00ff00]Available: Permanent[-]",

            "Bow sight will help you shoot the bull's eye,but no longer award extra arrows."
            +"\n\n[00ff00]Function:\n"
            +"The score[-] [ffbb00]=10[-]\n\n"
            +"[00ff00]Available: 1 shot[-]",

            "Stabiliser will increase the stability of bow while shooting to get higher score."
            +"\n\n[00ff00]Function:\n"
            +"Bow stability [-] [ffbb00]+1[-]\n\n"
            +"[00ff00]Available: 1 shot[-]",

            "Make you full of desire to fight.",
            "It looks like boundless blue sky. ",
            "It is fresh and full of vitality."
        };
    #endregion

    #region character property
    /// <summary>
    /// Two characters, matching MAX_CHARACTER_COUNT; the first costs 0.
    /// </summary>
    public static int[] characterPrices = new int[]{ 0, 20000 };
    public static string[] characterNames = new string[]{ "JAY", "RIERA" };
    public static string[] characterDesp = new string[]{ 
        "Jay used to serve in the army. And he aspires to be a professional archer because of the zeal for archery.",
        "Riera looks attactive. Her dream is to become a professional archer due to the zeal for archery."
    };
    #endregion

    #region magnify
    /// <summary>
    /// Five scopes, matching MAX_MAGNIFY_COUNT and the five rows of magnifyScale; the scope index
    /// is the row used by GetMagnifyScale.
    /// </summary>
    public static int[] magnifyPrices = new int[]{ 5000, 20000, 40000, 80000, 120000 };
    public static string[] magnifyNames = new string[]
        {
            "Red Dot Scope",
            "Premium Sight",
            "Sentry Scope",
            "Sniper Scope",
            "Eagle Eye Sight"
        };
    public static string[] magnifyDesp = new string[]
        {
            "A common scope that is widely used in armies. It can help you aim targets nearby easily.\n\n"
            +"[00ff00]Function: Increase magnification slightly.\n\n"
            +"Available: Permanent [-]",

            "A good scope suits the most cases in archery matches.Aim becomes easier now.\n\n"
            +"[00ff00]Function: 2X scope. Increase magnification very well.\n\n"
            +"Available: Permanent [-]",

            "An uncommon scope in ragular mathes, but it is really useful and helpful if you wish high scores.\n\n"
            +"[00ff00]Function: 4X scope. Increase magnification obviously.\n\n"
            +"Available: Permanent [-]",

            "A rare scope that few archery players had used it. It will help you aim the bull's eye clearly. \n\n"
            +"[00ff00]Function: 8X scope. Increase magnification greatly.\n\n"
            +"Available: Permanent [-]",

            "A legendary scope that most of the players have never seen it before. No scopes are better than it.\n"
            +"[00ff00]Function: 16X scope. Increase magnification significantly.\n\n"
            +"Available: Permanent [-]"
        };

    /// <summary>
    /// There are eleven distances, from 10 to 60 in steps of 5; each one is the upper bound of the
    /// magnifyScale column at the same index.
    /// </summary>
    public static float[] magnifyDis = new float[]{ 10f, 15f, 20f, 25f, 30f, 35f, 40f, 45f, 50f, 55f, 60f };

    /// <summary>
    /// Rows are scopes and columns are distance buckets. Each row rises by a fixed step, 0.65 for
    /// row 0 (4.1, 4.85, 5.5) and 0.4 for row 4, and values fall as the row index grows.
    /// </summary>
    public static float[,] magnifyScale = new float[,] { 
        { 4.1f, 4.85f, 5.5f, 6.15f, 6.8f, 7.45f, 8.1f, 8.75f, 9.4f, 10.05f, 10.7f }, 
        { 3.5f, 4.05f, 4.6f, 5.15f, 5.7f, 6.25f, 6.8f, 7.35f, 7.9f, 8.45f, 9f }, 
        { 2.7f, 3.15f, 3.6f, 4.05f, 4.5f, 4.95f, 5.4f, 5.85f, 6.3f, 6.75f, 7.2f }, 
        { 1.7f, 2.1f, 2.5f, 2.9f, 3.3f, 3.7f, 4.1f, 4.5f, 4.9f, 5.3f, 5.7f }, 
        { 0.6f, 1f, 1.4f, 1.8f, 2.2f, 2.6f, 3f, 3.4f, 3.8f, 4.2f, 4.6f }
    };
    public static string[] sceneNames = new string[]
    {
        "PINE FOREST", "ARCHERY FIELD", "DEADLY DESERT", "RAIN FOREST", "CHRISTMAS EVE"
	};
    /// <summary>
    /// vsOppoNames and vsOppoNamesX list the same five opponents, in upper case and in mixed case,
    /// matching MAX_VS_LEVEL_COUNT.
    /// </summary>
    public static string[] vsOppoNames = new String[]{
        "GALIAZZO", "SIMON", "TOMI", "JAY", "JUSTIN"
    };
    public static string[] vsOppoNamesX = new string[]{
        "Galiazzo", "Simon", "Tomi", "Jay", "Justin"
    };
    /// <summary>
    /// The three tutorial prompts are listed in order.
    /// </summary>
    public static string[] tutorialText = new string[]{
        "Touch the Screen", "Touch the screen, and move to aim", "Release to shoot"
    };
    #endregion

    #region Functions
    /// <summary>
    /// Returns the scale for a scope at a target distance by taking the first distance bucket that
    /// the distance falls into, then reading that column in the scope's row.
    /// </summary>
    public static float GetMagnifyScale(float targetDis, int mag_index)
    {
        // An index outside the five rows returns 0 instead of reading past the table.
        if (mag_index < 0 || mag_index >= magnifyScale.GetLength(0))
        {
            return 0;
        }
        int max = magnifyDis.Length;
        for (int i = 0; i < max; i++)
        {
            // The 0.1 allowance keeps values just over a bound in the lower bucket. For example, a
            // distance of 22 fails at 10.1, 15.1 and 20.1 and passes at 25.1, so column 3 is used,
            // giving 6.15 for scope 0. Zero or negative distances land in column 0.
            if (targetDis < magnifyDis[i] + 0.1f)
            {
                return magnifyScale[mag_index, i];
            }
        }
        // Distances of 60.1 or more use the last column, the largest scale in the row.
        return magnifyScale[mag_index, max - 1];
    }
    #endregion
}
