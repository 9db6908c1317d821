using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

// Runs the game as the start joins it, each run in a fresh AppDomain so the game's statics
// start clean, as on a new launch.
public static class Game
{
	// The body must capture nothing: it is carried into the new domain.
	public static void Run(Action body)
	{
		AppDomain domain = AppDomain.CreateDomain("game", null, AppDomain.CurrentDomain.SetupInformation);
		try
		{
			Runner runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
			string failure = runner.Run(body);
			if (failure != null)
				throw new Xunit.Sdk.XunitException(failure);
		}
		finally
		{
			AppDomain.Unload(domain);
		}
	}

	class Runner : MarshalByRefObject
	{
		public string Run(Action body)
		{
			try
			{
				body();
				return null;
			}
			catch (Exception e)
			{
				return e.ToString();
			}
		}
	}

	public static void Start()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "archery-test-" + Guid.NewGuid() + ".txt");
		SceneTable.Setup(prefs);
		UnityPlayer.Boot(0);
		UnityPlayer.Run(1f);
	}

	public static void Click(string nameOrPath, int nth = 1)
	{
		Assert.True(UnityPlayer.Click(nameOrPath, nth), "nothing active named " + nameOrPath);
		UnityPlayer.Frame();
	}

	public static string Screen()
	{
		return string.Join("\n", UnityPlayer.Screen());
	}

	// From the menu into a stage of a region (both counted from 1).
	public static void Play(int region = 1, int stage = 1)
	{
		Click("buttonPlay");
		UnityPlayer.Run(1f);
		Click("levelBig/itemResource(Clone)/Content", region);
		UnityPlayer.Run(1f);
		Click("levelSmall/itemResource(Clone)", stage);
		UnityPlayer.Run(2f);
		Assert.Equal(3, Application.loadedLevel);
	}

	public static void Tap()
	{
		UnityPlayer.Press(240, 400);
		UnityPlayer.Frame();
		UnityPlayer.Release(240, 400);
		UnityPlayer.Run(1f);
	}

	// Press and hold while the bow is drawn, drag, release, and wait for the camera to come back.
	public static string Shoot(float dx = 0)
	{
		UnityPlayer.Press(240, 400);
		UnityPlayer.Frame();
		UnityPlayer.Run(1.5f);
		UnityPlayer.Drag(240 + dx, 400);
		UnityPlayer.Frame();
		UnityPlayer.Run(0.5f);
		UnityPlayer.Release(240 + dx, 400);
		UnityPlayer.Frame();
		UnityPlayer.Run(5f);
		return Text("shoot_result");
	}

	// The text of that active label, null when none is showing.
	public static string Text(string path, int nth = 1)
	{
		GameObject go = UnityPlayer.FindActive(path, nth);
		return go == null ? null : go.GetComponent<UILabel>().text;
	}
}
