/*
 * Replaces the scene's lightmaps, in edit mode as well, with one far lightmap loaded from
 * Resources.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LightingMappingAdd : MonoBehaviour
{
	void Awake ()
	{
			LightmapData[] lightmapDatas = new LightmapData[1];
			lightmapDatas [0] = new LightmapData ();		
			lightmapDatas [0].lightmapFar = Resources.Load ("LightmapFar-0") as Texture2D;
			LightmapSettings.lightmaps = lightmapDatas;
	}
}
