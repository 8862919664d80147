using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The products the revenue-optimisation service assigns this player (its price test), which
/// take the place of the game's own where they match. The service is not part of this build, so it
/// has assigned none and the answer is null.
/// </summary>
public class ScientificRevenueManager
{
	private List<PurchaseProduct> purchaseProducts;

	public List<PurchaseProduct> GetPurchaseProducts()
	{
		return purchaseProducts;
	}
}
