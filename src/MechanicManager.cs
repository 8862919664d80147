using System;
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The crew's mechanic: which of its jobs the screens are in, and telling the player once a job's
/// time is up.
/// </summary>
public class MechanicManager
{
	[Inject]
	protected Settings settings;

	[Inject]
	private UIManager uiManager;

	[Inject]
	private Client client;

	/// <summary>
	/// The mechanic as its last job left it, until the player has been told the job is done.
	/// </summary>
	private CrewMember workInProgress;

	/// <summary>
	/// The mechanic job the screens are in.
	/// </summary>
	public MechanicCommonState State { get; set; }

	/// <summary>
	/// What a redo of the mechanic's last blueprint costs: the rework price of its job.
	/// </summary>
	public Price RedoPrice
	{
		get
		{
			var mechanic = settings.Profile.GetCrewMember(CrewSpeciality.MECHANIC);
			return mechanic != null && mechanic.MechanicDetails != null ? mechanic.MechanicDetails.ReworkPrice : null;
		}
	}

	/// <summary>
	/// Modify improvers ask the mechanic to modify a blueprint, the others to upgrade it.
	/// </summary>
	public CrewMechanicWorkType GetCrewMechanicRequestType(UpgradeBlueprintImproverType improverType)
	{
		return improverType == UpgradeBlueprintImproverType.UPGRADE_1 || improverType == UpgradeBlueprintImproverType.UPGRADE_2 ? CrewMechanicWorkType.BLUEPRINT_UPGRADE : CrewMechanicWorkType.BLUEPRINT_MODIFY;
	}

	/// <summary>
	/// Pays the mechanic's speed-up price, so the mechanic is free at once.
	/// </summary>
	public virtual void ResetCooldown(Action<CrewMechanicResetCooldownResponse> onSuccess, Action<Exception> onFailure = null)
	{
		var mechanic = settings.Profile.GetCrewMember(CrewSpeciality.MECHANIC);
		var request = new CrewMechanicRequest { Type = CrewMechanicRequestType.DO_IT_NOW, Price = mechanic.MechanicDetails.SpeedupPrice };
		client.Send<CrewMechanicRequest, CrewMechanicResetCooldownResponse>(Operation.CREW_MECHANIC_RESET_COOLDOWN, request, response =>
		{
			mechanic.CooldownInSeconds = 0;
			CacheMechanic();
			onSuccess.Fire(response);
		}, onFailure);
	}

	/// <summary>
	/// The mechanic draws a new blueprint for the current car; it comes in the response's items.
	/// </summary>
	public virtual void CreateNewBlueprint(Action<CrewMechanicCreateBlueprintResponse> onSuccess, Action<Exception> onFailure = null)
	{
		client.Send<CrewMechanicCreateBlueprintRequest, CrewMechanicCreateBlueprintResponse>(Operation.CREW_MECHANIC_CREATE_BLUEPRINT, new CrewMechanicCreateBlueprintRequest(), response =>
		{
			ApplyProfile(response.Profile);
			onSuccess.Fire(response);
		}, onFailure);
	}

	/// <summary>
	/// Uses an improver card on a blueprint; the response carries the blueprint as it came out.
	/// </summary>
	public virtual void ModifyOrUpgradeBlueprint(InventoryItem blueprint, InventoryItem upgrader, PlayerCar playerCar, Action<CrewMechanicModifyOrUpgradeBlueprintResponse> success, Action<Exception> failure = null)
	{
		var request = new CrewMechanicModifyOrUpgradeBlueprintRequest
		{
			ProfileVersion = settings.Profile.Version,
			PlayerCarId = playerCar.Id,
			PlayerCarVersion = playerCar.Version,
			BlueprintId = blueprint.Id,
			BlueprintImproverId = upgrader.Id
		};
		var price = GetCrewMechanicRequestType(upgrader.UpgradeBlueprintImprover.Type) == CrewMechanicWorkType.BLUEPRINT_UPGRADE ? BlueprintUpgradePrice(blueprint.UpgradeBlueprint) : BlueprintModifyPrice(blueprint.UpgradeBlueprint);
		if (price != null)
		{
			request.Price = price;
		}
		client.Send<CrewMechanicModifyOrUpgradeBlueprintRequest, CrewMechanicModifyOrUpgradeBlueprintResponse>(Operation.CREW_MECHANIC_MODIFY_OR_UPGRADE_BLUEPRINT, request, response =>
		{
			ApplyProfile(response.Profile);
			success.Fire(response);
		}, failure);
	}

	/// <summary>
	/// What trading the car to the mechanic would bring.
	/// </summary>
	public virtual void QueryTradeCar(PlayerCar car, Action<CrewMechanicQueryCarDisassembleResponse> success, Func<Exception, bool> failed = null)
	{
		var request = new CrewMechanicQueryCarDisassembleRequest { ProfileVersion = settings.Profile.Version, PlayerCarId = car.Id, PlayerCarVersion = car.Version };
		client.Send(Operation.CREW_MECHANIC_QUERY_CAR_DISASSEMBLE, request, success, failed);
	}

	protected virtual void SendTradeCarRequest(CrewMechanicCarDisassembleRequest req, Action<CrewMechanicCarDisassembleResponse> success, Action<Exception> failed = null)
	{
		client.Send<CrewMechanicCarDisassembleRequest, CrewMechanicCarDisassembleResponse>(Operation.CREW_MECHANIC_CAR_DISASSEMBLE, req, response =>
		{
			ApplyProfile(response.Profile);
			if (response.PlayerCars != null)
			{
				settings.Profile.PlayerCars.Update(response.PlayerCars);
			}
			CacheMechanic();
			success.Fire(response);
		}, failed);
	}

	/// <summary>
	/// The extra price of a modify on top of the improver card: the rework price the config
	/// sets, or null when the card is all it takes.
	/// </summary>
	public virtual Price BlueprintModifyPrice(UpgradeBlueprint bp)
	{
		return null;
	}

	/// <summary>
	/// As BlueprintModifyPrice, for an upgrade.
	/// </summary>
	public virtual Price BlueprintUpgradePrice(UpgradeBlueprint bp)
	{
		return null;
	}

	/// <summary>
	/// Redraws the mechanic's last blueprint for its rework price.
	/// </summary>
	public virtual void RedoBlueprint(InventoryItem bp, PlayerCar car, Action<CrewMechanicReworkBlueprintResponse> success, Action<Exception> onFail)
	{
		var request = new CrewMechanicRequest { Type = CrewMechanicRequestType.BLUEPRINT_CREATE, BlueprintId = bp.Id, PlayerCarId = car.Id, PlayerCarVersion = car.Version, Price = RedoPrice };
		client.Send<CrewMechanicRequest, CrewMechanicReworkBlueprintResponse>(Operation.CREW_MECHANIC_REWORK_BLUEPRINT, request, response =>
		{
			settings.Profile.InventoryItems.Remove(bp);
			settings.Profile.InventoryItems.Add(response.InventoryItem);
			success.Fire(response);
		}, onFail);
	}

	/// <summary>
	/// The mechanic looks a blueprint over; the response may carry what it turned into.
	/// </summary>
	public virtual void AnalyzeBlueprint(InventoryItem blueprint, PlayerCar playerCar, Action<CrewMechanicAnalyzeBlueprintResponse> onSuccess, Action<Exception> onFail)
	{
		var request = new CrewMechanicAnalyzeBlueprintRequest { ProfileVersion = settings.Profile.Version, PlayerCarId = playerCar.Id, PlayerCarVersion = playerCar.Version, BlueprintId = blueprint.Id };
		client.Send(Operation.CREW_MECHANIC_ANALYZE_BLUEPRINT, request, onSuccess, onFail);
	}

	private void ApplyProfile(EVTELIX.Network.Thrift.Model.Profile profile)
	{
		if (profile != null)
		{
			settings.Profile.Update(profile);
		}
		CacheMechanic();
	}

	/// <summary>
	/// Keeps the mechanic's job just given, so the screens shown once its time is up tell the
	/// player it is done.
	/// </summary>
	public void CacheMechanic()
	{
		CrewMember mechanic = null;
		if (settings.Profile.Crew != null)
		{
			settings.Profile.Crew.TryGetValue(CrewSpeciality.MECHANIC, out mechanic);
		}
		workInProgress = mechanic;
	}

	/// <summary>
	/// Tells the player, once, that the mechanic's job is done, when its time is up. Screens call
	/// it as they are shown; the popup opens on the popup layer above them.
	/// </summary>
	public void ShowWorkCompletePopup(UnityEngine.MonoBehaviour shownView = null)
	{
		if (workInProgress == null || DateUtils.ToUnixTimestamp(DateTime.Now) < workInProgress.LastUseTime + workInProgress.CooldownInSeconds)
		{
			return;
		}
		workInProgress = null;
		uiManager.Alert.Message("labelCrewMechanicStatusBarWorkCompleted");
	}
}
