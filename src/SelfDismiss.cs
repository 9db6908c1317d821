/*
 * Closes its object a set number of real seconds after it is enabled. If a DialogDismissListener
 * is attached it hands over the callback and uses that animated close; otherwise it hides the
 * object at once and runs the callback itself.
 */
using UnityEngine;

public class SelfDismiss : MonoBehaviour
{
    public float delay = 0;

    private DialogDismissListener dismissListener;

    private float timeStart;

    private EventDelegate onFinished;

    public void SetOnFinished(EventDelegate del)
    {
        this.onFinished = del;
    }

    void Awake()
    {
        dismissListener = GetComponent<DialogDismissListener>();
    }

    void OnEnable()
    {
        timeStart = Time.realtimeSinceStartup;
    }

    void Update()
    {
        // With delay 0 this fires on the first frame after enabling; the timer restarts each time
        // the object is enabled.
        if (Time.realtimeSinceStartup - timeStart > delay)
        {
            if (dismissListener == null)
            {
                gameObject.SetActiveRecursively(false);
                if (onFinished != null)
                    onFinished.Execute();
            }
            else
            {
                dismissListener.SetOnFinished(onFinished);
                dismissListener.Dismiss();
            }
        }
    }
}
