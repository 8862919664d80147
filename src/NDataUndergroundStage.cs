/// <summary>
/// One stage of the underground challenge strip: its pin, the cash prize, and the prize card's
/// image when the stage awards one.
/// </summary>
public class NDataUndergroundStage : EZData.Context
{
	private readonly EZData.Property<string> privateStageImageProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<int> privatePrizeAmountProperty = new EZData.Property<int>(0);
	private readonly EZData.Property<bool> privateHasPrizeProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<string> privatePrizeCardImageProperty = new EZData.Property<string>();

	/// <summary>
	/// Sprite name of the stage's numbered pin.
	/// </summary>
	public EZData.Property<string> StageImageProperty
	{
		get { return privateStageImageProperty; }
	}

	public string StageImage
	{
		set { StageImageProperty.SetValue(value); }
	}

	public EZData.Property<int> PrizeAmountProperty
	{
		get { return privatePrizeAmountProperty; }
	}

	public int PrizeAmount
	{
		set { PrizeAmountProperty.SetValue(value); }
	}

	public EZData.Property<bool> HasPrizeProperty
	{
		get { return privateHasPrizeProperty; }
	}

	public bool HasPrize
	{
		set { HasPrizeProperty.SetValue(value); }
	}

	/// <summary>
	/// Sprite name of the prize card, or null when there is none.
	/// </summary>
	public EZData.Property<string> PrizeCardImageProperty
	{
		get { return privatePrizeCardImageProperty; }
	}

	public string PrizeCardImage
	{
		set { PrizeCardImageProperty.SetValue(value); }
	}
}
