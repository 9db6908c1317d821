/*
 * Acts as the in-between loading scene. After each enable it waits just over 0.1 real seconds,
 * then asynchronously loads the scene id in GameHelper.NEXTSCENE. It marks random scene use when
 * the target is the level or menu scene.
 */
using System.Collections;
using UnityEngine;

public class LoadingScene : MonoBehaviour
{
	bool loaded;
	float  timeStart;
	
	void Start ()
	{
		loaded = false;
		timeStart = Time.realtimeSinceStartup;

	}
	
	void OnEnable ()
	{
		loaded = false;
		timeStart = Time.realtimeSinceStartup;
	}
	
	void Update ()
	{
		Time.timeScale = 1f;

		float timeElapsed = Time.realtimeSinceStartup - timeStart;
		// loaded stops the load from starting twice, and OnEnable resets it.
		if (timeElapsed > 0.1f && !loaded) {	
			loaded = true;	
			if (GameHelper.NEXTSCENE == GameHelper.SCENE_LEVEL || GameHelper.NEXTSCENE == GameHelper.SCENE_MENU) {
				SceneManager.is_random_scene = true;
			}
			StartCoroutine (Loading (GameHelper.NEXTSCENE));
		}
	}
	
	IEnumerator Loading (int sceneId)
	{		
		yield return new WaitForEndOfFrame ();
		Application.LoadLevelAsync (sceneId);		
		yield return null;
	}
}
