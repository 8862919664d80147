/// <summary>
/// The game's two currencies: gold (premium) and cash (credits).
/// </summary>
public enum CurrencyType
{
	GOLD,
	CASH
}
