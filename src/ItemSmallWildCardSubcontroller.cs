using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// A small card of wild cards won: the card of the type, and how many (a count of one shows
/// none).
/// </summary>
public class ItemSmallWildCardSubcontroller : AbstractItemSubcontroller
{
	[SerializeField] private UISprite cardSprite;
	[SerializeField] private UILabel countLabel;

	public void Init(WildCardType type, int count)
	{
		cardSprite.spriteName = "WildCard-" + type;
		countLabel.gameObject.SetActive(count > 1);
		countLabel.text = "x" + count;
	}
}
