using System.IO;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Job 42 through the start's own wiring: in the garage the player opens the settings, switches to
/// imperial units, turns the sound off, picks a quality level and German, and watches the credits
/// roll; the options are saved in
/// the player preferences, and the next start keeps the chosen quality level.
/// </summary>
public class SettingsTests : StartedGame
{
	[Test]
	public void SettingsChangeUnitsSoundQualityAndLanguageAndAreSaved()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		var uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<FirstCarController>().OnOkPressed();
		Engine.Run(2f);

		var screen = uiManager.Open<SettingsController>();
		Engine.Run(1f);
		Assert.IsTrue(Options.IsMetric);
		GameObject.Find("Toggle-settingsUnitsImperialRadio").SendMessage("OnClick");
		GameObject.Find("Toggle-settingsAudioSoundCheckbox").SendMessage("OnClick");
		Assert.IsFalse(Options.IsMetric);
		Assert.IsFalse(GameObject.Find("Toggle-settingsUnitsMetricRadio").GetComponent<UIToggle>().value);
		Assert.IsFalse(Options.IsSoundEnabled);
		Assert.IsTrue(Options.IsMusicEnabled);

		GameObject.Find("Popup-AntiAliasing").GetComponent<UIPopupList>().value = "labelAA2x".Localize();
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
		Assert.IsNotNull(uiManager.GetScreen<CreditsController>());
		Engine.Run(2f);
		Assert.IsNull(uiManager.GetScreen<CreditsController>());
		Assert.IsNotNull(uiManager.GetScreen<SettingsController>());

		string saved = File.ReadAllText(Path.Combine(Application.persistentDataPath, "playerprefs.txt"));
		StringAssert.Contains("Options.IsMetric\t0", saved);
		StringAssert.Contains("Options.IsSoundEnabled\t0", saved);
		StringAssert.Contains("Options.QualityLevelIndex\t2", saved);
		StringAssert.Contains("Options.Language\t" + (int)Language.German, saved);

		// The device's own level (GPUQualitySettings) would be lower: the player's choice stays.
		Start();
		Assert.AreEqual(QualityLevel.High, Options.QualityLevel);
	}
}
