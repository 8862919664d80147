using UnityEngine;

/// <summary>
/// One shift marker on the race results' gear line: its grade (text and colour), the time, speed
/// and rpm of the shift, its number and where it sits. Hidden until a shift fills it.
/// </summary>
public class NDataGearShiftingStats : EZData.Context
{
	/// <summary>
	/// Starts gray, the colour a marker has before any grade is set.
	/// </summary>
	private readonly EZData.Property<Color> privateColorProperty = new EZData.Property<Color>(Color.gray);
	public EZData.Property<Color> ColorProperty
	{
		get { return privateColorProperty; }
	}

	public Color Color
	{
		get { return ColorProperty.GetValue(); }
		set { ColorProperty.SetValue(value); }
	}

	private readonly EZData.Property<string> privateGradeProperty = new EZData.Property<string>(string.Empty);
	public EZData.Property<string> GradeProperty
	{
		get { return privateGradeProperty; }
	}

	public string Grade
	{
		get { return GradeProperty.GetValue(); }
		set { GradeProperty.SetValue(value); }
	}

	/// <summary>
	/// Time, Speed and RPM are display strings, so numbers are formatted before they are set.
	/// </summary>
	private readonly EZData.Property<string> privateTimeProperty = new EZData.Property<string>(string.Empty);
	public EZData.Property<string> TimeProperty
	{
		get { return privateTimeProperty; }
	}

	public string Time
	{
		get { return TimeProperty.GetValue(); }
		set { TimeProperty.SetValue(value); }
	}

	private readonly EZData.Property<string> privateSpeedProperty = new EZData.Property<string>(string.Empty);
	public EZData.Property<string> SpeedProperty
	{
		get { return privateSpeedProperty; }
	}

	public string Speed
	{
		get { return SpeedProperty.GetValue(); }
		set { SpeedProperty.SetValue(value); }
	}

	private readonly EZData.Property<string> privateRPMProperty = new EZData.Property<string>(string.Empty);
	public EZData.Property<string> RPMProperty
	{
		get { return privateRPMProperty; }
	}

	public string RPM
	{
		get { return RPMProperty.GetValue(); }
		set { RPMProperty.SetValue(value); }
	}

	/// <summary>
	/// Starts false, and filling the other fields does not show the marker. Only setting Visibility
	/// true does.
	/// </summary>
	private readonly EZData.Property<bool> privateVisibilityProperty = new EZData.Property<bool>(false);
	public EZData.Property<bool> VisibilityProperty
	{
		get { return privateVisibilityProperty; }
	}

	public bool Visibility
	{
		get { return VisibilityProperty.GetValue(); }
		set { VisibilityProperty.SetValue(value); }
	}

	/// <summary>
	/// Position is text, while AnchorPosition below is a Vector3 starting at Vector3.zero.
	/// </summary>
	private readonly EZData.Property<string> privatePositionProperty = new EZData.Property<string>(string.Empty);
	public EZData.Property<string> PositionProperty
	{
		get { return privatePositionProperty; }
	}

	public string Position
	{
		get { return PositionProperty.GetValue(); }
		set { PositionProperty.SetValue(value); }
	}

	private readonly EZData.Property<Vector3> privateAnchorPositionProperty = new EZData.Property<Vector3>(Vector3.zero);
	public EZData.Property<Vector3> AnchorPositionProperty
	{
		get { return privateAnchorPositionProperty; }
	}

	public Vector3 AnchorPosition
	{
		get { return AnchorPositionProperty.GetValue(); }
		set { AnchorPositionProperty.SetValue(value); }
	}

	/// <summary>The nitro bar's scale: its length along the race line.</summary>
	private readonly EZData.Property<Vector3> privateNitroProperty = new EZData.Property<Vector3>(Vector3.one);
	/// <summary>
	/// Starts at Vector3.one, full scale, while the other fields start empty, gray or at zero.
	/// </summary>
	public EZData.Property<Vector3> NitroProperty
	{
		get { return privateNitroProperty; }
	}

	public Vector3 Nitro
	{
		get { return NitroProperty.GetValue(); }
		set { NitroProperty.SetValue(value); }
	}
}
