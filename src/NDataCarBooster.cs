using System;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// One car booster slot as a card shows it: its kind, whether the player has any (State flags),
/// how many, and its name, description and icon.
/// </summary>
public class NDataCarBooster : EZData.Context
{
	[Flags]
	public enum BoosterState
	{
		NONE = 0,
		AVAIABLE = 1
	}

	private readonly EZData.Property<int> privateStateProperty = new EZData.Property<int>((int)BoosterState.NONE);
	private readonly EZData.Property<string> privateAvailableStringProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privateDescriptionProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privateNameStringProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privateIconSpriteNameProperty = new EZData.Property<string>(string.Empty);

	public CarBooster Type { get; set; }

	/// <summary>
	/// BoosterState flags, as an int so that bindings can compare it.
	/// </summary>
	public EZData.Property<int> StateProperty
	{
		get { return privateStateProperty; }
	}

	public int State
	{
		get { return StateProperty.GetValue(); }
		set { StateProperty.SetValue(value); }
	}

	public EZData.Property<string> AvailableStringProperty
	{
		get { return privateAvailableStringProperty; }
	}

	public string AvailableString
	{
		get { return AvailableStringProperty.GetValue(); }
		set { AvailableStringProperty.SetValue(value); }
	}

	public EZData.Property<string> DescriptionProperty
	{
		get { return privateDescriptionProperty; }
	}

	public string Description
	{
		get { return DescriptionProperty.GetValue(); }
		set { DescriptionProperty.SetValue(value); }
	}

	public EZData.Property<string> NameStringProperty
	{
		get { return privateNameStringProperty; }
	}

	public string NameString
	{
		get { return NameStringProperty.GetValue(); }
		set { NameStringProperty.SetValue(value); }
	}

	public EZData.Property<string> IconSpriteNameProperty
	{
		get { return privateIconSpriteNameProperty; }
	}

	public string IconSpriteName
	{
		get { return IconSpriteNameProperty.GetValue(); }
		set { IconSpriteNameProperty.SetValue(value); }
	}
}
