using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Job 41 through the start's own wiring on an Android device: while the game is suspended a
/// resting crew member's wake-up is set as one of the device's alarms; back in the game, the
/// alarms are taken back.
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
			Start();
			Assert.IsInstanceOf<AndroidLocalNotificationService>(DependencyInjector.Resolve<LocalNotificationService>());
			DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
			Engine.Run(2f);
			if (Settings.Profile.Crew == null)
				Settings.Profile.Crew = new Dictionary<CrewSpeciality, CrewMember>();
			Settings.Profile.Crew[CrewSpeciality.RACER] = new CrewMember { Speciality = CrewSpeciality.RACER, CooldownInSeconds = 600, LastUseTime = Settings.CurrentServerTimestamp };

			var dispatcher = DependencyInjector.Resolve<ApplicationEventDispatcher>();
			dispatcher.SendMessage("OnApplicationPause", true);
			Assert.IsTrue(scheduled.Any(alarm => (int)alarm[0] > 590 && (int)alarm[0] <= 600));
			dispatcher.SendMessage("OnApplicationPause", false);
			Assert.AreEqual(0, scheduled.Count);
		}
		finally
		{
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}
}
