/*
 * Extends the drift race with a second, opponent car built from an OpponentGame, along with its
 * own statistics component. Subclasses supply CreateOpponentController. CreateOpponentCar must run
 * before StartRace, which restarts the opponent at the same start point the player uses. On a
 * successful race end, the opponent's time is copied from its recorded race details before the
 * shared handling runs. The result screen and the avatars are then filled from both the player and
 * opponent statistics.
 */
using System.Collections.Generic;
using Drift.Race.Tracking.Internal;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

public abstract class TwoCarDriftRace : DriftRace
{
	protected DriftCarController opponentController;

	protected CarDriftRace opponentCar;

	protected FullStatistics opponentStatistics;

	protected OpponentGame opponentGame;

	protected abstract void CreateOpponentController();

	protected void CreateOpponentCar(OpponentGame opponentGame)
	{
		this.opponentGame = opponentGame;
		PlayerCar playerCar = new PlayerCar(settings.Cars, opponentGame.OpponentCar);
		opponentCar = carFactory.Car().WithSurface(Surface).For(playerCar)
			.SetOpponent(opponent: true)
			.Create<CarDriftRace>();
		InitOpponentStatistics(playerCar, opponentGame);
	}

	protected override void StartRace(DriftScene scene, DriftRaceConfig config, int timeInSeconds, DriftRacePointId carStartPointId, ICollection<DriftRaceBonusPoint> bonusPoints, string token)
	{
		base.StartRace(scene, config, timeInSeconds, carStartPointId, bonusPoints, token);
		DriftRaceCarPoint startPoint = GetStartPoint();
		// Runs after base.StartRace and places the opponent at the point and rotation
		// GetStartPoint returns.
		opponentCar.Restart(startPoint.Position.ToVector3(), Quaternion.Euler(startPoint.EulerAngles.ToVector3()));
	}

	private void InitOpponentStatistics(PlayerCar opponentPlayerCar, OpponentGame opponentGame)
	{
		opponentStatistics = gameObject.AddComponent<FullStatistics>();
		// The opponent statistics get no race car (null), only the car model, the opponent's name
		// and the game.
		opponentStatistics.InitOpponent(null, opponentPlayerCar, opponentGame.Opponent.Name, opponentGame);
	}

	protected override void SetAvatarsForRaceResult()
	{
		avatarLoader.LoadAsync(playerStatistics, delegate(Texture2D avatar)
		{
			resultScreen.SetAvatars(avatar);
		});
		avatarLoader.LoadAsync(opponentStatistics, delegate(Texture2D avatar)
		{
			resultScreen.SetAvatars(null, avatar);
		});
	}

	protected override void OnRaceEndSuccess(EventType eventType, PlayerCarModifications mods, RaceResult raceResult = null)
	{
		// Set before the base call so that the shared end-of-race handling already sees the
		// opponent's time.
		opponentStatistics.Time = opponentGame.RaceDetails.RaceTime;
		base.OnRaceEndSuccess(eventType, mods, raceResult);
	}

	protected override void OpenResultScreen(EventType type)
	{
		resultScreen.gameObject.SetActive(value: true);
		resultScreen.Init(this, playerStatistics, opponentStatistics, type, rewardsScreen);
		uiManager.Open(resultScreen);
	}
}
