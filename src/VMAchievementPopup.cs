/*
 * Fills the shared ticker data for an achievement popup. For an achievement, it uses localized
 * name and description keys built from the achievement's prefix. For a level-up, it shows the
 * level number plus, by precedence, an unlocked car, an unlocked decal, or premium funds.
 */
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using Car = EVTELIX.Cars.Car;
using UnityEngine;

public class VMAchievementPopup : VMTicker
{
	protected override void DoInitTicker()
	{
		switch (this.Ticker.TickerType)
		{
		case NDataTicker.TickerType.Achievement:
		{
			string name_part = this.Ticker.Achievement.Prefix();
			this.TickerData.TickerIconName = "Achievement";
			// A prefix p gives the keys "p-name" and "p-descafter".
			this.TickerData.TickerText = (name_part + "-name").Localize();
			this.TickerData.TickerTextSecondary = (name_part + "-descafter").Localize();
			this.TickerData.TickerAchievementLevel = string.Empty;
			this.TickerData.TickerAchievementSprite = this.Ticker.Achievement.GetAchievementTickerSprite();
			return;
		}
		case NDataTicker.TickerType.AchievementLevel:
		{
			AchievementLevel achievementLevel = this.Ticker.AchievementLevel;
			this.TickerData.TickerIconName = "AchievementLevel";
			this.TickerData.TickerText = "labelNewAchievementLevel".Localize();
			// The "0" format writes whole numbers only, so level 3 shows as "3".
			this.TickerData.TickerAchievementLevel = achievementLevel.Level.ToString("0");
			if (achievementLevel.__isset.unlockCars && achievementLevel.UnlockCars.Count > 0)
			{
				// Only the first unlocked car is named, looked up by its id in Settings.Cars.
				Car car = this.Settings.Cars[achievementLevel.UnlockCars.First<int>()];
				this.TickerData.TickerTextSecondary = "labelNewContentUnlocked".Localize() + "\n" + "labelUnlockedContentCar".Localize() + " \"" + car.ModelName + "\"";
				return;
			}
			if (achievementLevel.__isset.unlockDecals && achievementLevel.UnlockDecals.Count > 0)
			{
				int decalID = achievementLevel.UnlockDecals.First<int>();
				List<CustomizationAsset> decals = Settings.Profile.PlayerCars.CurrentCar.StockCar.Customizations.Decals;
				// The decal is found by id among the current car's stock decals, and its name key
				// is "labelNameDecal" followed by the id.
				CustomizationAsset customizationAsset = decals.FirstOrDefault((CustomizationAsset customInfo) => customInfo.Id == decalID);
				if (customizationAsset != null)
				{
					this.TickerData.TickerTextSecondary = "labelNewContentUnlocked".Localize() + "\n" + "labelUnlockedContentDecal".Localize() + " \"" + ("labelNameDecal" + customizationAsset.Id).Localize() + "\"";
					return;
				}
			}
			else
			{
				// Reached only when no decals are set, so premium funds show when neither cars nor
				// decals unlock.
				this.TickerData.TickerTextSecondary = "labelNewContentUnlocked".Localize() + " " + "labelUnlockedContentPremium".Localize() + " " + achievementLevel.PremiumFunds.ToString("0");
			}
			break;
		}

		default:
			break;
		}
	}
}
