/*
 * Bobs one arrow at a time up and down from its starting height, moving on to the next arrow in
 * the array each second and wrapping around at the end.
 */
using UnityEngine;

public class TutorialArrowMove : MonoBehaviour {

	private const float TIMELENGTH = 1f;
	public GameObject[] arrows;
	public int index = 0;
	private float timer = 0f;
	private Vector3 initPos;
	private Vector3[] initArrowPos;
	
	public TutorialArrowMove () {
	}
	
	void Awake () {
		initArrowPos = new Vector3[arrows.Length];
		for (int i=0; i<arrows.Length; i++) {
			initArrowPos [i] = arrows [i].transform.localPosition;
		}
	}

	void OnEnable () {
		timer = 0;
		index = 0;
		initPos = initArrowPos [index];
	}
	
	void Update () {
		timer += Time.deltaTime;
		if (timer > TIMELENGTH){
			timer = 0;
			index ++;
			index %= arrows.Length;
			if (index >=0 && index < arrows.Length)
				initPos = initArrowPos [index];
		}
		// The offset is 5·sin(5πt) for t in [0, 1), so each arrow makes two and a half
		// oscillations of amplitude 5 before the next one takes over.
		if (index >=0 && index < arrows.Length)
				arrows [index].transform.localPosition = new Vector3 (arrows [index].transform.localPosition.x, initPos.y + 5 * Mathf.Sin (Mathf.PI * 5 * timer / TIMELENGTH), arrows [index].transform.localPosition.z);
	}

}
