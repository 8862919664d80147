using NUnit.Framework;
using UnityEngine;

/// <summary>
/// From the start: with the offline game config's Turing test, the garage starts the macro
/// detector; four taps on one spot are no macro, a fifth makes one, which the offline client takes
/// as the server would, once; the detector then stops, so a sixth is not reported.
/// </summary>
public class MacroTapTest : StartedGame
{
	[Test]
	public void FiveTapsOnOneSpotAreReportedOnce()
	{
		int reports = 0;
		System.Action<string, string, LogType> count = (message, stackTrace, type) =>
		{
			if (message.Contains("failed the Turing test"))
				reports++;
		};
		Application.logMessageReceived += count;
		try
		{
			DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
			Engine.Run(2f);
			DependencyInjector.Resolve<UIManager>().GetScreen<FirstCarController>().OnOkPressed();
			Engine.Run(2f);
			var detector = Object.FindObjectOfType<MacrosUsageDetecter>();
			Assert.IsNotNull(detector);

			// The player taps the garage's screen four times.
			GameObject garage = GameObject.Find("View-GarageMain");
			for (int tap = 0; tap < 4; tap++)
			{
				UICamera.Tap(garage);
				Engine.Run(0.5f);
			}
			Engine.Run(11f);
			Assert.AreEqual(0, reports);
			Assert.IsTrue(detector.gameObject.activeSelf);

			UICamera.Tap(garage);
			Engine.Run(11f);
			UICamera.Tap(garage);
			Engine.Run(11f);
			Assert.AreEqual(1, reports);
			Assert.IsFalse(detector.gameObject.activeSelf);
		}
		finally
		{
			Application.logMessageReceived -= count;
		}
	}
}
