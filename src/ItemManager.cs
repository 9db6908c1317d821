/*
 * Holds the game's player state in one lazily built instance: the local user and the current
 * opponent as Player objects, ranks by user id, the map list, reward amounts and a clock offset
 * from the server. UpdatePlayerInfo replaces the local user from server data and then pushes
 * level, experience, name and icon to every registered ChangeListener. The narrower notify methods
 * push only the icon or only the name. Getters that take an id return the local user's data when
 * the id equals Var.ID_SELF and the opponent's otherwise, with fixed defaults when that player is
 * absent. Levels come from the cumulative table exp_array, where level L spans exp_array[L-1] up
 * to exp_array[L].
 */
using System;
using System.Collections;
using System.Collections.Generic;
using zenradex;
using UnityEngine;

public class ItemManager
{
    /// <summary>
    /// Top level. A player at this level reports full progress, and the experience getters return
    /// their fallback values instead of reading the table.
    /// </summary>
    public const int MAX_LEVEL = 99;

    private ItemManager()
    {
    }

    /// <summary>
    /// When true, SetOppoInfo pushes event 18000 to NetManager after storing the opponent.
    /// </summary>
    public static bool is_show_rank = false;

    public static bool is_using_online_player = false;

    public static bool is_oppo_robot = false;

    public static bool is_oppo_left = false;

    /// <summary>
    /// Cumulative experience needed for each level: index L-1 is where level L starts and index L
    /// is where it ends, so level 2 spans 100 to 265. The table has 101 entries, indices 0 to 100,
    /// so every level from 1 up to MAX_LEVEL has both bounds.
    /// </summary>
    public static readonly long[] exp_array = new long[]
    {
        0L, 100L, 265L, 463L, 694L, 958L, 1255L, 1585L, 1943L, 2438L, 2960L, 3510L, 4088L, 4693L, 5325L,
        5985L, 6673L, 7388L, 8130L, 9010L, 9918L, 10853L, 11815L, 12805L, 13823L, 14868L, 15940L, 17040L, 18168L,
        19433L, 20731L, 22062L, 23426L, 24823L, 26253L, 27716L, 29212L, 30741L, 32303L, 34008L, 35746L, 37517L, 39321L, 41158L,
        43028L, 44931L, 46867L, 48836L, 50838L, 52983L, 55458L, 57971L, 60523L, 63114L, 65743L, 68410L, 71116L, 73861L,
        76644L, 79592L, 82584L, 85620L, 88700L, 91824L, 94992L, 98204L, 101460L, 104760L, 108104L, 111624L, 115188L,
        118796L, 122448L, 126144L, 129884L, 133668L, 137496L, 141368L, 145284L, 149409L, 153589L, 157824L, 162114L,
        166459L, 170859L, 175314L, 179824L, 184389L, 189009L, 193684L, 198524L, 203424L, 208385L, 213407L, 218489L,
        223631L, 228834L, 234098L, 239422L, 244806L, 1000000000
    };

    /// <summary>
    /// Built on the first call and reused until dispose clears it. After that, the next call starts
    /// from an empty state with no listeners, user or ranks.
    /// </summary>
    public static ItemManager Instance()
    {
        if (_instance == null)
        {
            _instance = new ItemManager();
        }
        return _instance;
    }

    public static void dispose()
    {
        try
        {
            _instance = null;
        }
        catch (Exception ex)
        {
            LogUtils.w(ex);
        }
    }

    /// <summary>
    /// Adds the listener once, compared by reference, then pushes the current level, experience and
    /// name to it straight away, even if it was already registered. The icon is not pushed here.
    /// With no user, the listener gets level 1, 100 of 100 experience, progress 1 and an empty
    /// name.
    /// </summary>
    public void registerChangeListener(ChangeListener listener)
    {
        if (listener == null)
        {
            return;
        }
        bool registered = false;
        int i = 0;
        int count = listener_list.Count;
        while (i < count)
        {
            // Entries that are not ChangeListener objects are skipped.
            ChangeListener changeListener = listener_list[i] as ChangeListener;
            if (changeListener != null && listener == changeListener)
            {
                registered = true;
                break;
            }
            i++;
        }
        if (!registered)
        {
            listener_list.Add(listener);
        }
        if (user != null)
        {
            listener.addExp(user.level, GetExpCurrent(), GetExpToNext(), GetLevelProgress());
            listener.setUserName(user.user_name);
            return;
        }
        listener.addExp(1, GetExpCurrent(), GetExpToNext(), GetLevelProgress());
        listener.setUserName(string.Empty);
    }

    /// <summary>
    /// Values are read once before the loop, so every listener gets the same snapshot. With no user
    /// they fall back to level 1, an empty name and icon 0.
    /// </summary>
    public void notifyChangeListeners()
    {
        int level = (user == null) ? 1 : user.level;
        string userName = (user == null) ? string.Empty : user.user_name;
        long expCurrent = GetExpCurrent();
        long expToNext = GetExpToNext();
        float levelProgress = GetLevelProgress();
        int iconIndex = (user == null) ? 0 : user.icon_index;
        int i = 0;
        int count = listener_list.Count;
        while (i < count)
        {
            ChangeListener changeListener = listener_list[i] as ChangeListener;
            if (changeListener != null)
            {
                changeListener.addExp(level, expCurrent, expToNext, levelProgress);
                changeListener.setUserName(userName);
                changeListener.setIconIndex(iconIndex);
            }
            i++;
        }
    }

    /// <summary>
    /// SetIconIndex changes the icon without notifying, so this pushes only the icon to each
    /// listener.
    /// </summary>
    public void notifyChangeIconIndex()
    {
        int iconIndex = (user == null) ? 0 : user.icon_index;
        LogUtils.w("====notifyAll " + listener_list.Count + this);
        int i = 0;
        int count = listener_list.Count;
        while (i < count)
        {
            ChangeListener changeListener = listener_list[i] as ChangeListener;
            LogUtils.w("notify listeners:" + changeListener);
            if (changeListener != null)
            {
                changeListener.setIconIndex(iconIndex);
            }
            i++;
        }
    }

    /// <summary>
    /// SetUserName changes the name without notifying, so this pushes only the name to each
    /// listener.
    /// </summary>
    public void notifyChangeUserName()
    {
        string userName = (user == null) ? string.Empty : user.user_name;
        LogUtils.w("=== notify change name: " + userName);
        int i = 0;
        int count = listener_list.Count;
        while (i < count)
        {
            ChangeListener changeListener = listener_list[i] as ChangeListener;
            if (changeListener != null)
            {
                changeListener.setUserName(userName);
            }
            i++;
        }
    }

    public bool IsTaskAwardCollected(int taskId)
    {
        return user != null && user.IsTaskCollected(taskId);
    }

    /// <summary>
    /// Stores the opponent as a new Player and upserts it into playerMap by user id, so a repeated
    /// id replaces the earlier entry.
    /// </summary>
    public void SetOppoInfo(CCPlayer player)
    {
        if (player == null)
        {
            return;
        }
        oppo_user = new Player(player);
        if (playerMap.ContainsKey(oppo_user.user_id))
        {
            playerMap[oppo_user.user_id] = oppo_user;
        }
        else
        {
            playerMap.Add(oppo_user.user_id, oppo_user);
        }
        if (is_show_rank)
        {
            NetManager.Instance().PushEvent(18000);
        }
    }

    /// <summary>
    /// The local bow index comes from GameVar rather than from the Player object. An absent
    /// opponent gives 0.
    /// </summary>
    public int GetBowIndex(int id)
    {
        if (id == Var.ID_SELF)
        {
            return GameVar.GetBowEquipIndex();
        }
        return (oppo_user != null) ? oppo_user.bow_index : 0;
    }

    public Player GetPlayer(int id)
    {
        return (id == Var.ID_SELF) ? user : oppo_user;
    }

    /// <summary>
    /// An absent player yields a new empty list rather than null.
    /// </summary>
    public ArrayList GetAchievements(int id)
    {
        if (id == Var.ID_SELF)
        {
            return (user == null) ? new ArrayList() : user.GetAchievements();
        }
        return (oppo_user == null) ? new ArrayList() : oppo_user.GetAchievements();
    }

    public void SetMapList(IList<CCMap> map_list)
    {
        this.map_list = map_list;
    }

    /// <summary>
    /// Linear scan that returns the first map whose MapId equals pvp_index. It returns null before
    /// SetMapList is called or when no map matches.
    /// </summary>
    public CCMap GetMap(int pvp_index)
    {
        if (map_list == null)
        {
            return null;
        }
        int i = 0;
        int count = map_list.Count;
        while (i < count)
        {
            CCMap map = map_list[i];
            if (map.MapId == pvp_index)
            {
                return map;
            }
            i++;
        }
        return null;
    }

    /// <summary>
    /// Same scan as GetMap. It returns 0 when the list is unset or no map matches.
    /// </summary>
    public int GetEntryFee(int pvp_index)
    {
        if (map_list == null)
        {
            return 0;
        }
        int i = 0;
        int count = map_list.Count;
        while (i < count)
        {
            CCMap map = map_list[i];
            if (map.MapId == pvp_index)
            {
                return map.EntryFee;
            }
            i++;
        }
        return 0;
    }

    public string GetUniqueId()
    {
        return unique_id;
    }

    /// <summary>
    /// Upsert: a second call for the same id overwrites the stored rank.
    /// </summary>
    public void SetRank(string user_id, int rank)
    {
        if (rankMap.ContainsKey(user_id))
        {
            rankMap[user_id] = rank;
            return;
        }
        rankMap.Add(user_id, rank);
    }

    /// <summary>
    /// -2 means Utils.isNull rejected the id, and -1 means no rank was stored for it. GetRank also
    /// returns -1 when the player itself is absent.
    /// </summary>
    private int GetRankByUserId(string user_id)
    {
        if (Utils.isNull(user_id))
        {
            return -2;
        }
        if (!rankMap.ContainsKey(user_id))
        {
            return -1;
        }
        return rankMap[user_id];
    }

    public int GetRank(int id)
    {
        if (id == Var.ID_SELF)
        {
            return (user == null) ? -1 : GetRankByUserId(user.user_id);
        }
        return (oppo_user == null) ? -1 : GetRankByUserId(oppo_user.user_id);
    }

    public long GetTotalAward(int id)
    {
        if (id == Var.ID_SELF)
        {
            return (user == null) ? 0L : user.total_award;
        }
        return (oppo_user == null) ? 0L : oppo_user.total_award;
    }

    /// <summary>
    /// Formats wins/total(percent%) with the percent truncated: 7 wins in 9 games gives 700/9 =
    /// 77.7, shown as 7/9(77%). No player or no games gives 0/0(0%), which also avoids dividing by
    /// zero.
    /// </summary>
    public string GetWinningRate(int id)
    {
        Player player = (id == Var.ID_SELF) ? user : oppo_user;
        if (player == null || player.total_game <= 0)
        {
            return "0/0(0%)";
        }
        int percent = (int)(player.wins * 100f / player.total_game);
        return string.Concat(new object[]
        {
            player.wins,
            "/",
            player.total_game,
            "(",
            percent,
            "%)"
        });
    }

    /// <summary>
    /// The local count comes from GameVar ring 11; the opponent's comes from ring11_count.
    /// </summary>
    public int GetBullEyeCount(int id)
    {
        if (id == Var.ID_SELF)
        {
            return GameVar.GetRingCount(11);
        }
        return (oppo_user != null) ? oppo_user.ring11_count : 0;
    }

    public string GetOppoId()
    {
        return (oppo_user == null) ? string.Empty : oppo_user.user_id;
    }

    /// <summary>
    /// Local ticks shifted by time_gap, which UpdatePlayerInfo sets on login. Before that the gap
    /// is 0, so this returns plain local time.
    /// </summary>
    public long GetCurrentTime()
    {
        return DateTime.Now.Ticks + time_gap;
    }

    /// <summary>
    /// Null or empty names are ignored, as is any call made before a user exists.
    /// </summary>
    public void SetUserName(string name)
    {
        if (user == null || name == null || name.Equals(string.Empty))
        {
            return;
        }
        user.user_name = name;
    }

    /// <summary>
    /// Order matters here. The level check compares the old user's level with the new one, and
    /// coins are saved only when an earlier user exists, so both steps run before user is replaced.
    /// Listeners are notified last so that they read the new user.
    /// </summary>
    public void UpdatePlayerInfo(int apiCode, CCPlayer playerInfo, long server_time)
    {
        Player player = new Player(playerInfo);
        unique_id = player.user_id;
        if (apiCode == ApiCode.API_LOGIN_REQUEST)
        {
            // Offset that lets GetCurrentTime follow the server clock: if the server is 5000 ticks
            // ahead, time_gap is 5000.
            time_gap = server_time - DateTime.Now.Ticks;
        }
        else if (apiCode == ApiCode.API_WIN_REQUEST)
        {
            if (user != null)
            {
                checkLevelUpdate(user.level, player.level);
            }
        }
        // Coins are saved for api codes 9 and 16, and only when the reply carries a coin value and
        // a user was already set.
        if ((apiCode == 9 || apiCode == 16) && playerInfo.HasCoin && user != null)
        {
            GameVar.SaveCoins(playerInfo.Coin);
        }
        user = player;
        Debug.Log("UserId:" + unique_id + " bow_index:" + user.bow_index + "   icon_index:" + user.icon_index + playerInfo.RingCount + "  " + playerInfo.Tasks);
        notifyChangeListeners();
    }

    /// <summary>
    /// Stores the latest reward amounts for GetRewardCoin and GetRewardExpr. No listener is
    /// notified.
    /// </summary>
    public void SetReward(int reward_coin, int reward_expr)
    {
        this.reward_coin = reward_coin;
        this.reward_expr = reward_expr;
        LogUtils.w("==== reward: " + reward_coin + "   " + reward_expr);
    }

    public int GetRewardCoin()
    {
        return reward_coin;
    }

    public int GetRewardExpr()
    {
        return reward_expr;
    }

    private void checkLevelUpdate(int levelOld, int levelNew)
    {
        if (levelOld != levelNew)
        {
            LogUtils.w("level update");
        }
    }

    public string GetUserId(int id)
    {
        if (id == Var.ID_SELF)
        {
            return (user == null) ? null : user.user_id;
        }
        return (oppo_user == null) ? null : oppo_user.user_id;
    }

    /// <summary>
    /// With no player, the name is "player" plus a number from MathUtil.RandomRange(1000, 10000)
    /// cast to int, so repeated calls can return different names.
    /// </summary>
    public string GetName(int id)
    {
        if (id == Var.ID_SELF)
        {
            return (user == null) ? ("player" + (int)MathUtil.RandomRange(1000f, 10000f)) : user.user_name;
        }
        return (oppo_user == null) ? ("player" + (int)MathUtil.RandomRange(1000f, 10000f)) : oppo_user.user_name;
    }

    public int GetLevel(int id)
    {
        if (id == Var.ID_SELF)
        {
            return (user == null) ? 1 : user.level;
        }
        return (oppo_user == null) ? 1 : oppo_user.level;
    }

    /// <summary>
    /// Accepts 0 up to Var.MAX_ICON_COUNT - 1. Out-of-range values and calls made before a user
    /// exists are ignored.
    /// </summary>
    public void SetIconIndex(int index)
    {
        if (user == null || index < 0 || index >= Var.MAX_ICON_COUNT)
        {
            return;
        }
        user.icon_index = index;
    }

    public int GetIconIndex(int id)
    {
        if (id == Var.ID_SELF)
        {
            return (user == null) ? 0 : user.icon_index;
        }
        return (oppo_user == null) ? 0 : oppo_user.icon_index;
    }

    public float GetLevelProgress()
    {
        return GetLevelProgress(Var.ID_SELF);
    }

    /// <summary>
    /// Fraction of the current level completed: level 2 with exp_total 150 gives (150 - 100) / (265
    /// - 100) = 0.303. An absent player or MAX_LEVEL gives 1. Multiplying by 1f makes the division
    /// floating point.
    /// </summary>
    public float GetLevelProgress(int id)
    {
        Player player = (id == Var.ID_SELF) ? user : oppo_user;
        if (player == null)
        {
            return 1f;
        }
        int level = player.level;
        if (level == MAX_LEVEL)
        {
            return 1f;
        }
        // Levels below 1 are treated as level 1 so that indexing with level - 1 never goes negative.
        if (level < 1)
        {
            level = 1;
        }
        return (player.exp_total - exp_array[level - 1]) * 1f / (exp_array[level] - exp_array[level - 1]);
    }

    /// <summary>
    /// Experience width of the user's level, for example 165 for level 2. Returns 100 when there is
    /// no user, at MAX_LEVEL, or below level 1.
    /// </summary>
    public long GetExpToNext()
    {
        if (user == null)
        {
            return 100L;
        }
        if (user.level == MAX_LEVEL || user.level < 1)
        {
            return 100L;
        }
        return exp_array[user.level] - exp_array[user.level - 1];
    }

    /// <summary>
    /// Experience earned inside the current level, for example 50 for level 2 with exp_total 150.
    /// It uses the same 100 fallbacks as GetExpToNext, so the no-user case shows 100 of 100.
    /// </summary>
    public long GetExpCurrent()
    {
        if (user == null)
        {
            return 100L;
        }
        if (user.level == MAX_LEVEL || user.level < 1)
        {
            return 100L;
        }
        return user.exp_total - exp_array[user.level - 1];
    }

    /// <summary>
    /// Returns the first index whose threshold exceeds exp, and that index is the level: 150 stops
    /// at index 2 (265), giving level 2, and 0 gives level 1. Experience at or past exp_array[99]
    /// either reaches index 100 or runs off the table, and both cases clamp to MAX_LEVEL.
    /// </summary>
    public static int GetLevelFromExp(long exp)
    {
        int i = 0;
        int count = exp_array.Length;
        while (i < count)
        {
            if (exp < exp_array[i])
            {
                return (i > MAX_LEVEL) ? MAX_LEVEL : i;
            }
            i++;
        }
        return MAX_LEVEL;
    }

    /// <summary>
    /// Static counterpart of GetLevelProgress(int id) that works from raw experience. An int
    /// argument binds to the instance overload, so callers must pass a long to reach this one.
    /// Level 0 from negative experience is raised to 1 before indexing.
    /// </summary>
    public static float GetLevelProgress(long exp)
    {
        int levelFromExp = GetLevelFromExp(exp);
        if (levelFromExp == MAX_LEVEL)
        {
            return 1f;
        }
        if (levelFromExp < 1)
        {
            levelFromExp = 1;
        }
        return (exp - exp_array[levelFromExp - 1]) * 1f / (exp_array[levelFromExp] - exp_array[levelFromExp - 1]);
    }

    private static ItemManager _instance;

    private IList<CCMap> map_list;

    /// <summary>
    /// Holds ChangeListener objects. Only registerChangeListener adds to it, and nothing here
    /// removes them.
    /// </summary>
    private readonly ArrayList listener_list = new ArrayList();

    /// <summary>
    /// User id to rank, filled by SetRank.
    /// </summary>
    private Dictionary<string, int> rankMap = new Dictionary<string, int>();

    private Player user;

    private Player oppo_user;

    private string unique_id;

    /// <summary>
    /// Server ticks minus local ticks, taken at login.
    /// </summary>
    private long time_gap;

    /// <summary>
    /// Opponents seen so far, keyed by user id and written by SetOppoInfo.
    /// </summary>
    private readonly Dictionary<string, Player> playerMap = new Dictionary<string, Player>();

    private int reward_coin;

    private int reward_expr;
}
