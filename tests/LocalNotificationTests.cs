using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// From the start on an Android device: suspended with no crew member resting, the game
/// sets no alarm; once the crew's mechanic draws a blueprint (and rests for the job's time), the
/// suspended game sets his wake-up as one of the device's alarms, and back in the game the alarms
/// are taken back. The race club raced from the map is done for the day, and its next opening is
/// the alarm of the next event.
/// </summary>
public class LocalNotificationTests : StartedGame
{
	[Test]
	public void ARestingCrewMemberIsADeviceAlarmWhileTheGameIsSuspended()
	{
		var scheduled = new AndroidJavaClass(NotificationService.PLUGIN_CLASS).GetStatic<List<object[]>>("scheduled");
		Application.platform = RuntimePlatform.Android;
		try
		{
			var uiManager = NewPlayerOnAndroid();

			Engine.Pause(true);
			Assert.AreEqual(0, scheduled.Count);
			Engine.Pause(false);

			uiManager.GetScreen<VMGarageMain>().Map();
			Engine.Run(2f);
			uiManager.GetScreen<MapMainScreenController>().Crew();
			Engine.Run(1f);
			Object.FindObjectOfType<VMCrew>().OnMechanic();
			Engine.Run(1f);
			Object.FindObjectOfType<VMMechanicCommon>().CreateBlueprint();
			Engine.Run(1f);

			Engine.Pause(true);
			Assert.AreEqual(1, scheduled.Count);
			Assert.That((int)scheduled[0][0], Is.InRange(1, 30));
			Engine.Pause(false);
			Assert.AreEqual(0, scheduled.Count);
		}
		finally
		{
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}

	/// <summary>
	/// The race club's race run, the club waits for the next day: the map offers the promoter, a
	/// second tap on its race button is refused, and the suspended game sets the club's opening as the
	/// device's alarm, taken back on return.
	/// </summary>
	[Test]
	public void AWaitingRaceClubIsADeviceAlarmWhileTheGameIsSuspended()
	{
		var scheduled = new AndroidJavaClass(NotificationService.PLUGIN_CLASS).GetStatic<List<object[]>>("scheduled");
		Application.platform = RuntimePlatform.Android;
		try
		{
			var uiManager = NewPlayerOnAndroid();
			OpenTheMap();
			GameEvent club = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.CLAN_TOURNAMENT);
			uiManager.GetScreen<VMMapPanel>().OnPinClick(EventType.CLAN_TOURNAMENT);
			Engine.Run(2f);
			UICamera.Tap(GameObject.Find("Button-Race"));
			DragToTheResult().OnRacePressed();
			Engine.Run(3f);
			uiManager.GetScreen<VMRaceAwardsScreen>().OnBlueprintsOkPressed();
			Engine.Run(4f);
			Assert.IsTrue(club.IsCompleted());
			uiManager.GetScreen<GameEventsPopupScreen>().OnActionPressed();
			Engine.Run(1f);
			uiManager.GetScreen<PromoterController>().OnBackPressed();
			Engine.Run(1f);
			RaceStartResponse started = club.RaceStartResponse;
			UICamera.Tap(GameObject.Find("Button-Race"));
			Engine.Run(2f);
			Assert.AreSame(started, club.RaceStartResponse);

			Engine.Pause(true);
			Assert.AreEqual(1, scheduled.Count);
			Assert.AreEqual("labelNotificationRC", scheduled[0][3]);
			Assert.That((int)scheduled[0][0], Is.InRange(1, 24 * 3600));
			Engine.Pause(false);
			Assert.AreEqual(0, scheduled.Count);
		}
		finally
		{
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}

	/// <summary>
	/// The start on the Android device (its notifications bound), and a new player to the garage.
	/// </summary>
	private UIManager NewPlayerOnAndroid()
	{
		Start();
		PassTutorial();
		Assert.IsInstanceOf<AndroidLocalNotificationService>(DependencyInjector.Resolve<LocalNotificationService>());
		return NewPlayerInTheGarage();
	}
}
