using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// A small card of a consumable won: its icon, name and how many.
/// </summary>
public class ItemSmallConsumableSubcontroller : AbstractItemSubcontroller
{
	[SerializeField] private UISprite iconSprite;
	[SerializeField] private UILabel nameLabel;
	[SerializeField] private UILabel amountLabel;

	public void Init(PrizeConsumable consumable)
	{
		iconSprite.spriteName = "Icon-" + consumable.Consumable;
		nameLabel.text = consumable.Consumable.Localize();
		amountLabel.text = "x" + consumable.Amount;
	}
}
