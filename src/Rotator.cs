using UnityEngine;

public class Rotator : MonoBehaviour
{
    public float speed = 2000;
    // Update is called once per frame
    public void Update()
    {
        // Spins about Z at speed degrees per second. The default 2000 is about 5.6 turns a second.
        transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z + speed * Time.deltaTime);
    }
}
