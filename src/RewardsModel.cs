/// <summary>
/// A map event's rewards as its panel lists them (RewardType): credits and gold for a win,
/// experience, and the credits and gold at stake.
/// </summary>
public class RewardsModel
{
	public long RewardCash { get; set; }

	public long RewardGold { get; set; }

	public long RewardExperience { get; set; }

	public long RiskCash { get; set; }

	public long RiskGold { get; set; }

	/// <summary>
	/// The event's rewards are raised for a sale.
	/// </summary>
	public bool OnSale { get; set; }

	/// <summary>
	/// How the panel writes an amount of zero: 0 as "0", 1 blank, 2 hidden with the negatives
	/// (RewardsView's formatters).
	/// </summary>
	public int RecordsFound { get; set; }
}
