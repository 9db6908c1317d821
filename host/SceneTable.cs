// The scene table the Unity editor would have built: per scene, the game scripts it holds (one
// object each), how their fields meet, the array lengths and the panels that start hidden.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Headless;

public static class SceneTable
{
	// Settings: ARCHERY_SERVER points the client at the game server, ARCHERY_PREFS names the
	// PlayerPrefs file.
	public static void Setup(string prefsPath = null)
	{
		TcpClient.address = Environment.GetEnvironmentVariable("ARCHERY_SERVER") ?? "127.0.0.1";
		GameHelper.isUseDns = false;
		PlayerPrefs.FilePath = prefsPath ?? Environment.GetEnvironmentVariable("ARCHERY_PREFS") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlayerPrefs.txt");

		UnityPlayer.AddScene(new SceneSpec(0, typeof(SceneManager), typeof(MusicManager), typeof(SoundManager), typeof(Platform), typeof(NetManager), typeof(LoadingScene))
			.Array(typeof(SceneManager), "scenePrefabs", 5)
			// One AudioSource per sound effect, each with a blank clip named after its id.
			.Array(typeof(SoundManager), "audioSources", Enum.GetValues(typeof(SoundIds)).Length)
			.Then(() =>
			{
				SoundManager sounds = GameObject.Find("SoundManager").GetComponent<SoundManager>();
				sounds.soundIds = (SoundIds[])Enum.GetValues(typeof(SoundIds));
				for (int i = 0; i < sounds.soundIds.Length; i++)
					sounds.audioSources[i].clip = new AudioClip { name = sounds.soundIds[i].ToString() };
			}));

		UnityPlayer.AddScene(new SceneSpec(1, typeof(SceneManager), typeof(MusicManager), typeof(MenuScene))
			.Array(typeof(DailyBonusManager), "buttonBonus", 7)
			.Hidden(typeof(MenuScene), "onSaleManager")
			.Hidden(typeof(MenuScene), "dialogWarning"));

		UnityPlayer.AddScene(new SceneSpec(2, typeof(MusicManager), typeof(LevelScene), typeof(ShopScene), typeof(VsOnlineStageManager), typeof(DialogProfile), typeof(DialogAchievements))
			.With(typeof(LevelScene), "levelBig", typeof(LevelBigManager))
			.With(typeof(LevelScene), "levelSmall", typeof(LevelSmallManager))
			.Ref(typeof(LevelScene), "panelShopUI", typeof(ShopScene))
			.Array(typeof(ShopScene), "buttonHeaders", 5)
			.Array(typeof(ShopScene), "buttonLeftAndRights", 10)
			.Array(typeof(EquipManager), "sprites", 10)
			.Array(typeof(EquipManager), "progressSprite", 2)
			.Array(typeof(ArrowTypeChanger), "arrows", 10)
			.Prefab(typeof(LevelBigManager), "itemResource", i => UnityPlayer.Asset("itemResource"))
			.Prefab(typeof(LevelBigManager), "itemPaddingResource", i => UnityPlayer.Asset("itemPaddingResource"))
			.Prefab(typeof(LevelSmallManager), "itemResource", i => UnityPlayer.Asset("itemResource"))
			.Self(typeof(LevelBigManager), "scrollView")
			.Self(typeof(LevelSmallManager), "scrollView")
			.Hidden(typeof(LevelScene), "levelSmall")
			.Hidden(typeof(LevelScene), "panelShop")
			.Hidden(typeof(LevelScene), "panelVSOnlineSelect")
			.Hidden(typeof(LevelScene), "dialogWarning")
			.Hidden(typeof(LevelScene), "panelPurchase")
			.With(typeof(VsOnlineStageManager), "stageMatching", typeof(MatchingScene), typeof(Wheel))
			.Self(typeof(MatchingScene), "oppoWheel")
			.Array(typeof(VsOnlineStageManager), "stages", 5)
			.Array(typeof(VsOnlineStageManager), "sprites", 5)
			.Hidden(typeof(VsOnlineStageManager), "dialogProfile")
			.Hidden(typeof(VsOnlineStageManager), "dialogAchivements")
			.Prefab(typeof(Wheel), "headPrefab", i => UnityPlayer.Asset("headPrefab"))
			.Prefab(typeof(CoinEffect), "coinPrefab", i => UnityPlayer.Asset("coinPrefab")));

		// PlayerAiming wakes before GameController, whose OnEnable puts the arrow back where PlayerAiming.Awake found it.
		UnityPlayer.AddScene(new SceneSpec(3, typeof(MusicManager), typeof(PlayerAiming), typeof(GameController), typeof(CameraMove), typeof(InputManager), typeof(PlayerAnimation), typeof(TargetSetPosition), typeof(MagnifyGlass), typeof(ParticleManager))
			.Ref(typeof(GameController), "playerTransform", typeof(PlayerAiming))
			.Ref(typeof(GameController), "targetTransform", typeof(TargetSetPosition))
			.Ref(typeof(PlayerAiming), "targetTransform", typeof(TargetSetPosition))
			.Ref(typeof(CameraMove), "targetTransform", typeof(TargetSetPosition))
			.Ref(typeof(PlayerAiming), "playerMale", typeof(PlayerAnimation))
			.Ref(typeof(ParticleManager), "playerMaleAnimation", typeof(PlayerAnimation))
			.Ref(typeof(PlayerAiming), "mCamera", typeof(CameraMove))
			.Ref(typeof(CameraMove), "mCamera", typeof(CameraMove))
			.Array(typeof(GameController), "buttonBuyArrows", 10)
			.Array(typeof(GameController), "bowMaterials", 10)
			.Array(typeof(GameController), "magnifyPrefabs", 5)
			.Array(typeof(GameController), "textGameBeginTip", 3)
			.Array(typeof(GameController), "textGameBeginCount", 3)
			.Array(typeof(PlayerAiming), "arrowMaterials", 10)
			.Array(typeof(PlayerAiming), "handMaterials", 4)
			.Array(typeof(PlayerAiming), "textChat", 2)
			.Prefab(typeof(PlayerAiming), "arrowObject", i => UnityPlayer.Asset("arrow", typeof(SphereCollider)))
			// The player and his bow ride the aim pivot; the bow's sight (its "sign", PlayerChangeEquiptment) stands 10 ahead.
			// At rest the camera's aim-view ray (CameraMove.initAimPosition) through the sight runs level at the camera's
			// height and meets x = 0 at z = 30; the target stands at that height, so an unmoved aim lands near its centre.
			.Ref(typeof(GameController), "playerChangeEquipmentMale", typeof(PlayerAiming))
			.At(typeof(PlayerAiming), null, -0.043f, 1.3625f, 0)
			.At(typeof(PlayerChangeEquiptment), "bowDefault", 0, 0, 10)
			.At(typeof(TargetSetPosition), null, 0, 1.6623f, 30)
			.With(typeof(PlayerAiming), "arrowTransform", typeof(SphereCollider))
			.Array(typeof(BalloonPatternManager), "balloonPrefabs", 3)
			.Prefab(typeof(BalloonPatternManager), "balloonPrefabs", i => Balloon(i, typeof(BalloonEffect)))
			.Array(typeof(GiftPatternManager), "balloonPrefabs", 3)
			.Prefab(typeof(GiftPatternManager), "balloonPrefabs", i => Balloon(i, typeof(GiftEffect)))
			// The star banner's fade, once done, brings on the next banner (an inspector event in the real scene).
			.Then(() =>
			{
				GameController game = GameObject.Find("GameController").GetComponent<GameController>();
				game.panelShowStarEffect.GetComponent<TweenAlpha>().onFinished.Add(new EventDelegate(game, "ShowNextStar"));
			})
			.Hidden(typeof(GameController), "panelGameOver")
			.Hidden(typeof(GameController), "panelGamePaused")
			.Hidden(typeof(GameController), "panelGameBegin")
			.Hidden(typeof(GameController), "dialogProfile")
			.Hidden(typeof(GameController), "dialogWarning")
			.Hidden(typeof(GameController), "panelBuyCoins")
			.Hidden(typeof(GameController), "panelPurchase")
			.Array(typeof(GameController), "turnTexture", 2)
			.Array(typeof(GameController), "resultTexture", 3)
			.Hidden(typeof(GameController), "panelVSTurnOnline")
			.With(typeof(GameController), "uiUpperVSOnline", typeof(UIGameVsOnline))
			.With(typeof(GameController), "panelScoreBoard", typeof(Scoreboard))
			.Prefab(typeof(CoinEffect), "coinPrefab", i => UnityPlayer.Asset("coinPrefab"))
			.With(typeof(GameController), "panelPurchase", typeof(PurchaseManager))
			.Array(typeof(PurchaseManager), "buttonCoins", 6));
	}

	// A balloon (or gift) of colour i: its effect on the root, the part the arrow pops below it.
	static GameObject Balloon(int color, Type effect)
	{
		GameObject balloon = UnityPlayer.Asset("balloon" + color, effect);
		GameObject body = new GameObject("body");
		body.transform.parent = balloon.transform;
		body.AddComponent<DestroyByContract>();
		body.AddComponent<UniqueIds>().id = color;
		body.AddComponent<SphereCollider>().radius = 0.1f;
		return balloon;
	}
}
