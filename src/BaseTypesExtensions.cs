using UnityEngine;

/// <summary>
/// Conversions of the base types used by the server's model: a colour is sent as one int packed
/// as 0xRRGGBBAA, one byte a channel.
/// </summary>
public static class BaseTypesExtensions
{
	public static Color IntToColor(this int value)
	{
		uint packed = (uint)value;
		return new Color32((byte)(packed >> 24), (byte)(packed >> 16), (byte)(packed >> 8), (byte)packed);
	}

	/// <summary>
	/// The packed colour; without withAlpha its alpha byte is dropped and the colour is opaque.
	/// </summary>
	public static Color ToColor(this int value, bool withAlpha)
	{
		Color color = value.IntToColor();
		if (!withAlpha)
			color.a = 1f;
		return color;
	}

	public static int ColorToInt(this Color color)
	{
		Color32 c = color;
		return (int)(((uint)c.r << 24) | ((uint)c.g << 16) | ((uint)c.b << 8) | c.a);
	}
}
