using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// A small card of a blueprint improver: its kind and the car it is for; a locked one is marked.
/// </summary>
public class ItemSmallImproverSubcontroller : AbstractItemSubcontroller
{
	[Inject]
	private Settings settings;

	[SerializeField] private UISprite iconSprite;
	[SerializeField] private UILabel carLabel;
	[SerializeField] private GameObject lockedMark;

	public void Init(UpgradeBlueprintImprover improver, bool locked)
	{
		iconSprite.spriteName = "Improver-" + improver.Type;
		var car = settings.Cars[improver.CarId];
		carLabel.text = car != null ? car.ShortModelName : string.Empty;
		lockedMark.SetActive(locked);
	}
}
