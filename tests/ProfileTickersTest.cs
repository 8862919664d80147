using System.Collections.Generic;
using System.Text;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using Thrift.Collections;
using UnityEngine;

/// <summary>
/// From the start: in the garage, a profile update from the server that completes an
/// achievement and brings new likes shows the achievement's banner, then, when it closes, the
/// likes banner.
/// </summary>
public class ProfileTickersTest : StartedGame
{
	[Test]
	public void CompletedAchievementThenLikesAreShownInTurn()
	{
		// The language asset: the achievement's texts and the likes line.
		Localization.LoadCSV(Encoding.UTF8.GetBytes("KEY,English\nCAR_EACH_CLASS_OF_RACE-1-name,Racer\nCAR_EACH_CLASS_OF_RACE-1-descafter,Won a race\nlabelLikesCount,{0} new likes\n"));
		Localization.language = "English";
		var uiManager = NewPlayerInTheGarage();
		Assert.IsNotNull(uiManager.GetScreen<VMGarageMain>());

		var profile = Settings.Profile;
		profile.Thrift.Achievements = new THashSet<Achievement> { new Achievement { Type = AchievementType.CAR_EACH_CLASS_OF_RACE, Value = 1, Progress = 9, MaxProgress = 10 } };
		var update = new EVTELIX.Network.Thrift.Model.Profile
		{
			Achievements = new THashSet<Achievement> { new Achievement { Type = AchievementType.CAR_EACH_CLASS_OF_RACE, Value = 1, Progress = 10, MaxProgress = 10 } },
			PlayerCarLikes = new Dictionary<long, int> { { profile.PlayerCars.CurrentCar.Id, 3 } }
		};
		DependencyInjector.Resolve<ApplicationEventDispatcher>().FireBeforeProfileUpdate(profile, update);
		Engine.Run(0.5f);
		Assert.IsTrue(uiManager.Ticker.gameObject.activeSelf);
		Assert.AreEqual("Racer\nWon a race", uiManager.Ticker.Message);

		uiManager.Ticker.CloseImmidiate();
		Engine.Run(0.5f);
		Assert.IsTrue(uiManager.Ticker.gameObject.activeSelf);
		Assert.AreEqual("3 new likes", uiManager.Ticker.Message);
		Engine.Run(5f);
		Assert.IsFalse(uiManager.Ticker.gameObject.activeSelf);
	}
}
