/*
 * Keeps one persistent instance that owns the instantiated background scene across level loads.
 * When a level is enabled, the surviving instance re-finds the "_Lighting" object. In the menu
 * level it picks a scene when none exists or when is_random_scene is set, choosing Christmas
 * during that festival and a random prefab otherwise. SetScene disposes the previous scene through
 * its SceneNotDispose component, unloads unused assets, instantiates the new prefab and sets the
 * lighting from Var.is_scene_has_light.
 */
using UnityEngine;

public class SceneManager : MonoBehaviour
{
	SceneNotDispose	sceneNotDispose;

	public GameObject[] scenePrefabs;

	public GameObject sceneCurrent;
	public GameObject sceneLighting;

	private	int		sceneCurrentIndex	= -1;
	
	private EffectCloud effectCloud;

	public static bool is_random_scene;
	
	public SceneManager()
	{
	}
	
	static SceneManager _instance = null;
	public static SceneManager Instance()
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

	void RandomScene()
	{
		Debug.Log ("===========randomscene: " + GameHelper.GetFestivalType());
		if (GameHelper.GetFestivalType() == Festivals.Christmas)
		{
			// SetScene ignores this if SCENE_CHRISTMAS_INDEX is not below scenePrefabs.Length.
			SetScene(Var.SCENE_CHRISTMAS_INDEX);	// christmas
		}
		else
		{
			// The integer Random.Range excludes its maximum, giving 0 to Length − 1.
			int index	= Random.Range(0, scenePrefabs.Length);
			SetScene (index);
		}
	}

	public void SetScene(int index)
	{
		// Re-selecting the current scene is ignored, so the existing instance and its cloud effect
		// are kept.
		if (index == sceneCurrentIndex || index < 0 || index >= scenePrefabs.Length)
			return;

		if (sceneNotDispose != null)
		{
			sceneNotDispose.Dispose();
			Resources.UnloadUnusedAssets();
		}

		sceneCurrentIndex	= index;

		sceneCurrent	= Instantiate (scenePrefabs[index]) as GameObject;
		sceneCurrent.transform.position	= Vector3.zero;
		sceneCurrent.transform.rotation	= Quaternion.identity;
		sceneCurrent.transform.localPosition	= Vector3.zero;
		sceneCurrent.transform.localEulerAngles	= Vector3.zero;
		sceneCurrent.transform.localScale	= Vector3.one;

		sceneNotDispose	= sceneCurrent.AddComponent<SceneNotDispose>();

		// Each prefab needs a child named "sky" carrying EffectCloud; otherwise this line throws.
		effectCloud	= sceneCurrent.transform.FindChild("sky").GetComponent<EffectCloud>();
		effectCloud.speed = 2f;

		ShowLightOrNot(sceneCurrentIndex);
	}

	public int GetSceneIndex()
	{
		return sceneCurrentIndex;
	}

	public EffectCloud GetEffectCloud()
	{
		return effectCloud;
	}

	public EffectCloudX GetEffectCloudX()
	{
		// Only the Christmas scene can return an EffectCloudX; every other scene gets null.
		if (sceneCurrentIndex == Var.SCENE_CHRISTMAS_INDEX)	// christmas
		{
			Transform	cloud	= sceneCurrent.transform.FindChild("cloud");
			if (cloud != null)
			{
				return cloud.GetComponent<EffectCloudX>();
			}
		}
		return null;
	}
	
	public void ShowLightOrNot(int scene_index)
	{
		// Guards the is_scene_has_light lookup. It also returns while sceneCurrentIndex is still
		// -1 because no scene exists yet.
		if (scene_index < 0 || scene_index >= Var.MAX_SCENE_COUNT)
			return;
			
		if (sceneLighting == null)
			return;

		if (Var.is_scene_has_light[scene_index])
			sceneLighting.SetActiveRecursively (true);
		else {
			sceneLighting.SetActiveRecursively(false);
		}
	}

	void OnEnable()
	{
		// Calls through _instance so that a duplicate created by a newly loaded level, whose
		// destruction in Awake is deferred, still refreshes the persistent manager for that level.
		_instance.SetSceneBackground ();
	}
	public void SetSceneBackground() {
		
		// Looked up again on every call because each loaded level has its own lighting object; in
		// levels without one it is null and ShowLightOrNot returns.
		sceneLighting = GameObject.Find ("_Lighting");
		
		Debug.Log("scene manager : "+ Application.loadedLevel);
		
		switch (Application.loadedLevel) {

			case GameHelper.SCENE_MENU:

				if (sceneCurrent == null || is_random_scene) {							// if no scene is chosen, then random a scene---设置随机场景
					
					is_random_scene = false;

					RandomScene(); 
				}
						
				break;
			
				
			case GameHelper.SCENE_LOADING:
			case GameHelper.SCENE_LEVEL:
			case GameHelper.SCENE_GAME: break;
			
			default: break;
			
		}	
		
		ShowLightOrNot(sceneCurrentIndex);
		
	}
	
}
