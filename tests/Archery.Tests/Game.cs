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
}
