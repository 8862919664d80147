using System;
using UnityEngine;

/// <summary>
/// The three colour stops of a widget's vertical gradient, top to bottom, as set in the inspector
/// for map pins and upgrade tiles.
/// </summary>
[Serializable]
public class Data3VerticalColors
{
	public Color colorOne;
	public Color colorTwo;
	public Color colorThree;

	public Data3VerticalColors(Color colorOne, Color colorTwo, Color colorThree)
	{
		this.colorOne = colorOne;
		this.colorTwo = colorTwo;
		this.colorThree = colorThree;
	}
}
