using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Drives an opponent's car in a drag race from recorded race data, one physics tick at a time.
/// The race tells it when the car has finished or its engine blew; it then drives no more.
/// </summary>
public abstract class AiController : MonoBehaviour
{
	protected RaceDetails RaceData;

	protected CarRace Car;

	public bool Finished { get; set; }

	public bool EngineBlown { get; set; }

	public void SetRaceData(RaceDetails raceData)
	{
		RaceData = raceData;
		Car = GetComponent<CarRace>();
	}

	public void FixedTick(int tick)
	{
		if (!Finished && !EngineBlown && RaceData != null && Car != null)
			Drive(tick);
	}

	protected abstract void Drive(int tick);
}
