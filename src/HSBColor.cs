/// <summary>
/// A colour as the colour picker edits it: hue, saturation and brightness, each from 0 to 1.
/// </summary>
public struct HSBColor
{
	public float h;
	public float s;
	public float b;
}
