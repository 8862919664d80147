/*
 * Adds serialized UI references for a luxury offer tile: background image, title, a VIP points
 * display and a not-available object.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class LobbyLuxuryOfferTile : LobbyPremiumOfferTile
{
	[SerializeField]
	public RawImage bkgdImage;
	[SerializeField]
	public Text title;
	[SerializeField]
	public GameObject vipPointsGO;
	[SerializeField]
	public GameObject notAvailableGO;
	[SerializeField]
	public Text vipPointsText;
}
