using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;

/// <summary>
/// The briefing of the picked event shows the opponent the server prepared for the next
/// race, how hard it is for the current car, and what a win brings.
/// </summary>
[TestFixture]
public class MapBriefingOpponentTest
{
	[Test]
	public void BriefingShowsThePreparedOpponentAndTheReward()
	{
		var settings = new OfflineSettings();
		settings.Cars.AddCar(new EVTELIX.Cars.Car(new Car { Id = 1, Class = CarClass.FUN, Tier = Tier.STREET }));
		var profile = new EVTELIX.Profile(settings, 7);
		profile.PlayerCars.Update(new EVTELIX.Network.Thrift.Model.PlayerCars
		{
			CurrentCarId = 11,
			Items = new List<PlayerCar> { new PlayerCar { Id = 11, CarId = 1, CarRank = 120 } }
		});
		settings.Profile = profile;
		DependencyInjector.ReplaceComponent<Settings>(settings);
		DependencyInjector.ReplaceComponent<SystemTools>(new EditorSystemTools());
		DependencyInjector.ReplaceComponent<DragRealtimeGameManager>(new OfflineDragRealtimeGameManager());

		var manager = new OfflineGameEventManager();
		DependencyInjector.InjectObject(manager);
		manager.LoadEventsForCurrentCar();
		manager.SpawnEvents(EventType.TOURNAMENT);

		GameEventModel briefing = manager.GameEventsList.SelectedEvent;
		Assert.That(briefing.Opponents.Count, Is.EqualTo(5));
		Assert.That(briefing.SelectedOpponent.Name, Is.EqualTo("Opponent 1"));
		Assert.That(briefing.SelectedOpponent.CarId, Is.EqualTo(1));
		Assert.That(briefing.SelectedOpponent.Complexity, Is.EqualTo(OpponentComplexity.NORMAL));
		Assert.That(briefing.Player.CarRank, Is.EqualTo(120));

		// An opponent's car ranked 50 above the player's is out of reach.
		Assert.That(GameEventOpponentModel.GetComplexity(170, 120), Is.EqualTo(OpponentComplexity.IMPOSSIBLE));
		Assert.That(briefing.OrderedRewardTypes, Does.Contain(RewardType.REWARD_CASH));
	}
}
