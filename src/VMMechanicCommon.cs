using System;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The crew mechanic's screen, on one of three pages: the main page (have a blueprint drawn for
/// the current car), the job in progress (its kind, its time left, and a speed-up), and the
/// blueprint and improver card chosen in the storage, ready to start the job. Back returns to the
/// crew over the map, or to the storage when the mechanic was opened from it.
/// </summary>
public class VMMechanicCommon : ViewModelAbstract
{
	[Inject]
	private MechanicManager mechanicManager;

	[Inject]
	private ErrorHandler errorHandler;

	[SerializeField]
	private GameObject mainPage;

	[SerializeField]
	private GameObject workPage;

	[SerializeField]
	private GameObject blueprintsPage;

	[SerializeField]
	private UISprite workIcon;

	[SerializeField]
	private UILabel timeLeftLabel;

	[SerializeField]
	private UILabel speedUpPriceLabel;

	[SerializeField]
	private UISprite improverIcon;

	[SerializeField]
	private UILabel blueprintLabel;

	private InventoryItem blueprint;

	private InventoryItem improver;

	private int blueprintCarId;

	/// <summary>
	/// The sprite of a mechanic job's kind.
	/// </summary>
	public static string GetIconName(CrewMechanicWorkType workType)
	{
		switch (workType)
		{
		case CrewMechanicWorkType.BLUEPRINT_MODIFY:
			return "Bluprints_icon_modify";
		case CrewMechanicWorkType.BLUEPRINT_UPGRADE:
			return "Crew_star";
		default:
			return "Bluprints_icon_create";
		}
	}

	public void InitMechanicMain()
	{
		mechanicManager.State = MechanicCommonState.IDLE;
		ShowPage(mainPage);
	}

	/// <summary>
	/// A free job shows no speed-up price.
	/// </summary>
	public void InitWorkInProgress(bool isFree)
	{
		ShowPage(workPage);
		CrewMember mechanic = Settings.Profile.GetCrewMember(CrewSpeciality.MECHANIC);
		CrewMechanicDetails details = mechanic != null ? mechanic.MechanicDetails : null;
		workIcon.spriteName = details != null ? GetIconName(details.WorkType) : string.Empty;
		speedUpPriceLabel.text = !isFree && details != null && details.SpeedupPrice != null ? details.SpeedupPrice.PremiumAmount.ToString("0") : string.Empty;
	}

	/// <summary>
	/// The storage hands over the blueprint and the improver card the player chose for a modify
	/// or an upgrade; mainIcon is the card's kind.
	/// </summary>
	public void InitBlueprints(CrewMechanicWorkType workType, string mainIcon, int blueprintId, int blueprintImproverId, int blueprintImproverCarId)
	{
		mechanicManager.State = workType == CrewMechanicWorkType.BLUEPRINT_UPGRADE ? MechanicCommonState.UPGRADE : MechanicCommonState.MODIFY;
		blueprint = Settings.Profile.GetInventoryItem(blueprintId);
		improver = Settings.Profile.GetInventoryItem(blueprintImproverId);
		blueprintCarId = blueprintImproverCarId;
		ShowPage(blueprintsPage);
		improverIcon.spriteName = mainIcon;
		blueprintLabel.text = blueprint != null ? MarketManager.GetInventoryItemName(blueprint) : string.Empty;
	}

	/// <summary>
	/// The main page's command: the mechanic draws a new blueprint.
	/// </summary>
	public void CreateBlueprint()
	{
		mechanicManager.State = MechanicCommonState.CREATE;
		errorHandler.Execute(onFailure => mechanicManager.CreateNewBlueprint(response => InitWorkInProgress(false), onFailure));
	}

	/// <summary>
	/// The blueprints page's command: the improver card goes to work on the blueprint, for the
	/// car the card was chosen for.
	/// </summary>
	public void StartImprove()
	{
		if (blueprint == null || improver == null) return;
		EVTELIX.PlayerCars.PlayerCar car = Settings.Profile.PlayerCars.CurrentCar;
		if (car.StockCar.Id != blueprintCarId)
		{
			car = Settings.Profile.PlayerCars.GetAllCarsByStockId(blueprintCarId).FirstOrDefault() ?? car;
		}
		errorHandler.Execute(onFailure => mechanicManager.ModifyOrUpgradeBlueprint(blueprint, improver, car, response => InitWorkInProgress(false), onFailure));
	}

	/// <summary>
	/// The job page's command: pays to have the job done at once, back to the main page.
	/// </summary>
	public void SpeedUp()
	{
		errorHandler.Execute(onFailure => mechanicManager.ResetCooldown(response => InitMechanicMain(), onFailure));
	}

	protected override void Update()
	{
		base.Update();
		if (!workPage.activeSelf) return;
		CrewMember mechanic = Settings.Profile.GetCrewMember(CrewSpeciality.MECHANIC);
		int left = mechanic != null ? Math.Max(0, mechanic.LastUseTime + mechanic.CooldownInSeconds - Settings.CurrentServerTimestamp) : 0;
		timeLeftLabel.text = TimeSpan.FromSeconds(left).ToString();
	}

	protected override void OnBackEvent()
	{
		// Back where it was opened from: the crew over the map, else the storage, which handed it
		// a blueprint and an improver card (and whose back goes on to the garage).
		if (uiManager.IsViewExists<MapMainScreenController>())
			CloseAny(() => uiManager.Open<VMCrew>());
		else
			CloseAny(() => VMNewStorage.OpenStorage(uiManager, InventorySectionType.Blueprints, false));
	}

	private void ShowPage(GameObject page)
	{
		mainPage.SetActive(page == mainPage);
		workPage.SetActive(page == workPage);
		blueprintsPage.SetActive(page == blueprintsPage);
	}
}
