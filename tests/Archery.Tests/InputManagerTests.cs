/*
 * Checks how the InputManager routes touches and the back key between delegates, in a small scene
 * holding only an InputManager and an InputDelegateObject. Boot builds and starts that scene, and
 * Add registers a Recorder as a UI or game-scene delegate. Each test feeds presses, releases or
 * key-ups through UnityPlayer, advances a frame so the manager handles them, and compares the
 * events each Recorder logged.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class InputManagerTests
{
	/// <summary>
	/// Logs "touch" for each touch event and "key" for each key-up, returning true from both.
	/// Key-down and held keys return false and log nothing.
	/// </summary>
	public class Recorder : MonoBehaviour, InputDelegate
	{
		public InputManager inputManager;
		public bool ui;
		public readonly List<string> events = new List<string>();

		public bool IsActive() { return gameObject.active; }
		public bool HandleTouchEvent() { events.Add("touch"); return true; }
		public bool HandleKeyDownEvent(KeyCode keyCode) { return false; }
		public bool HandleKeyEvent(KeyCode keyCode) { return false; }
		public bool HandleKeyUpEvent(KeyCode keyCode) { events.Add("key"); return true; }
	}

	static Recorder Add(bool ui)
	{
		Recorder recorder = new GameObject(ui ? "ui" : "game").AddComponent<Recorder>();
		InputManager manager = GameObject.Find("InputManager").GetComponent<InputManager>();
		if (ui)
			manager.AddUIInputDelegate(recorder);
		else
			manager.AddGameSceneInputDelegate(recorder);
		return recorder;
	}

	static InputDelegateObject Boot()
	{
		UnityPlayer.AddScene(new SceneSpec(10, typeof(InputManager), typeof(InputDelegateObject)));
		UnityPlayer.Boot(10);
		return GameObject.Find("InputDelegateObject").GetComponent<InputDelegateObject>();
	}

	[Fact]
	public void TouchReachesGameDelegateOnlyWhileNoUiDelegateIsActive()
	{
		InputDelegateObject dialog = Boot();
		Recorder game = Add(false);
		// With the dialog inactive the game delegate gets the press; reactivating it before the
		// release holds that release back.
		dialog.gameObject.active = false;

		UnityPlayer.Press(100, 100);
		UnityPlayer.Frame();
		Assert.Equal(new[] { "touch" }, game.events);

		dialog.gameObject.active = true;
		UnityPlayer.Release(100, 100);
		UnityPlayer.Frame();
		Assert.Equal(new[] { "touch" }, game.events);

		// A destroyed dialog no longer holds touches back.
		Object.Destroy(dialog.gameObject);
		UnityPlayer.Frame();
		UnityPlayer.Press(100, 100);
		UnityPlayer.Frame();
		Assert.Equal(new[] { "touch", "touch" }, game.events);
	}

	[Fact]
	public void BackKeyReachesFirstActiveUiDelegateOnly()
	{
		InputDelegateObject dialog = Boot();
		dialog.gameObject.active = false;
		// Registered in this order, so only the earliest UI delegate should log the Escape key-up.
		Recorder first = Add(true), second = Add(true), game = Add(false);

		UnityPlayer.KeyUp(KeyCode.Escape);
		UnityPlayer.Frame();

		Assert.Equal(new[] { "key" }, first.events);
		Assert.Empty(second.events);
		Assert.Empty(game.events);
	}
}
