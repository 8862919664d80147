using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The member of GiftsManager that the prize box tiles call.
/// </summary>
public partial class GiftsManager
{
	/// <summary>
	/// Claims the free gift of the box type when it is open now, and tells whether it did; a gift
	/// still closed, or none, leaves the box to be bought.
	/// </summary>
	public bool TryClaimGiftPrizeBox(PrizeBoxType type)
	{
		int? cooldown = GetCooldown(type);
		if (!cooldown.HasValue || cooldown.Value > 0)
		{
			return false;
		}
		ClaimFreePrizeBox(type);
		return true;
	}
}
