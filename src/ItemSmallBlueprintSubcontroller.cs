using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// A small blueprint card: the upgrade's category, the car it is for and its plus points; a
/// locked or on-sale one is marked, and hideParameters leaves the points out. The clean view
/// shows the card alone, without its marks.
/// </summary>
public class ItemSmallBlueprintSubcontroller : AbstractItemSubcontroller
{
	[Inject]
	private Settings settings;

	[SerializeField] private UISprite categorySprite;
	[SerializeField] private UILabel categoryLabel;
	[SerializeField] private UILabel carLabel;
	[SerializeField] private UILabel pointsLabel;
	[SerializeField] private GameObject lockedMark;
	[SerializeField] private GameObject onSaleMark;

	private bool locked;
	private bool onSale;

	public void Init(UpgradeBlueprint blueprint, bool locked, bool onSale, bool hideParameters)
	{
		this.locked = locked;
		this.onSale = onSale;
		categorySprite.spriteName = "UpgradeCategory-" + blueprint.Category;
		categoryLabel.text = blueprint.Category.Localize();
		var car = settings.Cars[blueprint.CarId];
		carLabel.text = car != null ? car.ShortModelName : string.Empty;
		pointsLabel.gameObject.SetActive(!hideParameters);
		pointsLabel.text = "+" + blueprint.PlusPoints;
		SwitchCleanView(false);
	}

	public void SwitchCleanView(bool clean)
	{
		lockedMark.SetActive(!clean && locked);
		onSaleMark.SetActive(!clean && onSale);
	}
}
