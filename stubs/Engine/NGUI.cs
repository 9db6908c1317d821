// Stand-in for NGUI 3 (headless, global namespace): widgets that hold their values, buttons, tweens over unscaled time,
// EventDelegate, UICamera's hovered object, NGUITools and RealTime. (UIViewport is NGUI code already in src.)
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Headless;

public class UIWidget : MonoBehaviour
{
    public class AnchorPoint { public int absolute; }
    internal Color col = Color.white;
    public Color color { get => col; set => col = value; }
    public float alpha { get => col.a; set => col.a = value; }
    public int width { get; set; } = 100;
    public int height { get; set; } = 100;
    public AnchorPoint topAnchor = new AnchorPoint(), bottomAnchor = new AnchorPoint();
    /// <summary>
    /// Does nothing here. In NGUI this adjusts the widget's position and size to whole pixels.
    /// </summary>
    public void MakePixelPerfect() { }
}

public class UILabel : UIWidget { public string text { get; set; } = ""; }

public class UISprite : UIWidget
{
    public enum Flip { Nothing, Horizontally }
    public string spriteName { get; set; } = "";
    public float fillAmount { get; set; } = 1;
    public Flip flip { get; set; }
}

public class UITexture : UIWidget { public Texture mainTexture { get; set; } }

public class UIButtonColor : MonoBehaviour
{
    public enum State { Normal, Disabled }
    public Color defaultColor = Color.white, disabledColor = Color.gray;
    State st;
    public State state { get => st; set { st = value; Show(); } }
    /// <summary>
    /// This is empty, so defaultColor and disabledColor are never applied. NGUI tweens the widget's
    /// color toward the color of the new state.
    /// </summary>
    internal virtual void Show() { }
}

// The sprite on the button's own object shows normalSprite, or disabledSprite while disabled.
public class UIButton : UIButtonColor
{
    bool usable = true;
    string normal = "";
    public string hoverSprite, pressedSprite, disabledSprite;
    public bool isEnabled { get => enabled && usable; set { usable = value; state = value ? State.Normal : State.Disabled; } }
    public string normalSprite { get => normal; set { normal = value; Show(); } }
    internal override void Show()
    {
        // The hover and pressed sprites are never shown here, unlike NGUI, which swaps to them
        // while the pointer hovers or presses.
        var name = state == State.Disabled && !string.IsNullOrEmpty(disabledSprite) ? disabledSprite : state == State.Normal ? normal : null;
        if (!string.IsNullOrEmpty(name) && gameObject.Get(typeof(UISprite), false) is UISprite s) s.spriteName = name;
    }
}

/// <summary>
/// Does nothing here. NGUI moves the scrolled content back to its starting position.
/// </summary>
public class UIScrollView : MonoBehaviour { public void ResetPosition() { } }
public class UIDragScrollView : MonoBehaviour { public UIScrollView scrollView; }
public class UIGrid : MonoBehaviour
{
    public bool repositionNow;
    /// <summary>
    /// This only clears the flag. NGUI lays the children out in rows and columns.
    /// </summary>
    public void Reposition() => repositionNow = false;
}
public class UIButtonScale : MonoBehaviour { }
public class UIPlayAnimation : MonoBehaviour { }

public static class UICamera
{
    // Set only while the host's click is being delivered.
    public static GameObject hoveredObject { get; internal set; }
}

public static class RealTime
{
    public static float deltaTime => Time.unscaled;
}

// Plays from 0 to 1 (or back) over unscaled time after its delay; when done it disables itself and runs onFinished.
public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseOut }
    public static UITweener current;
    public Method method;
    public float delay, duration = 1;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    float factor, startAt;
    bool running;
    int dir = 1;

    public void PlayForward() { dir = 1; enabled = true; }
    public void PlayReverse() { dir = -1; enabled = true; }
    public void ResetToBeginning() { running = false; factor = dir < 0 ? 1 : 0; Sample(); }
    public void AddOnFinished(EventDelegate.Callback del) => onFinished.Add(new EventDelegate(del));

    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        var t = (T)go.Get(typeof(T), false) ?? go.AddComponent<T>();
        t.running = false;
        t.duration = duration;
        t.factor = 0;
        t.dir = 1;
        t.enabled = true;
        return t;
    }

    void Update()
    {
        if (!running) { running = true; startAt = Time.realtimeSinceStartup + delay; }
        if (Time.realtimeSinceStartup < startAt) return;
        factor += (duration > 0 ? RealTime.deltaTime / duration : 1) * dir;
        if (dir > 0 ? factor < 1 : factor > 0) { Sample(); return; }
        factor = Mathf.Clamp01(factor);
        Sample();
        enabled = false;
        var outer = current;
        current = this;
        try { EventDelegate.Execute(onFinished); }
        finally { current = outer; }
    }

    void Sample()
    {
        float f = Mathf.Clamp01(factor);
        Apply(method == Method.EaseOut ? Mathf.Sin(f * Mathf.PI / 2) : f);
    }
    internal abstract void Apply(float f);
    // Added by the engine (a placeholder asked for it): holds the current value and waits to be played.
    internal override void Added() => enabled = false;
}

public class TweenAlpha : UITweener
{
    public float from = 1, to = 1;
    float held = 1;
    UIWidget W => gameObject.Get(typeof(UIWidget), false) as UIWidget;
    float Value { get => W?.alpha ?? held; set { if (W != null) W.alpha = value; else held = value; } }
    internal override void Apply(float f) => Value = from + (to - from) * f;
    internal override void Added() { base.Added(); from = to = Value; }
    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        var t = Begin<TweenAlpha>(go, duration);
        t.from = t.Value;
        t.to = alpha;
        return t;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    public bool isUsingAnimationCurve;
    internal override void Apply(float f) => transform.localPosition = from + (to - from) * f;
    internal override void Added() { base.Added(); from = to = transform.localPosition; }
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        var t = Begin<TweenPosition>(go, duration);
        t.from = go.transform.localPosition;
        t.to = pos;
        return t;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    internal override void Apply(float f) => transform.localScale = from + (to - from) * f;
    internal override void Added() { base.Added(); from = to = transform.localScale; }
}

public class TweenColor : UITweener
{
    Color from = Color.white, to = Color.white;
    UIWidget W => gameObject.Get(typeof(UIWidget), false) as UIWidget;
    internal override void Apply(float f) { if (W != null) W.color = Color.Lerp(from, to, f); }
    internal override void Added() { base.Added(); from = to = W?.color ?? Color.white; }
}

public class EventDelegate
{
    public delegate void Callback();
    readonly MonoBehaviour target;
    readonly string method;
    readonly Callback call;
    public EventDelegate(Callback call) { this.call = call; }
    public EventDelegate(MonoBehaviour target, string methodName) { this.target = target; method = methodName; }

    public bool Execute()
    {
        if (call != null) { call(); return true; }
        return target != null && UnityPlayer.Send(target, method);
    }
    public static void Set(List<EventDelegate> list, EventDelegate del) { list.Clear(); list.Add(del); }
    public static void Execute(List<EventDelegate> list)
    {
        for (int i = 0; i < list.Count; i++) list[i]?.Execute();
    }
}

public static class NGUITools
{
    // An instance of the prefab under parent, at its origin, keeping the prefab's name.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var go = (GameObject)Object.Instantiate(prefab);
        go.name = prefab.name;
        if (parent != null)
        {
            var t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.lr = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        for (var t = go.transform; t != null; t = t.parentT)
            if (t.go.Get(typeof(T), false) is T found) return found;
        // When nothing up the chain matches and go is a placeholder, the component is added to go.
        // NGUI returns null in that case.
        return go.placeholder ? (T)go.Get(typeof(T), true) : null;
    }
}
