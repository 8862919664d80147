/// <summary>
/// A car's best run over one distance as the garage shows it: top speed and best time, as texts
/// in the player's units, or not-available texts when there is no record.
/// </summary>
public class NDataContextRaceRecord : EZData.Context
{
	private readonly EZData.Property<string> privateMaxSpeedProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privateBestTimeProperty = new EZData.Property<string>(string.Empty);

	public EZData.Property<string> MaxSpeedProperty
	{
		get { return privateMaxSpeedProperty; }
	}

	public string MaxSpeed
	{
		get { return MaxSpeedProperty.GetValue(); }
		set { MaxSpeedProperty.SetValue(value); }
	}

	public EZData.Property<string> BestTimeProperty
	{
		get { return privateBestTimeProperty; }
	}

	public string BestTime
	{
		get { return BestTimeProperty.GetValue(); }
		set { BestTimeProperty.SetValue(value); }
	}
}
