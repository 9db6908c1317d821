/*
 * Writes any message to the Unity log through Debug.Log.
 */
using UnityEngine;

public static class LogUtils
{
	public static void w(object msg)
	{
		Debug.Log(msg);
	}
}
