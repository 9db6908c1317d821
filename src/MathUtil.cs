using UnityEngine;

public static class MathUtil
{
	/// <summary>
	/// Maps value from [inMin, inMax] onto [outMin, outMax], clamped to the output range.
	/// </summary>
	public static float ClampScale(float value, float inMin, float inMax, float outMin, float outMax)
	{
		if (inMax == inMin)
			return outMax;
		float t = Mathf.Clamp01((value - inMin) / (inMax - inMin));
		return outMin + (outMax - outMin) * t;
	}

	public static float RandomRange(float min, float max)
	{
		return Random.Range(min, max);
	}

	/// <summary>
	/// Wraps the angle into (-180, 180], then clamps it to [min, max].
	/// </summary>
	public static float ClampAngle(float angle, float min, float max)
	{
		angle %= 360f;
		if (angle > 180f)
			angle -= 360f;
		else if (angle <= -180f)
			angle += 360f;
		return Mathf.Clamp(angle, min, max);
	}

	/// <summary>
	/// Unclamped linear interpolation, so a curve that overshoots 1 overshoots b.
	/// </summary>
	public static Vector3 LerpX(Vector3 a, Vector3 b, float t)
	{
		return a + (b - a) * t;
	}
}
