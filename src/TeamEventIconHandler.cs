using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// What a team event asks of the car, on its briefing: the event's name, the badge of each class
/// and tier it admits, or the one car model it is restricted to.
/// </summary>
public class TeamEventIconHandler : MonoBehaviour
{
	[Inject]
	private Settings settings;

	[SerializeField]
	private UILabel nameLabel;

	[SerializeField]
	private UISprite[] classSprites;

	[SerializeField]
	private UILabel carModelLabel;

	/// <summary>
	/// A class badge shows for each admitted class and tier, as many as there are sprites; the car
	/// model shows only when the event names one (requireCarId not 0).
	/// </summary>
	public void Init(string eventName, List<CarClassTier> requireClasses, int requireCarId)
	{
		DependencyInjector.Inject(this);
		nameLabel.text = eventName;
		for (int i = 0; i < classSprites.Length; i++)
		{
			bool shown = requireClasses != null && i < requireClasses.Count;
			classSprites[i].gameObject.SetActive(shown);
			if (shown)
			{
				classSprites[i].spriteName = requireClasses[i].GetIconName();
			}
		}

		EVTELIX.Cars.Car car = requireCarId != 0 ? settings.Cars[requireCarId] : null;
		carModelLabel.gameObject.SetActive(car != null);
		if (car != null)
		{
			carModelLabel.text = car.ModelName;
		}
	}
}
