using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The presets as the older screens call them: on the context, with the screen that sets them.
/// The top bar's presses go to the shown screen whichever screen set the buttons, so the screen
/// is not kept.
/// </summary>
public partial class NDataTopCarInfo
{
	public NDataTopCarInfo SetButtonsJustBack(BaseScreenController screen)
	{
		return NDataTopCarInfo.SetButtonsJustBack();
	}

	public NDataTopCarInfo SetButtonsMap(BaseScreenController screen)
	{
		return NDataTopCarInfo.SetButtonsMap();
	}

	public NDataTopCarInfo SetButtonsShop(BaseScreenController screen)
	{
		return NDataTopCarInfo.SetButtonsShop();
	}

	public NDataTopCarInfo SetButtonsGarage(BaseScreenController screen)
	{
		return NDataTopCarInfo.SetButtonsGarage();
	}

	/// <summary>
	/// The upgrade categories show what the upgrades screen shows: back and the car's rank.
	/// </summary>
	public NDataTopCarInfo SetButtonsUpgradeCategories(BaseScreenController screen)
	{
		return NDataTopCarInfo.SetButtonsUpgrades();
	}

	/// <summary>
	/// The rank parts of SetCar alone: the player's rank icon with the car, and the car's potential
	/// rank when the server sent one.
	/// </summary>
	public void SetCarRank(PlayerCar playerCar)
	{
		SetUserRankIcon(playerCar);
		QuickInfoCPRAvailable = playerCar.ThriftPlayerCar.__isset.potentialRank;
	}
}
