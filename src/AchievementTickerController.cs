/*
 * Fills an achievement ticker's icon and labels from TickerData when the base class calls
 * DoInitTicker. A level-up ticker shows the new level and describes one unlocked reward. Any other
 * ticker builds localization keys from the achievement's prefix and clears the level label.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using EVTELIX;
using EVTELIX.Network.Thrift.Model;


public class AchievementTickerController : AbstractTickerController {
    [SerializeField]
    private UISprite iconSprite;
    [SerializeField]
    private UILabel messageFirstLabel;
    [SerializeField]
    private UILabel messageSecondLabel;
    [SerializeField]
    private UILabel levelLabel;


    protected override void DoInitTicker() {
        if (TickerData.Type == TickersManager.TickerDataType.AchievementLevel) {
            AchievementLevel achievementLevel = TickerData.AchievementLevel;
            messageFirstLabel.text = "labelNewAchievementLevel".Localize();
            // Format "0" prints the level as a whole number with no group separators.
            levelLabel.text = achievementLevel.Level.ToString("0");
            
            // Cars take priority over decals, and both need the __isset flag and a non-empty list.
            // Only the first unlocked car is named. Premium funds are shown only when neither list
            // qualifies.
            if (achievementLevel.__isset.unlockCars && achievementLevel.UnlockCars.Count > 0) {
                EVTELIX.Cars.Car car = settings.Cars[achievementLevel.UnlockCars.First()];
                messageSecondLabel.text = "labelNewContentUnlocked".Localize() + "\n" + 
                        "labelUnlockedContentCar".Localize() + " \"" + car.ModelName + "\"";
            }
            
            else if (achievementLevel.__isset.unlockDecals && achievementLevel.UnlockDecals.Count > 0) {
                int decalID = achievementLevel.UnlockDecals.First();
                // The decal is searched for among the current car's stock decals. If no match is
                // found, the second label is not assigned.
                List<CustomizationAsset> decals = settings.Profile.PlayerCars.CurrentCar.StockCar.Customizations.Decals;
                CustomizationAsset decal = decals.FirstOrDefault(customInfo => customInfo.Id == decalID);
                if (decal != null)
                    messageSecondLabel.text = "labelNewContentUnlocked".Localize() + "\n" + 
                    "labelUnlockedContentDecal".Localize() + " \"" + ("labelNameDecal" + decal.Id).Localize() + "\"";
            }
            else
                messageSecondLabel.text = "labelNewContentUnlocked".Localize() + " " + 
                        "labelUnlockedContentPremium".Localize() + " " + achievementLevel.PremiumFunds.ToString("0");

			iconSprite.spriteName = "0".GetAchievementTickerSprite();
        }
        
        else {
            // The achievement prefix forms keys such as prefix + "-name" and prefix +
            // "-descafter". The level label is emptied because only level tickers show a level.
            string name = TickerData.Achievement.Prefix();
            messageFirstLabel.text = (name + "-name").Localize();
            messageSecondLabel.text = (name + "-descafter").Localize();
            levelLabel.text = string.Empty;

			iconSprite.spriteName = TickerData.Achievement.GetAchievementTickerSprite();
        }
    }
}
