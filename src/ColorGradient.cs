/*
 * Produces HSV colors for a series of elements in which one channel, chosen by setIntervalFor,
 * runs from intervalMin to intervalMax while the other two stay fixed at the hue, saturation and
 * value fields.
 */
using UnityEngine;

public class ColorGradient : MonoBehaviour
{
	[SerializeField]
	public colorParam setIntervalFor;

	[SerializeField]
	[HideInInspector]
	[Range(0f, 1f)]
	public float intervalMin;

	[SerializeField]
	[HideInInspector]
	public bool inverseGradient;

	[SerializeField]
	[HideInInspector]
	[Range(0f, 1f)]
	public float hue = 1f;

	[SerializeField]
	[HideInInspector]
	[Range(0f, 1f)]
	public float saturation = 1f;

	[SerializeField]
	[HideInInspector]
	[Range(0f, 1f)]
	public float value = 1f;

	[SerializeField]
	[HideInInspector]
	[Range(0f, 1f)]
	public float intervalMax = 1f;

	public enum colorParam
	{
		Hue,
		Saturation,
		Value
	}

	public Color GetColor(int index, int totalNumElems)
	{
		// A single element or a negative index has no position in the series, so it gets the
		// interval's start value.
		if (totalNumElems <= 1 || index < 0)
		{
			switch (setIntervalFor)
			{
				case colorParam.Hue:
					return Color.HSVToRGB(intervalMin, saturation, value);
				case colorParam.Saturation:
					return Color.HSVToRGB(hue, intervalMin, value);
				case colorParam.Value:
					return Color.HSVToRGB(hue, saturation, intervalMin);
			}
		}
		// Becomes the last index, so that index / totalNumElems runs from 0 to 1; this division
		// cannot be by zero, because counts of 1 or less returned above.
		totalNumElems--;
		if (inverseGradient)
		{
			// Reverses the order, e.g. with 5 elements index 0 becomes 4.
			index = totalNumElems - index;
		}
		// When min is above max, the range wraps past 1: for hue 0.8 to 0.2 with 5 elements, index
		// 2 gives Lerp(0.8, 1.2, 0.5) = 1.0, which % 1 makes 0.
		bool flag = intervalMin > intervalMax;
		switch (setIntervalFor)
		{
			case colorParam.Hue:
				if (flag)
				{
					// Mathf.Lerp clamps its factor to 0..1, so indexes beyond the series stay at
					// the ends of the range.
					return Color.HSVToRGB(Mathf.Lerp(intervalMin, intervalMax + 1f, (float)index / (float)totalNumElems) % 1f, saturation, value);
				}
				return Color.HSVToRGB(Mathf.Lerp(intervalMin, intervalMax, (float)index / (float)totalNumElems), saturation, value);
			case colorParam.Saturation:
				if (flag)
				{
					return Color.HSVToRGB(hue, Mathf.Lerp(intervalMin, intervalMax + 1f, (float)index / (float)totalNumElems) % 1f, value);
				}
				return Color.HSVToRGB(hue, Mathf.Lerp(intervalMin, intervalMax, (float)index / (float)totalNumElems), value);
			case colorParam.Value:
				if (flag)
				{
					return Color.HSVToRGB(hue, saturation, Mathf.Lerp(intervalMin, intervalMax + 1f, (float)index / (float)totalNumElems) % 1f);
				}
				return Color.HSVToRGB(hue, saturation, Mathf.Lerp(intervalMin, intervalMax, (float)index / (float)totalNumElems));
			default:
				return new Color(0f, 0f, 0f, 0f);
		}
	}
}
