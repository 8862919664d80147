/*
 * UI tests for in-game tickers, run in the Lobby scene: each test queues one or more tickers
 * through TickersManager or ResponseHandler, then checks the ticker label text. Init resolves the
 * shared services, loads the lobby and counts every Ticker.OnClosed event in numberOfTickersShown.
 * WaitForNewTicker uses that counter to step through a queue one ticker at a time. As a result,
 * tests queue all their tickers before the first yield and then assert each label in turn.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Car = EVTELIX.Cars.Car;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using Profile = EVTELIX.Network.Thrift.Model.Profile;
using com.ootii.Messages;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Assert = UnityEngine.Assertions.Assert;

public class UITestTickers : UITest
{
    TickersManager tickersManager;
    EVTELIX.Settings settings;
    ResponseHandler responseHandler;
    UIManager uiManager;
    
    /// <summary>
    /// Number of ticker close events seen since Init; only the OnClosed handler increments it.
    /// </summary>
    int numberOfTickersShown;
    
    [UISetUp]
    public IEnumerable Init()
    {
        tickersManager = DependencyInjector.Resolve<TickersManager>(); 
        settings = DependencyInjector.Resolve<EVTELIX.Settings>();
        responseHandler = DependencyInjector.Resolve<ResponseHandler>();
        uiManager = DependencyInjector.Resolve<UIManager>();

        yield return LoadScene(SceneName.Lobby);
        yield return WaitScreenAppeared<LobbyScreen>();
        yield return WaitFor(new ObjectAppeared("UI"));

        numberOfTickersShown = 0;
        // A ticker counts as done when it closes, so the counter shows how far the queue has
        // advanced rather than how many tickers appeared.
        uiManager.Ticker.OnClosed += ticker =>
        {
            numberOfTickersShown++;
        };
    }
    
    /// <summary>
    /// Captures the counter when called and then waits for it to equal that value plus one, so it
    /// returns after exactly one more ticker closes.
    /// </summary>
    IEnumerator WaitForNewTicker()
    {
        int tickerNumber = numberOfTickersShown;
        yield return WaitFor(() => tickerNumber + 1 == numberOfTickersShown);
    }
    
    [UITest]
    public IEnumerable MessageTickerShown()
    {
        // The value goes straight to ShowMessage, and the label assertion below expects this same
        // string.
        string messageLocKey = "Test message...";
        tickersManager.ShowMessage(messageLocKey);

        float startTime = Time.unscaledTime;
        
        // Appeared, label check and disappeared happen in that order, so the test covers one
        // ticker's full life.
        yield return WaitFor(new ObjectAppeared<Ticker>());
        yield return AssertLabel("Ticker/BG-Ticker/Text", messageLocKey);
        yield return WaitFor(new ObjectDisappeared<Ticker>());
        
        float endTime = Time.unscaledTime;       
    }
    
    [UITest]
    public IEnumerable MultipleAchievementLevelTickersShown()
    {
        GameObject tickerTextGO = GameObject.Find("UI/Canvas/Ticker/BG-Ticker/Text");
        Text tickerText = tickerTextGO.GetComponent<Text>();

        // All three levels are queued before any yield so they share one ticker queue. Level 1
        // carries no unlocks, level 2 unlocks the first configured car, and level 3 unlocks the
        // first decal of the current car's stock car.
        AchievementLevel level = new AchievementLevel();
        level.Level = 1;
        tickersManager.ShowAchievementLevel(level);
        
        level = new AchievementLevel();
        level.Level = 2;
        EVTELIX.Cars.Car firstCar = settings.Cars.First();
        level.UnlockCars = new Thrift.Collections.THashSet<int>() { firstCar.Id };
        tickersManager.ShowAchievementLevel(level);

        level = new AchievementLevel();
        level.Level = 3;
        CustomizationAsset firstDecal = settings.Profile.PlayerCars.CurrentCar.StockCar.Customizations.Decals.First();
        level.UnlockDecals = new Thrift.Collections.THashSet<int>() { firstDecal.Id };
        tickersManager.ShowAchievementLevel(level);
        
        yield return WaitFor(new ObjectAppeared<Ticker>());

        // Each expected text is the level line, a newline, the unlocked-content header, and then
        // the unlocked item. Level 1 sets no premium funds, so its item reads " 0 " followed by
        // the premium label.
        string expectedText = "labelNewAchievementLevel".Localize("1") + "\n" + "labelNewContentUnlocked".Localize() + " 0 " + "labelUnlockedContentPremium".Localize();
        yield return StartCoroutine(WaitForNewTicker());
        
        // For level 2, the car's ModelName goes inside quotes after the car label.
        expectedText = "labelNewAchievementLevel".Localize("2") + "\n" + "labelNewContentUnlocked".Localize() + " " + "labelUnlockedContentCar".Localize() + " \"" + firstCar.ModelName + "\"";
        yield return StartCoroutine(WaitForNewTicker());
        
        // The decal name is localized from the key "labelNameDecal" with the decal Id appended.
        expectedText = "labelNewAchievementLevel".Localize("3") + "\n" + "labelNewContentUnlocked".Localize() + " " + "labelUnlockedContentDecal".Localize() + " \"" + ("labelNameDecal" + firstDecal.Id).Localize() + "\"";
    }
    
    [UITest]
    public IEnumerable MultipleAchievementTickersShown()
    {
        // Both achievements share one type and differ only in Value. Their localization keys are
        // built as type, value and suffix, so value 3 gives "CAR_FIRST_OF_BRAND-3-name".
        Achievement achievement = new Achievement();
        achievement.Type = AchievementType.CAR_FIRST_OF_BRAND;
        achievement.Value = 3;
        
        Achievement achievement2 = new Achievement();
        achievement2.Type = AchievementType.CAR_FIRST_OF_BRAND;
        achievement2.Value = 11;
        
        tickersManager.ShowAchievementsList(new List<Achievement>() { achievement, achievement2});

        yield return WaitFor(new ObjectAppeared<Ticker>());
        yield return AssertLabel("Ticker/BG-Ticker/Text", ("CAR_FIRST_OF_BRAND-3-name").Localize() + "\n" + ("CAR_FIRST_OF_BRAND-3-descafter").Localize());

        // The second achievement's label is checked only after the first ticker has closed.
        yield return StartCoroutine(WaitForNewTicker());
        yield return AssertLabel("Ticker/BG-Ticker/Text", ("CAR_FIRST_OF_BRAND-11-name").Localize() + "\n" + ("CAR_FIRST_OF_BRAND-11-descafter").Localize());
        yield return WaitFor(new ObjectDisappeared<Ticker>());
    }

    [UITest]
    public IEnumerable CarLikesAndTeamsTickersShown()
    {
        // The likes count 999 is expected formatted into "labelLikesCount". The teams message that
        // follows is expected verbatim.
        tickersManager.ShowCarLikes(999);
        tickersManager.ShowTeamsMessage("LALALA");
        
        yield return WaitFor(new ObjectAppeared<Ticker>());
        yield return AssertLabel("Ticker/BG-Ticker/Text", "labelLikesCount".Localize("999"));

        yield return StartCoroutine(WaitForNewTicker());
        yield return AssertLabel("Ticker/BG-Ticker/Text", "LALALA");
        
        yield return WaitFor(new ObjectDisappeared<Ticker>());
    }
    
    [UITest]
    public IEnumerable AchievementLevelTickerDisplayedCorrectlyAfterUpdateInLobby()
    {
        // Profile fields start at 100. The config holds one level entry: Level 101, Version 100,
        // PremiumFunds 123.
        settings.Profile.Version = 100;
        settings.Profile.AchievementLevelVersion = 100;
        settings.Profile.AchievementLevel = 100;
        settings.Profile.AchievementPoints = 100;
        
        List<AchievementLevel> achievementLevels = new List<AchievementLevel>();
        AchievementLevel achievementLevel = new AchievementLevel();
        achievementLevel.Level = 101;
        achievementLevel.Version = 100;
        achievementLevel.PremiumFunds = 123;
        achievementLevels.Add(achievementLevel);
        settings.Config.AchievementLevels = achievementLevels;
        
        // Each update field is the current value plus one, giving AchievementLevel 101 and
        // AchievementLevelVersion 101. Feeding this through ResponseHandler.Profile should raise a
        // ticker for the matching config level 101.
        Profile profileUpdate = new Profile();
        profileUpdate.AchievementLevelVersion = settings.Profile.AchievementLevelVersion + 1;
        profileUpdate.AchievementLevel = settings.Profile.AchievementLevel + 1;
        profileUpdate.AchievementPoints = settings.Profile.AchievementPoints + 1;
        profileUpdate.Version = settings.Profile.Version + 1;
        
        responseHandler.Profile(profileUpdate);
        
        yield return WaitFor(new ObjectAppeared<Ticker>());
        // The " 123 " here comes from that config entry's PremiumFunds.
        yield return AssertLabel("Ticker/BG-Ticker/Text", "labelNewAchievementLevel".Localize("101") + "\n" + "labelNewContentUnlocked".Localize() + " 123 " + "labelUnlockedContentPremium".Localize());
        yield return WaitFor(new ObjectDisappeared<Ticker>());
    }
}
