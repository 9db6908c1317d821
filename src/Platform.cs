/*
 * Bridges the game to the Android host activity through Unity's Java interop. A single persistent
 * instance fetches UnityPlayer's current activity in init. Each static helper then calls a named
 * Java method on that activity, or returns a fixed default when there is none, as in the editor.
 * The public string-taking methods handle purchase results, text input and ad results, granting
 * coins and items through GameVar. Update polls static request fields so any code can queue an
 * event log or a toast for the next frame.
 */
using System;
using UnityEngine;

public class Platform : MonoBehaviour
{
    public const string IAP_Gift1 = "gift1";
    public const string IAP_Gift2 = "gift2";

    /// <summary>
    /// -1 means nothing is queued; Update sends the id and resets the field.
    /// </summary>
    public static int event_id = -1;

    public static int toast_id = -1;

    private static Platform _instance;

    public static bool checkNetwork = false;

    public static AndroidJavaClass jc;

    public static AndroidJavaObject currentActivity;

    public static string user_name = string.Empty;

    //所有内购项
    public static string[] coinargs = new string[] {
		"coin_199",
		"coin_499",
		"coin_999",
        "coin_1999",
        "coin_4999",
        "coin_9999"
	};

    /// <summary>
    /// DateTime ticks at the last no-internet toast, used to throttle repeats.
    /// </summary>
    private long last_check_time = -1L;

    /// <summary>
    /// Cached memory figure, -1 until the first GetMemoryInfo call.
    /// </summary>
    private static long memory_get = -1L;

    /// <summary>
    /// Reward kind for the next ad callback: 0 and 1 pick fixed rewards, larger values are a coin
    /// amount, and -1 means none.
    /// </summary>
    public static int UnityAdsType = -1;


    public static Platform Instance()
    {
        return _instance;
    }

    void Awake()
    {
        // The first instance survives scene loads; any later copy destroys itself and skips setup,
        // so init and CreateBilling run only through the first instance.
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

        init();
        CreateBilling();
    }

	public void OnApplicationQuit()
	{
		Destroy(gameObject);
		// Cleared so that Instance() returns null after quit.
		_instance = null;
	}

    public static void init()
    {
        // Runs only on Android while no activity is held; elsewhere currentActivity stays null and
        // every bridge call below takes its fallback.
        if (currentActivity == null && Application.platform == RuntimePlatform.Android)
        {
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }

    void Update()
    {
        if (checkNetwork)
        {
            checkNetwork = true;
            long curr_time = System.DateTime.Now.Ticks;
            if (!IsNetworkAccess())
            {
                // 10,000,000 ticks is one second, so while the network is down the toast appears
                // at most once a second.
                if (curr_time - last_check_time > 10000000)
                {
                    last_check_time = curr_time;
                    ShowToast(Var.TOAST_ID_NO_INTERNET_ACCESS);
                }
            }
        }

        // Queued ids are sent here on the next frame and then cleared, so setting a field twice
        // before then keeps only the last id.
        if (event_id != -1)
        {
            FlurryLogEvent(event_id);
            event_id = -1;
        }
        if (toast_id != -1)
        {
            ShowToast(toast_id);
            toast_id = -1;
        }
    }

    /// <summary>
    /// 接收购买成功回调
    /// Receive buying success callback
    /// </summary>
    /// <param name="skuId">购买物品 Buying items</param>
    public void OnPurchaseSuccess(string skuId)
    {
        LogUtils.w("on purchase success: " + skuId);

        if (skuId == null) return;

        // Gift packs grant fixed items and coins through GameVar, then hide the gift button once
        // GetGiftToShow drops to zero or below and a MenuScene exists.
        if (skuId.Equals(IAP_Gift1))
        {
            FlurryLogEvent(3006);
            //购买成功
            GameVar.ShoppingBuy(4, 2, 0);
            GameVar.SetEquipStatus(4, 2, 2);
            GameVar.SaveCoins(15000);

            HideFeatureView();
            if (GameVar.GetGiftToShow() <= 0 && Singleton<MenuScene>.Instance != null)
            {
                Singleton<MenuScene>.Instance.ShowButtonGift(false);
            }

        }
        else if (skuId.Equals(IAP_Gift2))
        {
            FlurryLogEvent(3007);

            GameVar.ShoppingBuy(0, 5, 0);
            GameVar.ShoppingBuy(2, 5, 0);
            GameVar.SetShopEquip(0, 5);
            GameVar.SetEquipStatus(2, 5, 2);
            GameVar.SaveCoins(20000);

            HideFeatureView();
            if (GameVar.GetGiftToShow() <= 0 && Singleton<MenuScene>.Instance != null)
            {
                Singleton<MenuScene>.Instance.ShowButtonGift(false);
            }

        }
        else
        {
            // Coin SKUs are matched by index. For example, coin_999 is index 2, so event 3002 is
            // logged and Var.coinCount[2] coins are saved. Only index 0 leaves the feature view
            // open, and an unknown id grants nothing.
            for (int i = 0; i < coinargs.Length; i++)
            {
                if (skuId.Equals(coinargs[i]))
                {
                    FlurryLogEvent(3000 + i);
                    // GameVar.init runs before saving here, unlike in the gift branches.
                    GameVar.init();
                    GameVar.SaveCoins(Var.coinCount[i]);
                    if (i > 0)
                        HideFeatureView();
                    return;
                }
            }
        }
    }

    public void TextUserName(string name)
    {
        user_name = name;
        // The name is stored even when no NetManager exists yet.
        if (NetManager.Instance() != null)
        {
            NetManager.Instance().ChangeUserName(name);
        }
    }

    public void TextMessage(string message)
    {
        if (NetManager.Instance() != null)
        {
            // The text goes through NetManager and is also shown locally through PlayerAiming,
            // each only when that instance exists.
            NetManager.Instance().Chat(-1, message);
        }
        if (PlayerAiming.Instance() != null)
        {
            PlayerAiming.Instance().ShowChatByText(message, true);
        }
    }

    /// <summary>
    /// 初始化购买
    /// Initializes the purchase
    /// </summary>
    public void CreateBilling()
    {
        if (currentActivity != null)
        {
            currentActivity.Call("internalCreateBilling");
        }
    }

    /// <summary>
    /// 购买物品
    /// Purchase Items
    /// </summary>
    /// <param name="id">items</param>
    public static void Billing(string id)
    {
        Debug.Log("billing --- " + GameHelper.DEBUG_PURCHASE + "  " + id);
        // Debug mode grants the purchase at once through OnPurchaseSuccess; the native billing
        // call below still follows whenever an activity exists.
        if (GameHelper.DEBUG_PURCHASE)
        {
            if (Instance() != null)
            {
                Instance().OnPurchaseSuccess(id);
            }
            else
            {
                Debug.Log("don't have a platform gameobject!");
            }
        }
        if (currentActivity != null)
            currentActivity.Call("internalBilling", id);
    }

    public static void FlurryLogEvent(int type)
    {
        if (currentActivity != null)
        {
            currentActivity.Call("flurryLogEvent", type);
        }
    }

    /// <summary>
    /// 打开浮动层
    /// open floating layer
    /// </summary>
    public static void ShowFeatureView()
    {
    }

    /// <summary>
    /// 关闭浮动层
    /// Close floating layer
    /// </summary>
    public static void HideFeatureView()
    {
        if (currentActivity != null)
            currentActivity.Call("internalHideFeatureView");
    }

    public static void ShowMoreGames()
    {
        if (currentActivity != null)
        {
            currentActivity.Call("ShowMyBoard");
        }
    }

    public static void Rating()
    {
        if (currentActivity != null)
            currentActivity.Call("internalRating");
    }

    public static bool IsFullScreenSmallReady()
    {
        if (currentActivity != null)
            return currentActivity.Call<bool>("internalIsFulScreenSmallReady");
        return false;
    }

    /// <summary>
    /// 获取手机型号
    /// Get the phone model
    /// </summary>
    /// <returns></returns>
    public static string GetPhoneModel()
    {
        if (currentActivity != null)
        {
            return currentActivity.Call<string>("getModel");
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// 获取Android 固件版本
    /// Get Android firmware version
    /// </summary>
    /// <returns></returns>
    public static int GetSDKLevel()
    {
        if (currentActivity != null)
        {
            return currentActivity.Call<int>("GetSDKLevel");
        }
        else
        {
            // Off Android the level is reported as 11, and GameHelper.init compares that value
            // with Var.DISABLE_ANDROID_SDK_LEVEL.
            return 11;
        }
    }

    /// <summary>
    /// 检查是否有网络
    /// Check whether there is a network
    /// </summary>
    /// <returns></returns>
    public static bool IsNetworkAccess()
    {
        if (currentActivity != null)
        {
            return currentActivity.Call<bool>("isNetworkAccess");
        }
        else
        {
            // Without an activity the network counts as available, so Update never shows the
            // no-internet toast in the editor.
            return true;
        }
    }

    /// <summary>
    /// 获取手机内存
    /// Get mobile memory
    /// </summary>
    /// <returns></returns>
    public static long GetMemoryInfo()
    {
        // The first result is cached, so later calls do not cross into Java.
        if (memory_get == -1L)
        {
            if (currentActivity != null)
            {
                memory_get = currentActivity.Call<long>("GetMemoryInfo");
            }
            else
            {
                //在pc上开发先赋予400M，否则会导致一些待测功能不正常
                memory_get = 400;
            }
        }
        return memory_get;
    }

    /// <summary>
    /// 判断是否收费游戏（ADS-FREE）
    /// Det ermine wheth er pay game
    /// </summary>
    /// <returns></returns>
    public static bool IsAdsFree()
    {
        if (currentActivity != null)
        {
            return currentActivity.Call<bool>("internalIsAdsFree");
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 得到time剩余
    /// To get time left
    /// </summary>
    /// <returns></returns>
    public static long GetTimeLeft()
    {
        if (currentActivity != null)
        {
            return currentActivity.Call<long>("internalGetTimeLeft");
        }
        else
        {
            // -1 here and 0 in GetServerTime are the defaults when no activity exists.
            return -1;
        }
    }

    public static long GetServerTime()
    {
        if (currentActivity != null)
        {
            return currentActivity.Call<long>("internalGetServerTime");
        }
        else
        {
            return 0;
        }
    }

    //hide fake loading
    public static void HideFakeLoading()
    {
        if (currentActivity != null)
            currentActivity.Call("internalHideFakeLoading");
    }

    public static bool IsFullScreenSmallShowing()
    {
        if (currentActivity != null)
            return currentActivity.Call<bool>("isFullScreenSmallShowing");
        else
            return false;
    }

    public static void ShowFullScreenExitSmall()
    {
        if (currentActivity != null)
            currentActivity.Call("ShowGoogleAD");
    }

    public static void ShowFullScreenSmall()
    {
    }

    public static void HideFullScreenSmall()
    {
        if (currentActivity != null)
            currentActivity.Call("internalHideFullScreenSmall");
    }

    public static void ShowToast(int toastId)
    {
        if (currentActivity != null)
        {
            currentActivity.Call("ShowToast", toastId);
        }
    }

    public static void ShowOriginalDialog(int dialogId)
    {
        if (currentActivity != null)
        {
            currentActivity.Call("ShowOriginalDialog", dialogId);
        }
    }

    public static void ShowUnityAds()
    {
        if (currentActivity != null)
        {
            currentActivity.Call("ShowRewardVideoUnityAds");
        }
    }

    public static bool IsUnityAdsReady()
    {
        if (currentActivity != null)
        {
            return currentActivity.Call<bool>("IsUnityAdsReady");
        }
        return false;
    }

    public void UnityAdsCallBack(string state)
    {
        Debug.Log("unity ads callback : " + state + "  " + UnityAdsType);
        // The state string is only logged; the reward depends on UnityAdsType alone.
        if (UnityAdsType == 0)
        {
            GameVar.SaveCoins(100);
        }
        else if (UnityAdsType == 1)
        {
            // Type 1 grants shop item (1, 1) and refreshes the arrow status through
            // LevelScene.Instance().
            GameVar.ShoppingBuy(1, 1, 0);
            LevelScene.Instance().UpdateShopArrowStatus(1);
        }
        else if (UnityAdsType > 0)
        {
            // Any value above 1 is a coin amount: for example, 50 marks today's free video as
            // collected and saves 50 coins.
            GameVar.SetTodayFreeVideoCollected();
            GameVar.SaveCoins(UnityAdsType);
        }
        // Reset so that a later callback with no new type grants nothing, since -1 matches none of
        // the branches.
        UnityAdsType = -1;
    }
}
