/*
 * Builds a wave of gift items from one of three layouts picked at random. Each layout has a closed
 * path with a moving item on every point, plus points where items hover in place. Moving items
 * share one path array and start at successive indices, so they circle as a ring, all in one
 * direction chosen per wave. Their prefabs come from the shuffled ids, while hovering items pick
 * one of the first three prefabs at random.
 */
using UnityEngine;

public class GiftPatternManager : MonoBehaviour {
	public PlayerAiming playerAiming;
	public GameObject[] balloonPrefabs;
	
	private Vector3[][] pos = new Vector3[3][];
	private Vector3[][] pos_stay = new Vector3[3][];
	
	/// <summary>
	/// Two of prefab 0, two of 1 and four of 2; the eight entries cover the longest path, pos[0].
	/// </summary>
	private int[] ids = {0,0,1,1,2,2,2,2};
	void Awake()
	{
		pos[0] = new Vector3[]
		{
			new Vector3(-2f,-1.1f,0),
			new Vector3(-2f, 1.5f,2.5f),
			new Vector3(-2f, 4.1f,5),
			new Vector3( 0, 4.1f,5),
			new Vector3( 2, 4.1f,5),
			new Vector3( 2f, 1.5f,2.5f),
			new Vector3( 2f,-1.1f,0),
			new Vector3( 0f,-1.1f,0)
		};
		pos_stay[0] = new Vector3[]{new Vector3(0, 1.5f,2.5f)};
		
		pos[1] = new Vector3[] 
		{	new Vector3(0,-1.2f,0),	
			new Vector3(-2,1,2.5f),	
			new Vector3(0,3.2f,5),
			new Vector3(2,1,2.5f)
		};
		pos_stay[1] = new Vector3[]{new Vector3(0,1,2.5f), new Vector3(-3.5f,-1,2.5f), new Vector3(3.5f,-1,2.5f), new Vector3(-3.5f,3,2.5f), new Vector3(3.5f,3,2.5f)};
		
		pos[2] = new Vector3[] 
		{}; 
		pos_stay[2] = new Vector3[]{
			new Vector3(-1.5f,0,0), new Vector3(1.5f,0,0), new Vector3(0,1.5f,0), new Vector3(-1.5f,3,0), new Vector3(1.5f,3,0), new Vector3(-3f,-1,0), new Vector3(3f,-1,0), new Vector3(-3f,4,0), new Vector3(3f,4,0)
		};
	}
	private void ShuffleIds()
	{
		for (int i = 0; i < ids.Length; i ++)
		{
			int random = Random.Range (0, ids.Length);
			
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
		
		int patternIndex = Random.Range (0, pos.Length);
		
		int count = 0;
		
		ShuffleIds();
		
		// init random 
		bool rotate = (Random.value > 0.5) ?false : true;
		for (int i = 0; i < pos[patternIndex].Length; i ++)
		{
			// type = 1: move
			AddItem(1,ids[i], pos[patternIndex], i, rotate);
			++count;
		}
		
		// static 
		for(int i=0;i<pos_stay[patternIndex].Length;i++)
		{
			// type = 0: rotate
			AddItem(0,Random.Range(0,3), pos_stay[patternIndex], i, false);
			++count;
		}
		
		// The layouts hold 8+1, 4+5 and 0+9 items, so the count is 9 for each.
		return count;
	}
	
	private void AddItem(int type, int prefabIndex, Vector3[] pos, int index, bool rotate)
	{
		GameObject balloon = Instantiate(balloonPrefabs[prefabIndex]) as GameObject;
		// Parenting first makes the local resets below, and the positions GiftEffect sets later,
		// relative to this manager.
		balloon.transform.parent = transform;
		balloon.transform.position = Vector3.zero;
		balloon.transform.localPosition = Vector3.zero;
		balloon.transform.localEulerAngles = Vector3.zero;
		balloon.transform.localScale = Vector3.one;
		
		GiftEffect effect = balloon.GetComponent<GiftEffect>();
		effect.SetInitPosition (type, pos, index, rotate);
		DestroyByContract contract = balloon.GetComponentInChildren<DestroyByContract>();
		contract.Init(playerAiming);
	}
}
