using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Job 41 from the start on an Android device: suspended with no crew member resting, the game
/// sets no alarm; once the crew's mechanic draws a blueprint (and rests for the job's time), the
/// suspended game sets his wake-up as one of the device's alarms, and back in the game the alarms
/// are taken back.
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
			PassTutorial();
			Assert.IsInstanceOf<AndroidLocalNotificationService>(DependencyInjector.Resolve<LocalNotificationService>());
			DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
			Engine.Run(2f);
			var uiManager = DependencyInjector.Resolve<UIManager>();
			uiManager.GetScreen<FirstCarController>().OnOkPressed();
			Engine.Run(2f);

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
}
