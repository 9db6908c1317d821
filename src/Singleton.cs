using UnityEngine;

/// <summary>
/// The instance of T in the loaded level, stored by Awake. It is not kept across level loads.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	public static T Instance;

	protected virtual void Awake()
	{
		Instance = this as T;
	}
}
