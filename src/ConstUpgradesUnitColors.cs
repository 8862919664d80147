/*
 * Defines four fixed three-band color sets, each built from a dark outer color and a light middle
 * color, and gathers them into one array for lookup by index.
 */
using UnityEngine;

public static class ConstUpgradesUnitColors
{
	private static readonly Color PPZColor1 = new Color(0.415f, 0.416f, 0.416f);
	private static readonly Color PPZColor2 = new Color(0.99f, 0.99f, 0.99f);
	/// <summary>
	/// The first color is repeated at both ends, so the light color sits between two matching dark
	/// bands.
	/// </summary>
	public static readonly Data3VerticalColors PlusPointsZeroColors = new Data3VerticalColors(PPZColor1, PPZColor2, PPZColor1);

	private static readonly Color PPOColor1 = new Color(0.173f, 0.334f, 0.412f);
	private static readonly Color PPOColor2 = new Color(0.412f, 0.792f, 0.984f);
	public static readonly Data3VerticalColors PlusPointsOneColors = new Data3VerticalColors(PPOColor1, PPOColor2, PPOColor1);

	private static readonly Color PPTwColor1 = new Color(0.424f, 0.29f, 0f);
	private static readonly Color PPTwColor2 = new Color(0.99f, 0.808f, 0.384f);
	public static readonly Data3VerticalColors PlusPointsTwoColors = new Data3VerticalColors(PPTwColor1, PPTwColor2, PPTwColor1);

	private static readonly Color PPThColor1 = new Color(0.035f, 0.035f, 0.035f);
	private static readonly Color PPThColor2 = new Color(0.412f, 0.412f, 0.412f);
	public static readonly Data3VerticalColors PlusPointsThreeColors = new Data3VerticalColors(PPThColor1, PPThColor2, PPThColor1);

	/// <summary>
	/// Static fields initialize in textual order, so this array must stay below the sets it
	/// references. Index 0 and index 1 both return the zero set, and indexes 2 to 4 return the one,
	/// two and three sets.
	/// </summary>
	public static readonly Data3VerticalColors[] ColorsArray = new Data3VerticalColors[]
	{
		PlusPointsZeroColors, PlusPointsZeroColors, PlusPointsOneColors, PlusPointsTwoColors, PlusPointsThreeColors
	};
}
