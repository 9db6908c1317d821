// The start: plays the Unity player's part for the game's scripts. It registers the scenes,
// loads scene 0 and runs frames, reading a player's typed commands one a line.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.Headless;

public static class Program
{
	/// <summary>
	/// Runs one second of frames after booting scene 0, then takes one command per input line until
	/// "quit", end of input or a quit request. A failing command, such as one missing its
	/// arguments, prints "! " and the exception, and the loop goes on.
	/// </summary>
	public static int Main()
	{
		SceneTable.Setup();
		UnityPlayer.Boot(0);
		UnityPlayer.Run(1f);
		string line;
		while (!UnityPlayer.QuitRequested && (line = Console.ReadLine()) != null)
		{
			// Splits into at most four words, so the last word keeps its inner spaces: "send Obj
			// Do a b" gives w[3] = "a b".
			string[] words = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			try
			{
				if (!Command(words))
					break;
			}
			catch (Exception e)
			{
				Console.WriteLine("! " + e);
			}
		}
		Application.Quit();
		UnityPlayer.Frame();
		Environment.Exit(0);
		return 0;
	}

	static float F(string s)
	{
		// Invariant culture, so "0.5" parses the same under any locale.
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static bool Command(string[] w)
	{
		switch (w[0])
		{
		case "wait":
			// Frames keep pace with the clock, as on the device, so the game server's replies come in time.
			var watch = System.Diagnostics.Stopwatch.StartNew();
			// Runs 30 frames for each second asked for: "wait 2" runs 60 frames.
			for (int i = 1; i <= F(w[1]) * 30 && !UnityPlayer.QuitRequested; i++)
			{
				UnityPlayer.Frame();
				// Frame i is due at i*100/3 ms. At i = 3 with 80 ms gone, it sleeps 20 ms; when
				// frames fall behind, it sleeps 0.
				System.Threading.Thread.Sleep(Math.Max(0, i * 100 / 3 - (int)watch.ElapsedMilliseconds));
			}
			break;
		case "click":
			if (!UnityPlayer.Click(w[1], w.Length > 2 ? int.Parse(w[2]) : 1))
				Console.WriteLine("! nothing active named " + w[1]);
			UnityPlayer.Frame();
			break;
		case "press":
			UnityPlayer.Press(F(w[1]), F(w[2]));
			UnityPlayer.Frame();
			break;
		case "drag":
			UnityPlayer.Drag(F(w[1]), F(w[2]));
			UnityPlayer.Frame();
			break;
		case "release":
			UnityPlayer.Release(F(w[1]), F(w[2]));
			UnityPlayer.Frame();
			break;
		case "key":
			UnityPlayer.KeyUp((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
			UnityPlayer.Frame();
			break;
		case "send":
			GameObject target = GameObject.Find(w[1]);
			if (w.Length > 2 && w[2] == "OnPurchaseSuccess")
				Console.WriteLine("! purchases are answered by the store alone");
			else if (target == null)
				Console.WriteLine("! no object " + w[1]);
			else if (w.Length > 3)
				target.SendMessage(w[2], w[3]);
			else
				target.SendMessage(w[2]);
			UnityPlayer.Frame();
			break;
		case "show":
			foreach (string s in UnityPlayer.Screen())
				Console.WriteLine(s);
			break;
		case "prefs":
			foreach (string s in PlayerPrefs.Dump())
				Console.WriteLine(s);
			break;
		case "quit":
			// False makes Main leave its loop and shut down.
			return false;
		default:
			Console.WriteLine("! unknown command " + w[0]);
			break;
		}
		return true;
	}
}
