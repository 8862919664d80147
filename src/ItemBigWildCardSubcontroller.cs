using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// A big wild card, as the race awards show one won: the card of its type and its name.
/// </summary>
public class ItemBigWildCardSubcontroller : AbstractItemSubcontroller
{
	[SerializeField] private UISprite cardSprite;
	[SerializeField] private UILabel nameLabel;

	public void Init(WildCard wildCard)
	{
		cardSprite.spriteName = "WildCard-" + wildCard.Type;
		nameLabel.text = ("WildCard_" + wildCard.Type).Localize();
	}
}
