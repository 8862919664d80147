/*
 * Turns game enums, numbers and server-sent values into display text by looking up keys in the
 * Localization table. Most enum overloads build a key from a fixed prefix plus the enum's name or
 * integer value, then pass it to Localize(string). The params overload returns a missing key
 * unchanged and formats only when "{0}" is present. A FormatException from formatting is rethrown
 * with the key and current language added. ParseServerLocalization reads a CSV string to pick
 * either a key or a per-language translation, then fills its placeholders from a server string
 * list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EVTELIX;
using N2O.Util;
using EVTELIX.Extensions;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using Debug = UnityEngine.Debug;

public static class LocalizationExtensions
{
	public static string Localize(this string locKey)
	{
		return Localization.Get(locKey);
	}

	public static string Localize(this Tier tier)
	{
		// Concatenating an enum uses its member name, so a Tier member named X gives the key
		// "CarTier_X".
		return ("CarTier_" + tier).Localize();
	}

	public static string Localize(this Distance distance)
	{
		return distance.ToString().Localize();
	}

	public static string Localize(this UpgradeAttribute attr)
	{
		return ("UpgradeParam_" + attr).Localize();
	}

	public static string Localize(this CarClass carClass)
	{
		// This key uses the numeric value rather than the name, so a class with value 2 looks up
		// "CarClass_2", and renumbering the enum changes which text is shown.
		return ("CarClass_" + (int) carClass).Localize();
	}

	public static string Localize(this TeamType teamType)
	{
		return ("labelTeamType_" + teamType).Localize();
	}

	public static string Localize(this Consumable consumable)
	{
		return ("Consumable_" + consumable).Localize();
	}

	public static string Localize(this TeamStyle teamStyle)
	{
		return ("labelTeamStyle_" + teamStyle).Localize();
	}

	public static string Localize(this TeamBonusType boosterType)
	{
		return ("TeamBoosterName_" + boosterType).Localize();
	}

	public static string Localize(this CarClassLevel carClassLevel)
	{
		return ("CarClassLevel_" + carClassLevel).Localize();
	}

	public static string ToTitleCase(this string str)
	{
		// Upper-cases only the first character and lower-cases the rest, so "hELLO wORLD" becomes
		// "Hello world"; the string needs at least one character.
		return str.Substring(0, 1).ToUpper() + str.Substring(1).ToLower();
	}

	public static bool IsLocalizationKeyExists(this string locKey)
	{
		// Null or empty keys report false without querying the table.
		return !string.IsNullOrEmpty(locKey) && Localization.Exists(locKey);
	}

	public static string Localize(this string locKey, params object[] parameters)
	{
		try
		{
			// A missing key comes back as the key text itself, with no formatting applied.
			if (!locKey.IsLocalizationKeyExists())
				return locKey;
			
			string localizedMessage = locKey.Localize();
			
			if (Debug.isDebugBuild)
			{
				CheckParameters(localizedMessage, locKey, parameters);
			}
			
			// Formatting depends on "{0}" alone, so a message that uses only "{1}" is returned
			// with that placeholder left as is.
			if (localizedMessage.Contains("{0}"))
			{
				return string.Format(localizedMessage, parameters);
			}
			
			return localizedMessage;
		}
		catch (FormatException e)
		{
			// The original exception is kept as the inner exception, and the new message adds the
			// key, the current language and the argument count.
			throw new FormatException(
				"Formatting failed for localization key '" + locKey + "' (" + Options.Language + "; " + parameters.Length + " parameters)",
				e);
		}
	}

	public static string Localize(this UpgradeCategory category)
	{
		// Any category not listed here falls through to an empty string.
		switch (category)
		{
			case UpgradeCategory.ENGINE:
			{
				return "labelUpgradeCategoryEngine".Localize();
			}
			case UpgradeCategory.FORCED_INDUCTION:
			{
				return "labelUpgradeCategoryInduction".Localize();
			}
			case UpgradeCategory.DRIVETRAIN:
			{
				return "labelUpgradeCategoryDrivetrain".Localize();
			}
			case UpgradeCategory.INTAKE:
			{
				return "labelUpgradeCategoryIntake".Localize();
			}
			case UpgradeCategory.TIRES:
			{
				return "labelUpgradeCategoryTires".Localize();
			}
			case UpgradeCategory.WEIGHT:
			{
				return "labelUpgradeCategoryWeight".Localize();
			}
			case UpgradeCategory.NITRO:
			{
				return "labelUpgradeCategoryNitro".Localize();
			}
		}
		
		return string.Empty;
	}

	public static string Localize(this LeaderboardEventLeague league)
	{
		if (league == LeaderboardEventLeague.BRONZE)
		{
			return "labelStWeeklyBronze".Localize();
		}
		
		if (league == LeaderboardEventLeague.SILVER)
		{
			return "labelStWeeklySilver".Localize();
		}
		
		if (league == LeaderboardEventLeague.GOLD)
		{
			return "labelStWeeklyGold".Localize();
		}
		
		return string.Empty;
	}

	public static string Localize(this SeasonLeague league)
	{
		// The integer value is appended with no separator, so value 3 looks up "labelLeagueName3".
		return ("labelLeagueName" + (int) league).Localize();
	}

	public static string Localize(this CountryGroup countryGroup)
	{
		if (countryGroup == CountryGroup.A)
		{
			return "labelStWeeklyReg1".Localize();
		}

		if (countryGroup == CountryGroup.B)
		{
			return "labelStWeeklyReg2".Localize();
		}

		if (countryGroup == CountryGroup.C)
		{
			return "labelStWeeklyReg3".Localize();
		}

		if (countryGroup == CountryGroup.D)
		{
			return "labelStWeeklyReg4".Localize();
		}

		return string.Empty;
	}

	public static string LocalizeUnlockMessage(this EVTELIX.Settings settings, string locKey, UnlockableContent unlockableContent)
	{
		try
		{
			if (locKey.IsLocalizationKeyExists())
			{
				// Recorded progress is stored zero-based and shown one-based, so a pair (0, 2) is
				// formatted with the arguments 1 and 3.
				if (settings.CareerUnlocks != null && settings.CareerUnlocks.ContainsKey(unlockableContent))
				{
					KeyValuePair<int, int> progress = settings.CareerUnlocks[unlockableContent];
					return locKey.Localize(progress.Key + 1, progress.Value + 1);
				}
			
				return locKey.Localize();
			}
		}
		catch (FormatException fe)
		{
			throw new FormatException(
				"Formatting failed for localization key '" + locKey + "' (" + Options.Language + "; " + unlockableContent + " unlock)",
				fe);
		}

		// Reached only when the key is missing; the key text is returned as is.
		return locKey;
	}

	public static string LocalizeByPrefix(this string prefix)
	{
		int messagesCount = 0;
		// Counts consecutive keys prefix0, prefix1, … and stops at the first missing one, so a gap
		// hides every later key; for example, if "tip0" and "tip1" exist but "tip2" does not, the
		// count is 2.
		for (messagesCount = 0; messagesCount < int.MaxValue; messagesCount++)
		{
			string key = prefix + messagesCount;
			if (!key.IsLocalizationKeyExists())
				break;
		}

		// The upper bound is exclusive, so a count of 2 yields 0 or 1. When no key exists, the
		// count is 0, Range(0, 0) returns 0, and "prefix0" is still looked up.
		int messageIndex = UnityEngine.Random.Range(0, messagesCount);
		return (prefix + messageIndex).Localize();
	}

	public static string GetDescription(this WildCardType wildCardType)
	{
		if (wildCardType == WildCardType.BLUEPRINT_BLUE)
		{
			return "labelCreateBlue".Localize();
		}

		if (wildCardType == WildCardType.BLUEPRINT_YELLOW)
		{
			return "labelCreateYellow".Localize();
		}

		if (wildCardType == WildCardType.BLUEPRINT_BLACK)
		{
			return "labelCreateBlack".Localize();
		}

		return string.Empty;
	}

	public static string GetIconName(this TeamBonusType boosterType)
	{
		// The icon name comes from the localization table, so it can differ between languages.
		return LocalizationExtensions.Localize("TeamBoosterIcon_" + boosterType);
	}

	public static string GetDescription(this TeamBonusType boosterType)
	{
		return LocalizationExtensions.Localize("TeamBoosterDescription_" + boosterType);
	}

	public static string GetUpgradeUnitName(UpgradeCategory category, UpgradeUnit unit, bool upperCase = true)
	{
		// The key joins both enum names, for example "Upgrade_" + the category name + "_" + the
		// unit name.
		string str = ("Upgrade_" + category + "_" + unit).Localize();

		if (upperCase)
		{
			str = str.ToUpperInvariant();
		}

		return str;
	}

	public static string ToLocalizedSec(this string s)
	{
		return s + " " + "labelSEC".Localize();
	}

	/// <summary>noSec leaves the unit out (a column headed by it).</summary>
	public static string ToLocalizedSec(this float f, int digitsNum = 3, bool forceZeroes = false, bool noSec = false)
	{
		// The format is "0." followed by digitsNum characters: '#' drops trailing zeros and '0'
		// keeps them, so 1.5f with 3 digits gives "1.5" or "1.500". The current culture's decimal
		// separator is used.
		string format = "0.";
		for (int i = 0; i < digitsNum; i++)
		{
			format += forceZeroes ? "0" : "#";
		}

		return noSec ? f.ToString(format) : f.ToString(format).ToLocalizedSec();
	}

	public static string ToLocalizedSpeed(this float f, int digitsNum = 3, bool forceZeroes = false, bool noSec = false)
	{
		string format = "0.";
		for (int i = 0; i < digitsNum; i++)
		{
			format += forceZeroes ? "0" : "#";
		}

		return noSec ? f.ToString(format) : f.ToString(format) + " " + (Options.IsMetric ? "speed-metric".Localize() : "speed".Localize());
	}

	public static string ToLocalizedRPM(this int i)
	{
		return i.ToString("0") + " " + "labelRPM".Localize();
	}

	public static string ToLocalizedMonth(this int month)
	{
		// Months are one-based, 1 to 12; any other value gives an empty string.
		switch (month)
		{
			case 1:
				return "labelJanuary".Localize();
			case 2:
				return "labelFebruary".Localize();
			case 3:
				return "labelMarch".Localize();
			case 4:
				return "labelApril".Localize();
			case 5:
				return "labelMay".Localize();
			case 6:
				return "labelJune".Localize();
			case 7:
				return "labelJuly".Localize();
			case 8:
				return "labelAugust".Localize();
			case 9:
				return "labelSeptember".Localize();
			case 10:
				return "labelOctober".Localize();
			case 11:
				return "labelNovember".Localize();
			case 12:
				return "labelDecember".Localize();
			default:
				return string.Empty;
		}
	}

	public static string LocalizeDateShort(this int unixTimestamp)
	{
		// In a custom format, "/" is replaced by the current culture's date separator.
		return unixTimestamp.FromUnixTimestamp().ToString("dd/MM/yyyy");
	}

	public static string ParseServerLocalization(this Variant parameter)
	{
		// Returns empty unless the Thrift value_string field is marked as set.
		if (parameter == null || !parameter.__isset.value_string)
		{
			return string.Empty;
		}
		
		string result = string.Empty;
		string sData = parameter.Value_string;
		if (sData.IsEmpty())
		{
			return result;
		}
		
		string[] split = ReadCSV(sData);
		// With one or two fields, the last field is treated as a localization key.
		if (split.Length <= 2)
		{
			result = split[split.Length - 1].Localize();
		}
		else
		{
			// Fields from index 2 onward are translations in KnownLanguages order. A language
			// missing from KnownLanguages gives -1 + 2 = 1, the second field.
			int index = Localization.KnownLanguages.IndexOf(Localization.Language.ToString()) + 2;
			if (index >= split.Length)
			{
				// Falls back to the English column when the current language's column is beyond
				// the row.
				index = Localization.KnownLanguages.IndexOf(Language.English.ToString()) + 2;
			}
			result = split[index];
		}
		
		if (parameter.__isset.value_string_list && parameter.Value_string_list.Count > 0)
		{
			bool needFirst = result.Contains("{0}");
			int resultParamsCount = ParametersCount(result);
			// When the text has no "{0}", slot 0 is filled with an empty string and server values
			// start at slot 1. For example, the text "{1} {2}" with the list ["a", "b"] gets the
			// arguments ["", "a", "b"].
			int first = needFirst ? 0 : 1;
			int paramsCount = resultParamsCount + first;
			object[] paramsArray = new object[paramsCount];
			
			var serverList = parameter.Value_string_list;
			int k = 0;
			for (int i = 0; i < paramsCount; i++)
			{
				if (i == 0)
				{
					if (needFirst)
					{
						paramsArray[i] = serverList[k++];
					}
					else
					{
						paramsArray[i] = string.Empty;
					}
				}
				else 
				{
					// Server values that run out are replaced by empty strings.
					if (k < serverList.Count)
						paramsArray[i] = serverList[k++];
					else
					{
						paramsArray[i] = string.Empty;
						k++;
					}
				}
			}
			
			result = string.Format(result, paramsArray);
		}
		
		return result;
	}

	private static string[] ReadCSV(string input)
	{
		MemoryStream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(input));
		List<string> output = new List<string>();
		
		using (var reader = new CsvFileReader(stream, EmptyLineBehavior.NoColumns))
		{
			// Only the first CSV row is read.
			reader.ReadRow(output);
		}
		
		return output.ToArray();
	}

	public static int ParametersCount(string input)
	{
		int count = 0;
		// Counts distinct placeholders from {0} to {9} only, so "{0} {0} {2}" counts 2.
		for (int i = 0; i < 10; i++)
		{
			if (input.Contains("{" + i + "}"))
				count++;
		}
		return count;
	}

	public static string GetSpriteName(this Distance distance)
	{
		// The sprite name is the lower-cased enum member name.
		return distance.ToString().ToLower();
	}
	
	public static string FixOldTags(this string tagged)
	{
		// Every square bracket becomes an angle bracket, so "[b]hi[/b]" becomes "<b>hi</b>".
		return tagged.Replace('[', '<').Replace(']', '>');
	}

	private static void CheckParameters(string localizedMessage, string key, params object[] parameters)
	{
		if (!localizedMessage.Contains("{0}") && !localizedMessage.Contains("{1}"))
		{
			return;
		}

		bool checkParameters = true;
		int parameter = 0;
		
		while (checkParameters)
		{
			string res = "{" + parameter + "}";
			if (localizedMessage.Contains(res))
			{
				if (parameter < parameters.Length)
				{
					parameter++;
				}
				else
				{
					return;
				}
			}
			else if (parameter < parameters.Length)
			{
				return;
			}
			else
			{
				checkParameters = false;
			}
		}
	}
}
