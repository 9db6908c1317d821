/*
 * Lays out a wave of nine balloons in one of three fixed layouts picked at random. Awake fills the
 * per-layout X and Y coordinate arrays. Each InitPattern call clears the previous children,
 * shuffles which prefab fills each slot and spawns the balloons under this transform. It gives
 * each balloon its slot coordinates through BalloonEffect and links its DestroyByContract to
 * playerAiming, so InitPattern relies on Awake having run first.
 */
using UnityEngine;

public class BalloonPatternManager : MonoBehaviour 
{
	private const int PATTERNCOUNT = 3;
	public PlayerAiming playerAiming;
	public GameObject[] balloonPrefabs;
	
	public float[][] patterX;
	public float[][] patterY;
	
	/// <summary>
	/// Prefab index per slot: four of prefab 0, two of 1 and three of 2, so balloonPrefabs needs at
	/// least three entries; shuffling only reorders these counts.
	/// </summary>
	private int[] ids = {0,0,0,0,1,1,2,2,2};
	void Awake()
	{
		patterX = new float[PATTERNCOUNT][];
		patterY = new float[PATTERNCOUNT][];
		for(int i=0;i<PATTERNCOUNT;i++)
		{
			if(i == 0)
			{
				patterX[i] = new float[]{-1.2f,0,1.2f,
					-1.2f,0,1.2f,
					-1.2f,0,1.2f};
				patterY[i] = new float[]{-1f,-1f,-1f,
					0.4f,0.4f,0.4f,
					1.8f,1.8f,1.8f};
			}
			else if(i == 1)
			{
				patterX[i] = new float[]{0,-0.8f,0.8f,
					-1.6f,0,1.6f,
					-0.8f,0.8f,
					0f,
					};
				patterY[i] = new float[]{-1f,0.2f,0.2f,
					1.4f,1.4f,1.4f,
					2.6f,2.6f,
					3.8f};
				
			}
			else if(i == 2)
			{
				patterX[i] = new float[]{-1.6f,1.6f,
					-0.8f,0.8f,
					0f,
					-0.8f,0.8f,
					-1.6f,1.6f};
				patterY[i] = new float[]{-1f,-1f,
					0f,
					0f,
					1f,
					2f,
					2f,
					3f,3f};
			}
			
		}
	}
	
	private void ShuffleIds()
	{
		for (int i = 0; i < 9; i ++)
		{
			int random = Random.Range (0, 9);
			
			int temp = ids [random];
			ids [random] = ids [i];
			ids [i] = temp;
		}
	}
	
	public int InitPattern()
	{
		for (int i = transform.childCount - 1; i >= 0; --i)
		{
			Destroy(transform.GetChild(i).gameObject);
		}
		
		int pattern = Random.Range (0, PATTERNCOUNT);
		
		ShuffleIds();
		for(int i=0;i<patterX[pattern].Length;i++)
		{
			int prefabIndex = ids[i];
			GameObject balloon = Instantiate(balloonPrefabs[prefabIndex]) as GameObject;
			balloon.transform.parent = transform;
			balloon.transform.position = Vector3.zero;
			balloon.transform.localPosition = Vector3.zero;
			balloon.transform.localEulerAngles = Vector3.zero;
			balloon.transform.localScale = Vector3.one;
			
			BalloonEffect effect = balloon.GetComponent<BalloonEffect>();
			effect.SetInitPosition(patterX[pattern][i],patterY[pattern][i],0);
			DestroyByContract contract = balloon.GetComponentInChildren<DestroyByContract>();
			contract.Init(playerAiming);
		}
		
		// Every layout holds nine points, so this returns 9.
		return patterX[pattern].Length;
	}
}
