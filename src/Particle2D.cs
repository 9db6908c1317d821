/*
 * Runs a capped pool of prefab particles that fall from the top edge of an area sized by
 * GameHelper's NGUI dimensions. Update refreshes the bounds and advances the simulation by the
 * elapsed milliseconds. One particle spawns per frequency milliseconds, and any that leave the
 * sides or bottom are removed. Live elements fill the front of elements, and freed ones are
 * swapped past elementCount for Alloc to reuse.
 */
using UnityEngine;

public class Particle2D : MonoBehaviour
{
	public int RADIUS=40;
	
	public int frequency=100;
	
	private bool bPrepared;
	
	private long timeSinceSpawn;
	
	public GameObject particlePrefab;
	
	protected Element[] elements;
	
	public int cap;
	
	public float minRadius=0.1f;
	
	public float maxRadius=1;
	
	public float scale=1;
	
	public float speedY=0.02f;
	
	public float speedX=0.18f;
	
	protected int elementCount;

	protected int width;
	
	protected int height;
	
	protected int width_half;
	
	protected int height_half;

	void Awake()
	{
		elements=new Element[cap];
	}
	
	void Update()
	{
		width=GameHelper.nguiWidth;
		height=GameHelper.nguiHeight;
		width_half=width/2;
		height_half=height/2;
		XUpdate((int)(Time.deltaTime*1000));
	}

	void XUpdate(int timeSpan)
	{
		// The first call pre-runs 100 steps of frequency ms each so the area starts already
		// populated; those nested calls skip this block because bPrepared is already set.
		if(!bPrepared)
		{
			bPrepared=true;
			for(int i=0;i<100;i++)
			{
				XUpdate(frequency);
			}
		}
		
		for(int i=0;i<elementCount;i++)
		{
			var e=elements[i];
			e.x += e.vx * timeSpan;
			e.y -= e.vy * timeSpan;
			e.angle+=e.deltaAngle*Time.deltaTime*10;
			if (e.x < -width_half - RADIUS || e.x > width_half + RADIUS || e.y < -height_half - RADIUS)
			{
				DeleteAt(i);
				// Step back because DeleteAt moved the last live element into slot i, and it still
				// needs processing.
				i--;
				
			}
		}
		
		timeSinceSpawn+=timeSpan;
		
		// A long frame can spawn several particles: 250 ms with a frequency of 100 spawns two and
		// carries 50 over to the next frame.
		while (timeSinceSpawn >= frequency)
		{
			timeSinceSpawn -= frequency;

			var e=Alloc();
			if(e!=null)
			{
				e.radius = (UnityEngine.Random.value * (maxRadius - minRadius) + minRadius);
				e.vx = ((UnityEngine.Random.value - 0.5f) * 0.02f);
				e.vy = ((UnityEngine.Random.value * 0.5f + 0.5f) * 0.18f);
				e.x = ((UnityEngine.Random.value - 0.5f) * width);
				e.y = (height_half + RADIUS);
			}

		}
	}

	
	public Element Alloc()
	{
		if(elementCount>=elements.Length)
			return null;
		int index=elementCount++;
		if(elements[index]==null)
		{
			elements[index]=CreateElement();
			elements[index].id=index;
		}
		elements[index].gameObject.SetActiveRecursively(true);
		ShowElement(elements[index].gameObject);
		return elements[index];
	}

	private void ShowElement(GameObject elementObject)
	{
		elementObject.transform.parent=transform;
		elementObject.transform.position=Vector3.zero;
		elementObject.transform.rotation=Quaternion.identity;
		float elementScale=UnityEngine.Random.value * (maxRadius - minRadius) + minRadius;
		elementObject.transform.localScale=new Vector3(elementScale,elementScale,elementScale);
		var e=elementObject.GetComponent<Element>();
		e.angle=UnityEngine.Random.value*360;
		e.deltaAngle=(UnityEngine.Random.value-0.5f)*4;
	}
	
	public Element CreateElement()
	{

		var elementObject=Instantiate(particlePrefab) as GameObject;

		return elementObject.GetComponent<Element>();
	}
	
	public void DeleteAt(int i)
	{
		var deadElement=elements[i];
		// Swap-remove: the last live element fills slot i, and the dead one parks just past the
		// live range, which keeps each id equal to its slot.
		elements[i]=elements[--elementCount];
		elements[elementCount]=deadElement;
		elements[i].id=i;
		elements[elementCount].gameObject.SetActiveRecursively(false);
		elements[elementCount].id=elementCount;

	}
	
	public void ClearAll()
	{
		for(int i=0;i<elements.Length;i++)
		{
			if(elements[i]!=null)
				elements[i].gameObject.SetActiveRecursively(false);
		}		
		elementCount=0;
	}
}
