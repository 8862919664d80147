using UnityEngine;

/// <summary>
/// One consumable a purchase still needs: its icon, how many are missing (blank once there are
/// enough), whether there are enough, and the colour of its row.
/// </summary>
public class NDataContextConsumable : EZData.Context
{
	private readonly EZData.Property<string> privateIconProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privateLabelProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<bool> privateCheckedProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<Color> privateUnavailableColorProperty = new EZData.Property<Color>(Color.white);

	public EZData.Property<string> IconProperty
	{
		get { return privateIconProperty; }
	}

	public string Icon
	{
		get { return IconProperty.GetValue(); }
		set { IconProperty.SetValue(value); }
	}

	public EZData.Property<string> LabelProperty
	{
		get { return privateLabelProperty; }
	}

	public string Label
	{
		get { return LabelProperty.GetValue(); }
		set { LabelProperty.SetValue(value); }
	}

	public EZData.Property<bool> CheckedProperty
	{
		get { return privateCheckedProperty; }
	}

	public bool Checked
	{
		get { return CheckedProperty.GetValue(); }
		set { CheckedProperty.SetValue(value); }
	}

	public EZData.Property<Color> UnavailableColorProperty
	{
		get { return privateUnavailableColorProperty; }
	}

	public Color UnavailableColor
	{
		get { return UnavailableColorProperty.GetValue(); }
		set { UnavailableColorProperty.SetValue(value); }
	}
}
