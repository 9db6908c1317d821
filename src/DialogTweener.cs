/*
 * Plays a dialog's NGUI open and close tweens. On enable it sets scale tweens to grow from 0.9 to
 * 1 and alpha tweens to fade in, then plays them. Dismiss configures the close tweens the same way
 * and runs them backwards. DialogDismissListener calls Dismiss on every child tweener and waits
 * its own duration before hiding the object.
 */
using UnityEngine;

public class DialogTweener : MonoBehaviour
{
    public UITweener[] dismissActions;
    public UITweener[] showActions;

    public bool dismissAllTweenAttachedThisGameObject = true;
    public bool showAllTweenAttachedThisGameObject = true;

    void Awake()
    {
		// With these flags on, both arrays hold every UITweener on this object, so the same tweens
		// serve both opening and closing.
		if(dismissAllTweenAttachedThisGameObject)
        	dismissActions = transform.GetComponents<UITweener>();
		if(showAllTweenAttachedThisGameObject)
        	showActions = transform.GetComponents<UITweener>();
    }

    void OnEnable()
    {
        // Close tweens are stopped first so an exit that was left half played does not fight the
        // opening.
        for (int i = 0; i < this.dismissActions.Length; i++)
        {
            dismissActions[i].enabled = false;
        }

        for (int i = 0; i < showActions.Length; i++)
        {
            if (showActions[i] is TweenScale)
            {
                TweenScale s = showActions[i] as TweenScale;
                s.from.Set(0.9f, 0.9f, 0.9f);
                s.to.Set(1, 1, 1);
                s.duration = Var.DIALOG_STARTUP_DURATION;
            }
            else if (showActions[i] is TweenAlpha)
            {
                TweenAlpha a = (TweenAlpha)showActions[i];

                a.from = 0;
                a.to = 1;
				a.delay = 0;
                a.duration = Var.DIALOG_STARTUP_DURATION * 1.5f;
            }
            // The first PlayForward sets the forward direction so that ResetToBeginning samples
            // the from value; the second PlayForward then runs the tween from there.
            showActions[i].enabled = true;
            showActions[i].PlayForward();
            showActions[i].ResetToBeginning();
            showActions[i].PlayForward();
        }
    }

    public void Dismiss()
    {
        for (int i = 0; i < dismissActions.Length; i++)
        {
            if (dismissActions[i] is TweenScale)
            {
                TweenScale s = dismissActions[i] as TweenScale;
                s.from.Set(0.9f, 0.9f, 0.9f);
                s.to.Set(1, 1, 1);
                s.duration = Var.DIALOG_DISMISS_DURATION;
            }
            else if (dismissActions[i] is TweenAlpha)
            {
                TweenAlpha a = (TweenAlpha)dismissActions[i];

                a.from = 0;
                a.to = 1;
                a.delay = Var.DIALOG_DISMISS_DURATION / 2;
                a.duration = Var.DIALOG_DISMISS_DURATION / 2;
            }
            dismissActions[i].enabled = true;
            // PlayReverse sets the reverse direction, so the following ResetToBeginning jumps to
            // the to value and the tween runs back toward from. Scale goes from 1 to 0.9, and
            // alpha goes from 1 to 0, starting after half the dismiss duration and taking the
            // other half.
            dismissActions[i].PlayReverse();
            dismissActions[i].ResetToBeginning();
        }
    }

}
