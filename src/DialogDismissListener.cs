/*
 * Runs a dialog's close sequence. Dismiss starts the exit animation of every child DialogTweener
 * and notes the real time. Update then waits a fixed duration before deactivating the object,
 * running the callbacks and, if asked, destroying it.
 */
using UnityEngine;

public class DialogDismissListener : MonoBehaviour
{
    private bool dismiss;
    private float startTime;
    public bool destroySelf = false;

    private System.Collections.Generic.List<EventDelegate> onFinished = new System.Collections.Generic.List<EventDelegate>();

    public void SetOnFinished(EventDelegate del)
    {
        // NGUI's Set replaces any earlier callback in the list rather than adding another one.
        EventDelegate.Set(onFinished, del);
    }

    void Awake()
    {
        dismiss = false;
    }

    void OnEnable()
    {
        dismiss = false;

        // Reset so a dialog that is reused after fading out starts fully visible and can be
        // dismissed again.
        GetComponent<UIWidget>().alpha = 1;
    }

    public bool IsDismissing()
    {
        return dismiss;
    }

    public void Dismiss()
    {
        if (dismiss)
            return;
        dismiss = true;
        //do some dismiss animation
        DialogTweener[] tweeners = transform.GetComponentsInChildren<DialogTweener>();
        for (int i = 0; i < tweeners.Length; i++)
        {
            tweeners[i].Dismiss();
        }
        startTime = Time.realtimeSinceStartup;
    }

    void Update()
    {
        if (!dismiss)
        {
            return;
        }
        // Real time is used so the delay still passes while Time.timeScale is zero.
        if (Time.realtimeSinceStartup - startTime > Var.DIALOG_DISMISS_DURATIONX)
        {
            gameObject.SetActiveRecursively(false);

            EventDelegate.Execute(onFinished);
            if (destroySelf)
                UnityEngine.Object.Destroy(gameObject);
        }
    }

}
