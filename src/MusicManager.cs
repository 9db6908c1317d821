using UnityEngine;


public class MusicManager : MonoBehaviour
{
	AudioClip	mAudioClip;

	/// <summary>
	/// Starts outside every valid index so the first LoadMusic call always loads.
	/// </summary>
	int			musicIndex	= -100;
	
	public MusicManager()
	{
	}
	
	static MusicManager _instance = null;
	public static MusicManager GetInstance()
	{
		return _instance;
	}
	
	void Awake()
	{
		if (_instance == null)
        {
			_instance = this;

			DontDestroyOnLoad(gameObject);
		}
        else
        {
			Destroy (gameObject);
			
			return;
		}
	}
	
	public void OnApplicationQuit()
	{
		Destroy (gameObject);
		_instance	= null;
	}

	// return true while recreate not need
	bool LoadMusic(int musicIndex)
	{
		if (musicIndex == this.musicIndex)
			return true;

		if (mAudioClip != null)
		{
			Debug.Log("unload asset");
			Resources.UnloadAsset(mAudioClip);
		}
		
		this.musicIndex	= musicIndex;

		// -1 loads the menu track. 0–4 load "music/scene1" to "scene5", for example 2 gives
		// "music/scene3". Any other index leaves no clip.
		switch (musicIndex)
		{
		case -1:	// menu
			mAudioClip	= Resources.Load("music/menu") as AudioClip;
			break;
		
		case 0:	// outdoor
		case 1: // temple
		case 2: // rock
		case 3: // square
		case 4: // cafe
			mAudioClip	= Resources.Load("music/scene"+(musicIndex+1)) as AudioClip;
			break;
		
		default:
			mAudioClip	= null;
			break;
		}		
	
		audio.clip		= mAudioClip;

		return false;
	}

	public void SetMusicOn(bool on)
	{
		if (on)
		{
			bool dontRecreate	= false;

			// Other levels, and level 3 in modes other than Classic and Reward, keep dontRecreate
			// false and restart whatever clip is set.
			switch(Application.loadedLevel)
			{
			case GameHelper.SCENE_MENU:		// menu
			case GameHelper.SCENE_LEVEL:		// scene choose
				dontRecreate	= LoadMusic(-1);
				break;
				
			case GameHelper.SCENE_GAME:		// game main	select different music according to the game mode different scene
				if (GameVar.gameMode == GameMode.Classic)
				{
					dontRecreate	= LoadMusic(GameVar.levelBig);
				}
				else if (GameVar.gameMode == GameMode.Reward)
				{
					dontRecreate	= LoadMusic(3);	// reword mode uses the square music
				}
				break;
			}
			// Only a same-track request on an already playing source keeps playing. Anything else
			// restarts from the beginning.
			if (dontRecreate && audio.isPlaying)	// continue if already play else play
				return;

			audio.Play();
		}
		else
		{
			audio.Stop();
		}
	}

	void OnEnable()
	{
		switch(Application.loadedLevel)
		{
		case GameHelper.SCENE_GAME:	// game main
			// hard to stop and play at its current position (the audio is not really stopped, like pause ???)
			_instance.SetMusicOn(GameVar.GetMusicOn());
			break;

		case GameHelper.SCENE_MENU:
		case GameHelper.SCENE_LEVEL:
			_instance.SetMusicOn(GameVar.GetMusicOn());
			break;

		// Level 0 pauses rather than stops.
		case GameHelper.SCENE_LOADING:
			if (_instance.audio != null)
				_instance.audio.Pause();
			break;
		}
	}
}
