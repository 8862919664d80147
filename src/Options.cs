using System;
using System.Globalization;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The player's options on this device (units, sound, graphics, language, notifications and
/// experimental switches), kept in the player preferences.
/// </summary>
public static class Options
{
	private static bool GetBool(string key, bool defaultValue)
	{
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
	}

	private static void SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
		PlayerPrefs.Save();
	}

	public static bool IsMetric
	{
		get { return GetBool("Options.IsMetric", true); }
		set { SetBool("Options.IsMetric", value); }
	}

	public static bool IsSoundEnabled
	{
		get { return GetBool("Options.IsSoundEnabled", true); }
		set { SetBool("Options.IsSoundEnabled", value); }
	}

	public static bool IsMusicEnabled
	{
		get { return GetBool("Options.IsMusicEnabled", true); }
		set { SetBool("Options.IsMusicEnabled", value); }
	}

	public static bool IsFullscreen
	{
		get { return GetBool("Options.IsFullscreen", Screen.fullScreen); }
		set
		{
			SetBool("Options.IsFullscreen", value);
			Screen.fullScreen = value;
		}
	}

	/// <summary>
	/// The index into the engine's quality settings; until set, the engine's current level.
	/// </summary>
	public static int QualityLevelIndex
	{
		get { return PlayerPrefs.GetInt("Options.QualityLevelIndex", QualitySettings.GetQualityLevel()); }
		set
		{
			PlayerPrefs.SetInt("Options.QualityLevelIndex", value);
			PlayerPrefs.Save();
		}
	}

	public static QualityLevel QualityLevel
	{
		get { return (QualityLevel)QualityLevelIndex; }
	}

	/// <summary>
	/// Set once the player chose a quality level, so automatic detection leaves it alone.
	/// </summary>
	public static bool IsQualityLevelSettedByPlayer
	{
		get { return GetBool("Options.IsQualityLevelSettedByPlayer", false); }
		set { SetBool("Options.IsQualityLevelSettedByPlayer", value); }
	}

	public static bool FramerateIsLimited
	{
		get { return GetBool("Options.FramerateIsLimited", false); }
		set { SetBool("Options.FramerateIsLimited", value); }
	}

	public static bool PostEffectsEnabled
	{
		get { return GetBool("Options.PostEffectsEnabled", true); }
		set { SetBool("Options.PostEffectsEnabled", value); }
	}

	/// <summary>
	/// The game's language; until chosen, the device's language where the game has it, else
	/// English.
	/// </summary>
	public static Language Language
	{
		get
		{
			Language language;
			if (PlayerPrefs.HasKey("Options.Language"))
				return (Language)PlayerPrefs.GetInt("Options.Language");
			return Enum.TryParse(Application.systemLanguage.ToString(), out language) ? language : Language.English;
		}
		set
		{
			PlayerPrefs.SetInt("Options.Language", (int)value);
			PlayerPrefs.Save();
		}
	}

	public static bool IsLanguageSupported(string language)
	{
		return Enum.IsDefined(typeof(Language), language);
	}

	/// <summary>
	/// How the game writes numbers (thousands grouped), whatever the device's culture.
	/// </summary>
	public static NumberFormatInfo GameNumberFormatInfo
	{
		get { return CultureInfo.InvariantCulture.NumberFormat; }
	}

	public static bool GetWarnCrewNotification(CrewSpeciality speciality)
	{
		return GetBool("Options.WarnCrewNotification." + speciality, true);
	}

	public static void SetWarnCrewNotification(CrewSpeciality speciality, bool value)
	{
		SetBool("Options.WarnCrewNotification." + speciality, value);
	}

	public static bool WarnRCEventNotification
	{
		get { return GetBool("Options.WarnRCEventNotification", true); }
		set { SetBool("Options.WarnRCEventNotification", value); }
	}

	/// <summary>
	/// Turns off every local notification: the crew's and the events'.
	/// </summary>
	public static void DisableAllNotifications()
	{
		foreach (CrewSpeciality speciality in Enum.GetValues(typeof(CrewSpeciality)))
			SetWarnCrewNotification(speciality, false);
		WarnRCEventNotification = false;
	}

	public static bool IsShareOnBuyEnabled
	{
		get { return GetBool("Options.IsShareOnBuyEnabled", true); }
		set { SetBool("Options.IsShareOnBuyEnabled", value); }
	}

	public static bool IsGyroscopeEnabled
	{
		get { return GetBool("Options.IsGyroscopeEnabled", false); }
		set { SetBool("Options.IsGyroscopeEnabled", value); }
	}

	public static bool IsHapticsEnabled
	{
		get { return GetBool("Options.IsHapticsEnabled", true); }
		set { SetBool("Options.IsHapticsEnabled", value); }
	}

	public static bool IsBlueprintsAdvancedView
	{
		get { return GetBool("Options.IsBlueprintsAdvancedView", false); }
		set { SetBool("Options.IsBlueprintsAdvancedView", value); }
	}

	public static bool IsReplayKitEnable
	{
		get { return GetBool("Options.IsReplayKitEnable", false); }
		set { SetBool("Options.IsReplayKitEnable", value); }
	}

	public static bool IsStereoscopic
	{
		get { return GetBool("Options.IsStereoscopic", false); }
		set { SetBool("Options.IsStereoscopic", value); }
	}

	public static bool IsGooglePlayGameServiceAutoconnect
	{
		get { return GetBool("Options.IsGooglePlayGameServiceAutoconnect", false); }
		set { SetBool("Options.IsGooglePlayGameServiceAutoconnect", value); }
	}

	/// <summary>
	/// The drift race's control scheme, by name.
	/// </summary>
	public static string DriftControls
	{
		get { return PlayerPrefs.GetString("Options.DriftControls", string.Empty); }
		set
		{
			PlayerPrefs.SetString("Options.DriftControls", value);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Set once the player pressed "rate us"; the request is not shown again.
	/// </summary>
	public static bool IsRatePressed
	{
		get { return GetBool("Options.IsRatePressed", false); }
		set { SetBool("Options.IsRatePressed", value); }
	}

	public static DateTime LastRateUsShowDT
	{
		get { return new DateTime(long.Parse(PlayerPrefs.GetString("Options.LastRateUsShowDT", "0"), CultureInfo.InvariantCulture)); }
		set
		{
			PlayerPrefs.SetString("Options.LastRateUsShowDT", value.Ticks.ToString(CultureInfo.InvariantCulture));
			PlayerPrefs.Save();
		}
	}
}
