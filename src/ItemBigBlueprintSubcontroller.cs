using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// A big blueprint card, as the race awards show one won: the upgrade's category and unit, the
/// car it is for and its plus points.
/// </summary>
public class ItemBigBlueprintSubcontroller : AbstractItemSubcontroller
{
	[Inject]
	private Settings settings;

	[SerializeField] private UISprite categorySprite;
	[SerializeField] private UILabel nameLabel;
	[SerializeField] private UILabel carLabel;
	[SerializeField] private UILabel pointsLabel;

	public void Init(UpgradeBlueprint blueprint)
	{
		categorySprite.spriteName = "UpgradeCategory-" + blueprint.Category;
		nameLabel.text = ("Upgrade_" + blueprint.Category + "_" + blueprint.Unit).Localize();
		var car = settings.Cars[blueprint.CarId];
		carLabel.text = car != null ? car.ShortModelName : string.Empty;
		pointsLabel.text = "+" + blueprint.PlusPoints;
	}
}
