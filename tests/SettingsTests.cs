using System.IO;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Through the start's own wiring: in the garage the player opens the settings, switches to
/// imperial units, turns the sound off and the frame rate limit over, picks a quality level and
/// German, watches the credits and the legal page roll for a time and go back to the settings, and over
/// the map closes them by the device's back, the map staying; the options are saved in the player preferences, and the next start keeps
/// them: the quality level, and the units and sound both forms of the settings screen show. The
/// older language list sets English.
/// </summary>
public class SettingsTests : StartedGame
{
	[Test]
	public void SettingsChangeUnitsSoundQualityAndLanguageAndAreSaved()
	{
		var uiManager = NewPlayerInTheGarage();

		var screen = uiManager.Open<SettingsController>();
		Engine.Run(1f);
		Assert.IsTrue(Options.IsMetric);
		GameObject.Find("Toggle-settingsUnitsImperialRadio").SendMessage("OnClick");
		GameObject.Find("Toggle-settingsAudioSoundCheckbox").SendMessage("OnClick");
		Assert.IsFalse(Options.IsMetric);
		Assert.IsFalse(GameObject.Find("Toggle-settingsUnitsMetricRadio").GetComponent<UIToggle>().value);
		Assert.IsFalse(Options.IsSoundEnabled);
		Assert.IsTrue(Options.IsMusicEnabled);
		// The frame rate limit's toggle tells the screen too.
		bool limited = Options.FramerateIsLimited;
		GameObject.Find("Toggle-videoGraphicsFPSCheckbox").SendMessage("OnClick");
		Assert.AreEqual(!limited, Options.FramerateIsLimited);

		// The anti-aliasing list opens on a tap; a tap on a level chooses it.
		UICamera.Tap(GameObject.Find("Popup-AntiAliasing"));
		UICamera.Tap(GameObject.Find("labelAA2x"));
		Assert.AreEqual(QualityLevel.High, Options.QualityLevel);
		Assert.AreEqual(2, QualitySettings.GetQualityLevel());

		screen.SetLanguage("Button-German");
		Engine.Run(1f);
		Assert.AreEqual(Language.German, Options.Language);
		Assert.AreEqual(Language.German, Localization.Language);
		Assert.IsNull(uiManager.GetScreen<SettingsController>());

		// The credits roll to their end and return.
		uiManager.Open<SettingsController>();
		Engine.Run(1f);
		uiManager.GetScreen<SettingsController>().Credits();
		Engine.Run(2f);
		Assert.IsNotNull(uiManager.GetScreen<CreditsController>());
		Engine.Run(10f);
		Assert.IsNull(uiManager.GetScreen<CreditsController>());
		Assert.IsNotNull(uiManager.GetScreen<SettingsController>());

		string saved = File.ReadAllText(Path.Combine(Application.persistentDataPath, "playerprefs.txt"));
		StringAssert.Contains("Options.IsMetric\t0", saved);
		StringAssert.Contains("Options.IsSoundEnabled\t0", saved);
		StringAssert.Contains("Options.QualityLevelIndex\t2", saved);
		StringAssert.Contains("Options.Language\t" + (int)Language.German, saved);

		// The legal page rolls to its end and returns; the privacy policy opens in the browser.
		uiManager.GetScreen<SettingsController>().LegalPage();
		Engine.Run(2f);
		Assert.IsNotNull(uiManager.GetScreen<LegalPageController>());
		Engine.Run(10f);
		Assert.IsNull(uiManager.GetScreen<LegalPageController>());
		uiManager.GetScreen<SettingsController>().PrivacyPolicy();
		// A level the list does not name changes none.
		GameObject.Find("Popup-AntiAliasing").GetComponent<UIPopupList>().value = "16x";
		Assert.AreEqual(QualityLevel.High, Options.QualityLevel);

		// Over the map the device's back closes the settings only: the map under them stays.
		uiManager.GetScreen<SettingsController>().CloseScreen();
		OpenTheMap();
		uiManager.GetScreen<GameEventsPopupScreen>().OnCancelPressed();
		uiManager.Open<SettingsController>();
		Engine.Run(1f);
		Input.Hold(KeyCode.Escape, 1);
		Engine.Run(4f);
		Assert.IsNull(uiManager.GetScreen<SettingsController>());
		Assert.IsNotNull(uiManager.GetScreen<MapMainScreenController>());

		// The device's own level (GPUQualitySettings) would be lower: the player's choice stays, and
		// the settings show the imperial units and the sound off, in both forms of the screen.
		Start();
		Assert.AreEqual(QualityLevel.High, Options.QualityLevel);
		uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.Open<SettingsController>();
		Engine.Run(1f);
		Assert.IsTrue(GameObject.Find("Toggle-settingsUnitsImperialRadio").GetComponent<UIToggle>().value);
		Assert.IsFalse(GameObject.Find("Toggle-settingsAudioSoundCheckbox").GetComponent<UIToggle>().value);
		uiManager.GetScreen<SettingsController>().CloseScreen();
		Engine.Run(1f);
		var older = UIRootManager.OpenView<VMSettings>();
		Engine.Run(1f);
		Assert.IsTrue(older.transform.Find("Toggle-settingsUnitsImperialRadio").GetComponent<UIToggle>().value);
		older.CloseScreen();
		Engine.Run(1f);

		// The language list of the older screens: "Button-Language-English".
		UIRootManager.OpenView<VMLanguage>();
		Engine.Run(1f);
		Object.FindObjectOfType<VMLanguage>().SetLanguage("Button-Language-English");
		Engine.Run(1f);
		Assert.AreEqual(Language.English, Options.Language);
		Assert.IsNull(Object.FindObjectOfType<VMLanguage>());
	}
}
