using UnityEngine;

/// <summary>
/// The sale marker of the luxury tiles, which the special offer tiles turn on while a product is
/// discounted.
/// </summary>
public partial class LobbyLuxuryOfferTile
{
	[SerializeField]
	public GameObject markSale;
}
