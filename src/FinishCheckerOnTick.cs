using UnityEngine;

/// <summary>
/// The finish line of a drag race, checked once a physics tick: a car whose front has passed it
/// is reported to the race with the race time of that tick. The race can end the check.
/// </summary>
public class FinishCheckerOnTick : MonoBehaviour
{
	private CarRace playerCar;

	private CarRace opponentCar;

	private bool end;

	public bool PlayerCarFinished { get; private set; }

	public bool OpponentCarFinished { get; private set; }

	public void Init(CarRace playerCar, CarRace opponentCar)
	{
		this.playerCar = playerCar;
		this.opponentCar = opponentCar;
		PlayerCarFinished = false;
		OpponentCarFinished = false;
		end = false;
	}

	public bool AllCarsFinished()
	{
		return end || (PlayerCarFinished && (opponentCar == null || OpponentCarFinished));
	}

	public void SetEndRace(bool _end)
	{
		end = _end;
	}

	public void Check(DragRace race, float time)
	{
		if (end)
			return;
		if (!PlayerCarFinished && Crossed(playerCar))
		{
			PlayerCarFinished = true;
			race.OnCarFinished(playerCar, time);
		}
		if (!OpponentCarFinished && Crossed(opponentCar))
		{
			OpponentCarFinished = true;
			race.OnCarFinished(opponentCar, time);
		}
	}

	private bool Crossed(CarRace car)
	{
		return car != null && car.FrontLocator.position.x >= transform.position.x;
	}
}
