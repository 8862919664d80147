using UnityEngine;

/// <summary>
/// Small numeric helpers: distances, ranges mapped to 0..1 and back, angles, and the server's
/// fixed-point values (thousandths).
/// </summary>
public static class MathfUtils
{
	public const float SERVER_VALUE_SCALE = 1000f;

	public static float Delta(float a, float b)
	{
		return Mathf.Abs(a - b);
	}

	public static int Delta(this int a, int b)
	{
		return Mathf.Abs(a - b);
	}

	public static bool IsZero(this float value)
	{
		return Mathf.Approximately(value, 0f);
	}

	public static bool IsZero(this Vector2 value)
	{
		return IsZero(value.x) && IsZero(value.y);
	}

	public static bool IsZero(this Vector4 value)
	{
		return IsZero(value.x) && IsZero(value.y) && IsZero(value.z) && IsZero(value.w);
	}

	public static float Abs(this float value)
	{
		return Mathf.Abs(value);
	}

	public static int Clamp(this int value, int min, int max)
	{
		return Mathf.Clamp(value, min, max);
	}

	/// <summary>
	/// A copy to change without touching the original (a vector kept in a field or a dictionary).
	/// </summary>
	public static Vector4 Clone(this Vector4 value)
	{
		return new Vector4(value.x, value.y, value.z, value.w);
	}

	public static Vector3 Clone(this Vector3 value)
	{
		return new Vector3(value.x, value.y, value.z);
	}

	public static bool Equal(float a, float b)
	{
		return Mathf.Approximately(a, b);
	}

	public static float Middle(float a, float b)
	{
		return (a + b) / 2f;
	}

	/// <summary>
	/// Where value lies between min and max, as 0..1 (not clamped). An empty range gives 0.
	/// </summary>
	public static float ToRelative(float value, float min, float max)
	{
		if (Equal(min, max))
			return 0f;
		return (value - min) / (max - min);
	}

	public static float FromRelative(float relative, float min, float max)
	{
		return min + relative * (max - min);
	}

	public static float ToPercentClamp01(float value, float min, float max)
	{
		return Mathf.Clamp01(ToRelative(value, min, max));
	}

	public static float FromPercent100(float percent)
	{
		return percent / 100f;
	}

	/// <summary>
	/// A whole percentage (as the server's constants give them) as a fraction: 15 gives 0.15.
	/// </summary>
	public static float FromPercent100(this int percent)
	{
		return percent / 100f;
	}

	public static int ToServerValue(float value)
	{
		return Mathf.RoundToInt(value * SERVER_VALUE_SCALE);
	}

	public static float FromServerValue(this int value)
	{
		return value / SERVER_VALUE_SCALE;
	}

	/// <summary>
	/// The vector's angle from the x axis, in degrees (-180, 180]: (0, 1) gives 90.
	/// </summary>
	public static float AngleX(this Vector2 value)
	{
		return Mathf.Atan2(value.y, value.x) * Mathf.Rad2Deg;
	}

	/// <summary>
	/// Angle in [0, 360).
	/// </summary>
	public static float NormalizeAngle360(float angle)
	{
		angle %= 360f;
		return angle < 0f ? angle + 360f : angle;
	}

	/// <summary>
	/// Angle in (-180, 180].
	/// </summary>
	public static float NormalizeAngle180(float angle)
	{
		angle = NormalizeAngle360(angle);
		return angle > 180f ? angle - 360f : angle;
	}

	/// <summary>
	/// Steps an index by step, wrapping past max to min and below min to max.
	/// </summary>
	public static int RouletteStep(int index, int step, int min, int max)
	{
		int count = max - min + 1;
		if (count <= 0)
			return min;
		return min + (((index - min + step) % count) + count) % count;
	}
}
