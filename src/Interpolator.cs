/*
 * Maps the time elapsed since Init onto a value between start and end through an easing curve.
 * Callers run Update each frame and read Get and IsCompleted, and Init restarts the same instance,
 * as GiftEffect does after each leg. The single-argument CREATE leaves start, end and duration at
 * zero, so Init must come before Update.
 */
using UnityEngine;

public class Interpolator
{
	public enum EaseType
	{
		Linear,
		EaseIn,
		EaseOut,
		EaseInOut,
		BounceIn,
		BounceOut
	};
	
	private EaseType type;
	
	private float start;
	private float end;
	private float duration;
	private bool done;
	private float timer;
	private float value;
	
	public bool steeperCurves = false;
	
	private Interpolator (EaseType type)
	{
		this.type = type;
	}
	
	private Interpolator (EaseType type, float start, float end, float duration)
	{
		this.type = type;
		Init (start, end, duration);
	}
	
	public static Interpolator CREATE (EaseType type)
	{
		return new Interpolator (type);
	}
	
	public static Interpolator CREATE (EaseType type, float start, float end, float duration)
	{
		return new Interpolator (type, start, end, duration);
	}
	
	public float GetStart() {
		return start;
	}
	
	public float GetEnd() {
		return end;
	}
	
	public float GetDuration() {
		return duration;
	}
	
	public void Init (float start, float end, float duration)
	{
		this.start = start;
		this.end = end;
		this.duration = duration;
		done = false;
		timer = 0;
		value = 0;
	}
	
	public float Get ()
	{
		return value;
	}
	
	public bool IsCompleted ()
	{
		return done;
	}
	
	public void SetToEnd() {
		timer = duration;
		value = end;
		done = true;
	}
	
	public void Update ()
	{
		Update (Time.deltaTime);
	}
	
	public void Update (float delta)
	{
		timer += delta;
		// Clamping time to the duration makes value stop at end, so frames past the end don't
		// extrapolate.
		timer = Mathf.Clamp (timer, 0, duration);
		
		float pct = Mathf.Clamp01 (timer / duration);
		
		// At pct 0.5, EaseIn gives about 0.293 and EaseOut 0.707; for these two, steeperCurves
		// squares the distance from the flat end. The result is scaled into the range, so start 0
		// and end 10 with 0.293 give 2.93.
		if (type == EaseType.EaseIn) {
			pct = 1f - Mathf.Sin (Mathf.PI / 2f * (1 - pct));
			if (steeperCurves)
				pct *= pct;
		} else if (type == EaseType.EaseOut) {
			pct = Mathf.Sin (Mathf.PI / 2f * pct);
			if (steeperCurves) {
				pct = 1 - pct;
				pct = 1f - pct * pct;
			}
		} else if (type == EaseType.EaseInOut) {
			pct -= Mathf.Sin (pct * 2f * Mathf.PI) / (2f * Mathf.PI);
			if (steeperCurves) {
				pct = pct * 2f - 1;
				float sign = Mathf.Sign (pct);
				pct = 1f - Mathf.Abs (pct);
				pct = 1f - pct * pct;
				pct = sign * pct * 0.5f + 0.5f;
			}
		} else if (type == EaseType.BounceIn) {
			pct = BounceLogic (pct);
		} else if (type == EaseType.BounceOut) {
			pct = 1 - BounceLogic (1 - pct);
		}
		
		value = pct * (end - start) + start;
		
		if (pct >= 1f)
			done = true;
	}
	
	/// <summary>
	/// Four parabolic arcs of equal curvature rise from 0 at 0 to 1 at 1; at 1 the last arc gives
	/// 7.5625 × 0.0454546² + 0.984375 = 1.0.
	/// </summary>
	private float BounceLogic (float val)
	{
		if (val < 0.363636f) {
			val = 7.5625f * val * val;
		} else if (val < 0.727272f) {
			val -= 0.545454f;
			val = 7.5625f * val * val + 0.75f;
		} else if (val < 0.90909f) {
			val -= 0.818181f;
			val = 7.5625f * val * val + 0.9375f;
		} else {
			val -= 0.9545454f;
			val = 7.5625f * val * val + 0.984375f;
		}
		return val;
	}
}
