using System.Collections.Generic;
using EZData;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The garage's list of the player's cars, one entry a car with the current one selected, and
/// whether the arrows that switch between cars show.
/// </summary>
public class NDataCarsListContext : Context
{
	private readonly Collection<NDataCarInfo> privateCarsListProperty = new Collection<NDataCarInfo>(false);
	private readonly Property<bool> privateShowSwitchCarButtonsProperty = new Property<bool>(false);

	public Collection<NDataCarInfo> CarsList
	{
		get { return privateCarsListProperty; }
	}

	public Property<bool> ShowSwitchCarButtonsProperty
	{
		get { return privateShowSwitchCarButtonsProperty; }
	}

	public bool ShowSwitchCarButtons
	{
		get { return ShowSwitchCarButtonsProperty.GetValue(); }
		set { ShowSwitchCarButtonsProperty.SetValue(value); }
	}

	/// <summary>
	/// Fills the list with the cars in the given order, replacing what it held.
	/// </summary>
	public void SetCarsList(IEnumerable<PlayerCar> cars)
	{
		CarsList.Clear();
		foreach (var car in cars)
		{
			CarsList.Add(new NDataCarInfo(car));
		}
	}
}
