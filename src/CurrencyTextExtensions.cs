using EVTELIX.Network.Thrift.Model;
using UnityEngine.UI;

/// <summary>
/// Writes an amount of one currency behind its sign in the game's font: "№" for gold, "~" for cash,
/// with thousands grouped.
/// </summary>
public static class CurrencyTextExtensions
{
	public static void ShowSingleCurrency(this Text text, int amount, CurrencyType currency)
	{
		text.text = (currency == CurrencyType.GOLD ? "№" : "~") + amount.ToString("n0");
	}

	/// <summary>
	/// A price in gold shows its gold; otherwise its cash.
	/// </summary>
	public static void ShowSingleCurrency(this Text text, Price price)
	{
		if (price.PremiumAmount > 0)
		{
			text.ShowSingleCurrency(price.PremiumAmount, CurrencyType.GOLD);
		}
		else
		{
			text.ShowSingleCurrency(price.Amount, CurrencyType.CASH);
		}
	}
}
