// The scene table the Unity editor would have built: per scene, the game scripts it holds (one
// object each), how their fields meet, the array lengths and the panels that start hidden.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Headless;

public static class SceneTable
{
	static readonly Type[] kept = { typeof(SceneManager), typeof(MusicManager), typeof(SoundManager), typeof(Platform), typeof(NetManager) };

	// Settings: ARCHERY_SERVER points the client at the game server, ARCHERY_PREFS names the
	// PlayerPrefs file.
	public static void Setup(string prefsPath = null)
	{
		TcpClient.address = Environment.GetEnvironmentVariable("ARCHERY_SERVER") ?? "127.0.0.1";
		GameHelper.isUseDns = false;
		PlayerPrefs.FilePath = prefsPath ?? Environment.GetEnvironmentVariable("ARCHERY_PREFS") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlayerPrefs.txt");

		UnityPlayer.AddScene(new SceneSpec(0, Join(typeof(LoadingScene)))
			.Array(typeof(SceneManager), "scenePrefabs", 5));

		UnityPlayer.AddScene(new SceneSpec(1, typeof(MenuScene))
			.Hidden(typeof(MenuScene), "dialogWarning"));

		UnityPlayer.AddScene(new SceneSpec(2, typeof(LevelScene))
			.With(typeof(LevelScene), "levelBig", typeof(LevelBigManager))
			.With(typeof(LevelScene), "levelSmall", typeof(LevelSmallManager))
			.With(typeof(LevelScene), "panelShopUI", typeof(ShopScene))
			.Self(typeof(LevelBigManager), "scrollView")
			.Self(typeof(LevelSmallManager), "scrollView")
			.Hidden(typeof(LevelScene), "levelSmall")
			.Hidden(typeof(LevelScene), "panelShop")
			.Hidden(typeof(LevelScene), "panelShopUI")
			.Hidden(typeof(LevelScene), "panelVSOnlineSelect")
			.Hidden(typeof(LevelScene), "dialogWarning")
			.Hidden(typeof(LevelScene), "panelPurchase"));

		UnityPlayer.AddScene(new SceneSpec(3, typeof(GameController), typeof(PlayerAiming), typeof(CameraMove), typeof(InputManager), typeof(PlayerAnimation), typeof(TargetSetPosition), typeof(MagnifyGlass), typeof(ParticleManager))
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
			.Hidden(typeof(GameController), "panelGameOver")
			.Hidden(typeof(GameController), "panelGamePaused")
			.Hidden(typeof(GameController), "dialogWarning")
			.Hidden(typeof(GameController), "panelBuyCoins")
			.Hidden(typeof(GameController), "panelPurchase"));
	}

	static Type[] Join(params Type[] scripts)
	{
		Type[] all = new Type[kept.Length + scripts.Length];
		kept.CopyTo(all, 0);
		scripts.CopyTo(all, kept.Length);
		return all;
	}
}
