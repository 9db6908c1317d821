/*
 * Keeps its object alive across scene loads until quit or Dispose destroys it.
 */
using UnityEngine;

public class SceneNotDispose : MonoBehaviour
{
	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
	}
	public void OnApplicationQuit ()
	{
		Destroy (gameObject);
	}
	
	public void Dispose ()
	{
		Destroy (gameObject);
	}
}
