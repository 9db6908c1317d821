/*
 * Holds the game's shared static state and helpers: scene and panel ids, debug switches, festival
 * detection, scene hand-off, and button and dialog wiring. A lazily created instance keeps
 * references to the MenuScene or GameController, so showDialog and dismissDialog can reach
 * whichever scene is loaded. The InitButtonClickListener overloads bind a ButtonClickListener
 * component to a listener and id. The DismissDialog overloads start a DialogDismissListener's
 * close sequence. Festival state is computed once by init, which GetFestivalType runs on first
 * use.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class GameHelper
{
    /// <summary>
    /// Scene ids are compared with Application.loadedLevel and passed to Application.LoadLevel, so
    /// they must match the order of scenes in the build.
    /// </summary>
    public const int SCENE_LOADING = 0;
    public const int SCENE_MENU = 1;
    public const int SCENE_LEVEL = 2;
    public const int SCENE_GAME = 3;

    public const int PANEL_LEVEL = 0;
    public const int PANEL_VS = 1;
    public const int PANEL_SHOP = 2;
    public const int PANEL_PURCHASE = 3;
    public const int PANEL_REWARD_WARN = 4;
    public const int PANEL_WARNING = 5;
    public const int PANEL_LEVEL_SMALL = 6;
    public const int PANEL_VS_ONLINE = 7;

    private static GameHelper _instance;
    private GameHelper() { }

    private MenuScene menuScene;
    private GameController gameController;

    public static Texture2D sceneFadeIn;

    //自定义常用变量
    public static bool DEBUG_VS = false;
    public static bool DEBUG_PURCHASE = false;
    public static bool UNLOCKALL = false;
    public static bool isUseDns = true;

    static bool isInit = false;
    public static Festivals festival_type = Festivals.NONE;
    /// <summary>
    /// Date ranges in month * 100 + day form, matched by index with festival_types; an entry whose
    /// upper bound is -1 never matches, since the current date is always above it.
    /// </summary>
    public static int[] festival_ll_date = new int[] { -1, -1, -1, -1, 1201 };
    public static int[] festival_rr_date = new int[] { -1, -1, -1, -1, 1231 };
    public static Festivals[] festival_types = new Festivals[] { Festivals.NONE, Festivals.NONE,Festivals.NONE,Festivals.NONE, Festivals.Christmas};

    //直接去场景需用到的变量
    public static int NEXTSCENE = SCENE_MENU;
    /// <summary>
    /// Stays -1 until showDialog first records Application.loadedLevel; dismissDialog reads the
    /// stored value without refreshing it.
    /// </summary>
    public static int SCENE_CURRENT = -1;
    public static int gameTimes = 0;
    public static int vsloseTimes = 0;

    public static int shopFrom = 0;
    public static int menuButtonClickId = PANEL_VS_ONLINE;
    public static int shopButtonId = -1;
    public static int shopBowIndex = -1;
    public static int shopArrowIndex = -1;

    public static int EnterMainSceneCount = 0;
    public static bool isFeatureViewShowed = false;
    public static bool isDailyBonusShow = false;
    public static bool isTutorialShowed = false;
    public static bool isTutorialFromHelpButton = false;

    /// <summary>
    /// Width and height stay at 480 by 800 until setNguiWidth stores measured values and sets this
    /// flag.
    /// </summary>
    public static bool isNGUIWidthGet = false;

    public static int nguiWidth = 480;
    public static int nguiHeight = 800;

    //获取实例
    public static GameHelper getInstance()
    {
        if (_instance == null)
        {
            _instance = new GameHelper();
        }
        return _instance;
    }

    //获取场景引用
    public void SetMenuScene(MenuScene scene)
    {
        menuScene = scene;
    }

    public void SetGameController(GameController scene)
    {
        gameController = scene;
    }

    public void lostConnection()
    {
    }

    public void dismissDialog(int dialog_id)
    {
        if (SCENE_CURRENT == SCENE_MENU)
        {
            if (menuScene != null)
            {
                //是否正在连接
                menuScene.is_showing_connecting = false;
            }
        }
    }

    public void showDialog(int dialog_id)
    {
        // Refreshed on each call so the right scene object receives the dialog; calls in any other
        // scene, or before that scene has registered itself, do nothing.
        SCENE_CURRENT = Application.loadedLevel;
        if (SCENE_CURRENT == SCENE_MENU)
        {
            if (menuScene != null)
            {
                //是否正在连接
                menuScene.is_showing_connecting = true;
                menuScene.ShowDialog(dialog_id);
            }
        }
        else if (SCENE_CURRENT == SCENE_GAME)
        {
            if (gameController != null)
            {
                gameController.ShowDialog(dialog_id);
            }
        }
    }


    public static void init()
    {
        //init festival
        if (isInit)
            return;
        // The flag is set first, so any repeat call returns at once.
        isInit = true;
        // Example: December 25 gives 1225, which lies inside 1201..1231, so festival_type becomes
        // Christmas. The loop does not break, so a later matching entry would win.
        int curr_date = DateTime.Now.Month * 100 + DateTime.Now.Day;
        for (int i = 0; i < festival_ll_date.Length; ++i)
        {
            if (curr_date >= festival_ll_date[i] && curr_date <= festival_rr_date[i])
            {
                festival_type = festival_types[i];
            }
        }
        // With no festival, snow is switched off unless the player has touched the snow button, in
        // which case their choice is kept.
        if (festival_type == Festivals.NONE)
        {
            if (!GameVar.IsSnowButtonClicked())
                GameVar.SetIsSnowOn(false);
        }
        else
        {
            // A festival is dropped on SDK levels at or below Var.DISABLE_ANDROID_SDK_LEVEL, or on
            // phones that fail IsGoodPhone; off Android, GetSDKLevel reports 11.
            if (Platform.GetSDKLevel() <= Var.DISABLE_ANDROID_SDK_LEVEL || !GlobalDefine.IsGoodPhone())
                festival_type = Festivals.NONE;
        }

        // The fade texture is loaded from a Resources asset named black, once per init.
        sceneFadeIn = Resources.Load("black", typeof(Texture2D)) as Texture2D;
    }

    public static Festivals GetFestivalType()
    {
        if (!isInit)
            init();
        return festival_type;
    }

    public static void GotoGameScene(GameMode gameMode)
    {
        // Setting gameResult to -1 clears the last result; the game scene is reached through scene
        // 0, with NEXTSCENE pointing at it.
        GameVar.gameMode = gameMode;
        GameVar.gameResult = -1;
        NEXTSCENE = SCENE_GAME;
        Application.LoadLevel(SCENE_LOADING);
    }

    public static void setNguiWidth(int width,int height)
    {
        isNGUIWidthGet = true;
        nguiWidth = width;
        nguiHeight = height;   
        LogUtils.w("ngui texture width:" + width);
    }

    public static void InitButtonClickListener(MonoBehaviour behaviour, int buttonId, OnButtonClickListener listener)
    {
        if (behaviour == null)
            return;
        InitButtonClickListener(behaviour.gameObject, buttonId, listener);
    }

    public static void InitButtonClickListener(GameObject go, int buttonId, OnButtonClickListener listener)
    {
        if (go == null) return;
        ButtonClickListener buttonClick = go.GetComponent<ButtonClickListener>();
        // This is a no-op when the object has no ButtonClickListener, so the button is silently
        // left unwired.
        if (buttonClick == null) return;
        buttonClick.buttonClickListener = listener;
        buttonClick.buttonId = buttonId;
    }

    public static void InitButtonClickListener(Transform transform, int buttonId, OnButtonClickListener listener)
    {
        if (transform == null) return;
        ButtonClickListener buttonClick = transform.GetComponent<ButtonClickListener>();
        if (buttonClick == null) return;
        buttonClick.buttonClickListener = listener;
        buttonClick.buttonId = buttonId;
    }

    public static void InitButtonClickListener(GameObject go, ButtonIds buttonId, OnButtonClickListener listener)
    {
        InitButtonClickListener(go, (int)buttonId, listener);
    }

    public static void InitButtonClickListener(Transform transform, ButtonIds buttonId, OnButtonClickListener listener)
    {
        InitButtonClickListener(transform, (int)buttonId, listener);
    }

    public static void DismissDialog(MonoBehaviour go)
    {
        if (go == null)
            return;
        DialogDismissListener dialog = go.GetComponent<DialogDismissListener>();
        if (dialog != null && !dialog.IsDismissing())
        {
            // The listener is enabled first because its Update drives the delayed hide; a dialog
            // that is already dismissing is left alone.
            dialog.enabled = true;
            dialog.Dismiss();
        }
    }

    public static void DismissDialog(GameObject go)
    {
        if (go == null)
            return;
        DialogDismissListener dialog = go.GetComponent<DialogDismissListener>();
        if (dialog != null && !dialog.IsDismissing())
        {
            dialog.enabled = true;
            dialog.Dismiss();
        }
    }

    public static void DismissDialog(GameObject go,bool destroySelf)
    {
        if (go == null)
            return;

        DialogDismissListener dialog = go.GetComponent<DialogDismissListener>();
        // destroySelf is written even while a dismiss is underway, so a later call can still
        // change whether the object is destroyed at the end.
        if (dialog != null)
            dialog.destroySelf = destroySelf;
        if (dialog != null && !dialog.IsDismissing())
        {
            dialog.enabled = true;
            dialog.Dismiss();
        }
    }
}
