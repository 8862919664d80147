using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// A big blueprint improver card, as the race awards show one won: its kind and the car it is
/// for; a locked one is marked.
/// </summary>
public class ItemBigImproverSubcontroller : AbstractItemSubcontroller
{
	[Inject]
	private Settings settings;

	[SerializeField] private UISprite iconSprite;
	[SerializeField] private UILabel nameLabel;
	[SerializeField] private UILabel carLabel;
	[SerializeField] private GameObject lockedMark;

	public void Init(UpgradeBlueprintImprover improver, bool locked)
	{
		iconSprite.spriteName = "Improver-" + improver.Type;
		nameLabel.text = ("Improver_" + improver.Type).Localize();
		var car = settings.Cars[improver.CarId];
		carLabel.text = car != null ? car.ShortModelName : string.Empty;
		lockedMark.SetActive(locked);
	}
}
