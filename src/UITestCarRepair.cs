/*
 * A UI test fixture for engine repair. Setup gives the profile plenty of funds and three new
 * player cars, marks the current car's engine as blown with a repair cost of 50, then opens the
 * lobby. Each test reaches the repair choice screen from a different entry point (garage,
 * quick-select list, lobby tiles, car select, crew racer, race briefing) and confirms the repair
 * through the shared CheckRepairSuccessfulRepair helper. It then checks that the broken-car
 * indicators are hidden. That helper builds its expected button label from the repairCost field,
 * so any test that breaks a different car must reassign repairCost before the helper runs.
 */
using System.Collections;
using EVTELIX;
using UnityEngine;

public class UITestCarRepair : UITestWithRaces
{
    /// <summary>
    /// Resolved in Init; the tests then change its profile directly to set which car is broken.
    /// </summary>
    private Settings settings;
    private PlayerCars.PlayerCar firstCar;
    private PlayerCars.PlayerCar secondCar;
    private PlayerCars.PlayerCar thirdCar;
    /// <summary>
    /// Holds the same value written to the broken car's repair cost, so the confirm button's label
    /// can be checked against it.
    /// </summary>
    private int repairCost;
    /// <summary>
    /// Expected funds after paying for the repair, for example 1000000 - 50 = 999950.
    /// </summary>
    private int newFunds;

    [UISetUp]
    public IEnumerable Init()
    {
        settings = DependencyInjector.Resolve<Settings>();

        settings.Profile.Funds = 1000000;
        settings.Profile.PremiumFunds = 100;
        // Replaces the profile's car collection with a fresh one built from the car catalogue, so
        // only the three cars added below are in it.
        settings.Profile.PlayerCars = new PlayerCars(settings.Cars);

        firstCar = offlineModeManager.CreatePlayerCar(null);
        settings.Profile.PlayerCars.Add(firstCar);

        secondCar = offlineModeManager.CreatePlayerCar(null);
        settings.Profile.PlayerCars.Add(secondCar);

        thirdCar = offlineModeManager.CreatePlayerCar(null);
        settings.Profile.PlayerCars.Add(thirdCar);

        // CurrentCar decides which car starts broken; the tests that break a different car clear
        // this flag first.
        settings.Profile.PlayerCars.CurrentCar.EngineBlown = true;
        // The chained assignment writes the cost into the car's data and keeps the same 50 in
        // repairCost for the later label check.
        repairCost = settings.Profile.PlayerCars.CurrentCar.ThriftPlayerCar.EngineBlownRepairCost = 50;
        newFunds = settings.Profile.Funds - repairCost;

        // The lobby is loaded only after the profile is fully set up, so the first screens read
        // the broken state.
        yield return LoadScene(SceneName.Lobby);
        yield return WaitScreenAppeared<LobbyScreen>();
    }

    [UITest]
    public IEnumerable RepairFromGarage()
    {
        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-MyCars");
        yield return WaitScreenAppeared<VMGarageMain>();

        yield return Press("Button-CarInfo");
        yield return WaitScreenAppeared<VMCarsList>();

        yield return
            StartCoroutine(
                CheckBrokenCarIcon("Element-CarTile-QuickSelect-22/canvasGroup/Status-Layer/StatusBrokenCar", true));
        yield return PressBack();

        yield return WaitScreenAppeared<VMGarageMain>();
        yield return StartCoroutine(CheckBrokenCarElementsInGarage());
        // The garage's repair button opens the repair choice screen; the helper waits for that
        // screen itself.
        yield return Press("Btn-Repair");
        yield return StartCoroutine(CheckRepairSuccessfulRepair());
        
        yield return Press("Button-CarInfo");
        yield return WaitScreenAppeared<VMCarsList>();

        yield return
            StartCoroutine(
                CheckBrokenCarIcon("Element-CarTile-QuickSelect-22/canvasGroup/Status-Layer/StatusBrokenCar", false));
        yield return PressBack();
        yield return WaitScreenAppeared<VMGarageMain>();
        yield return StartCoroutine(CheckNonBrokenCarElementsInGarage());
    }

    [UITest]
    public IEnumerable RepairFromQuickSelectInGarage()
    {
        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-MyCars");
        yield return WaitScreenAppeared<VMGarageMain>();
        yield return StartCoroutine(CheckBrokenCarElementsInGarage());

        yield return Press("Button-CarInfo");
        yield return WaitScreenAppeared<VMCarsList>();

        yield return
            StartCoroutine(
                CheckBrokenCarIcon("Element-CarTile-QuickSelect-22/canvasGroup/Status-Layer/StatusBrokenCar", true));
        // Pressing the tile opens a selector whose button carries the engine-repair label instead
        // of a normal select. Pressing that selector opens the repair screen.
        yield return Press("Element-CarTile-QuickSelect-23");
        yield return WaitFor(new ObjectAppeared("Element-CarTile-QuickSelect-23/Selector"));
        yield return AssertLabel("Element-CarTile-QuickSelect-23/Selector/Button/Text", "labelEngineRepair".Localize());
        yield return Press("Element-CarTile-QuickSelect-23/Selector");
        yield return WaitScreenAppeared<RepairChoiceScreen>();

        yield return StartCoroutine(CheckRepairSuccessfulRepair());

        // After backing out, the garage's button set is checked directly, with no wait for the
        // garage screen first.
        yield return PressBack();
        yield return StartCoroutine(CheckNonBrokenCarElementsInGarage());
    }

    [UITest]
    public IEnumerable RepairFromQuickSelectInLobby()
    {
        yield return Press("NavigationButtons/Button-2");

        // Both lobby tiles carry their own broken-car badge, which the repair from the car list
        // should clear.
        yield return StartCoroutine(CheckBrokenCarIcon("Tile-Upgrades/BrokenCar", true));
        yield return StartCoroutine(CheckBrokenCarIcon("Tile-Customization/BrokenCar", true));

        yield return Press("Button-CarInfo");
        yield return WaitScreenAppeared<VMCarsList>();

        yield return
            StartCoroutine(
                CheckBrokenCarIcon("Element-CarTile-QuickSelect-22/canvasGroup/Status-Layer/StatusBrokenCar", true));
        yield return Press("Element-CarTile-QuickSelect-23");
        yield return WaitFor(new ObjectAppeared("Element-CarTile-QuickSelect-23/Selector"));
        yield return AssertLabel("Element-CarTile-QuickSelect-23/Selector/Button/Text", "labelEngineRepair".Localize());
        yield return Press("Element-CarTile-QuickSelect-23/Selector");
        yield return WaitScreenAppeared<RepairChoiceScreen>();

        yield return StartCoroutine(CheckRepairSuccessfulRepair());
        yield return StartCoroutine(CheckBrokenCarIcon("Tile-Upgrades/BrokenCar", false));
        yield return StartCoroutine(CheckBrokenCarIcon("Tile-Customization/BrokenCar", false));

        yield return PressBack();
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-5");
        // A fixed one-second pause before pressing the event tile, which has no appearance wait
        // here.
        yield return new WaitForSeconds(1);
        yield return Press("EventTile-SPECIAL_RACE_SET");
        yield return Press("Button-Race");
        // A repaired car lets the race start, shown by a race scene loading and a race event
        // object appearing.
        yield return WaitFor(new SceneLoadedStartsWith("Race"));
        yield return WaitFor(new ObjectAppeared<GameEventRace>());
    }

    [UITest]
    public IEnumerable EngineStartIsLockedForBrokenCar()
    {
        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-MyCars");
        yield return WaitScreenAppeared<VMGarageMain>();
        // The engine start and share buttons stay hidden while the engine is blown and come back
        // after the repair.
        yield return WaitFor(new ObjectDisappeared("EngineSoundTest/Button-Start"));
        yield return WaitFor(new ObjectDisappeared("EngineSoundTest/Button-Share"));
        yield return Press("Btn-Repair");
        yield return StartCoroutine(CheckRepairSuccessfulRepair());
        yield return WaitFor(new ObjectAppeared("EngineSoundTest/Button-Start"));
    }

    [UITest]
    public IEnumerable RepairFromCarSelect()
    {
        // The current car is fixed and the second car broken instead, before any screen opens, so
        // the UI first reads this state.
        settings.Profile.PlayerCars.CurrentCar.EngineBlown = false;
        // The cost is set on the car found by id while the blown flag is set on the secondCar
        // object. repairCost is reassigned so the helper expects this car's price.
        repairCost = settings.Profile.PlayerCars.GetCarById(secondCar.Id).ThriftPlayerCar.EngineBlownRepairCost = 50;
        secondCar.EngineBlown = true;
        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-MyCars");
        yield return WaitScreenAppeared<VMGarageMain>();
        yield return Press("Button-CarInfo");
        yield return WaitScreenAppeared<VMCarsList>();

        // Tile 20 should show no broken status and tile 21 should, matching one fixed and one
        // broken car.
        yield return
            StartCoroutine(
                CheckBrokenCarIcon("Element-CarTile-QuickSelect-20/canvasGroup/Status-Layer/StatusBrokenCar", false));
        yield return
            StartCoroutine(
                CheckBrokenCarIcon("Element-CarTile-QuickSelect-21/canvasGroup/Status-Layer/StatusBrokenCar", true));

        yield return Press("Element-CarTile-QuickSelect-21");
        // A fixed wait for the selector, where the other quick-select tests wait for the selector
        // to appear.
        yield return new WaitForSeconds(1);
        yield return Press("Element-CarTile-QuickSelect-21/Selector");
        yield return WaitScreenAppeared<RepairChoiceScreen>();

        yield return StartCoroutine(CheckRepairSuccessfulRepair());
        yield return PressBack();
        yield return WaitScreenAppeared<VMGarageMain>();
        yield return Press("Button-CarInfo");
        yield return WaitScreenAppeared<VMCarsList>();

        // After the repair neither tile should show the broken status.
        yield return
            StartCoroutine(
                CheckBrokenCarIcon("Element-CarTile-QuickSelect-20/canvasGroup/Status-Layer/StatusBrokenCar", false));
        yield return
            StartCoroutine(
                CheckBrokenCarIcon("Element-CarTile-QuickSelect-21/canvasGroup/Status-Layer/StatusBrokenCar", false));
    }

    [UITest]
    public IEnumerable RepairFromUpgradeTile()
    {
        yield return Press("NavigationButtons/Button-2");

        yield return StartCoroutine(CheckBrokenCarIcon("Tile-Upgrades/BrokenCar", true));

        yield return Press("Tile-Upgrades");
        yield return StartCoroutine(CheckRepairSuccessfulRepair());

        yield return StartCoroutine(CheckBrokenCarIcon("Tile-Upgrades/BrokenCar", false));
    }

    [UITest]
    public IEnumerable RepairFromCustomizationTile()
    {
        yield return Press("NavigationButtons/Button-2");

        yield return StartCoroutine(CheckBrokenCarIcon("Tile-Customization/BrokenCar", true));

        yield return Press("Tile-Customization");
        yield return StartCoroutine(CheckRepairSuccessfulRepair());

        yield return StartCoroutine(CheckBrokenCarIcon("Tile-Customization/BrokenCar", false));
    }

    [UITest]
    public IEnumerable RepairCarFromRacer()
    {
        // As in RepairFromCarSelect, the broken car is moved to thirdCar and repairCost updated to
        // match before navigating.
        repairCost = settings.Profile.PlayerCars.GetCarById(thirdCar.Id).ThriftPlayerCar.EngineBlownRepairCost = 50;
        settings.Profile.PlayerCars.CurrentCar.EngineBlown = false;
        thirdCar.EngineBlown = true;
        offlineModeManager.InitCrewMemberRacer();

        yield return Press("NavigationButtons/Button-3");
        yield return Press("Panel-CREW/Racer");
        yield return WaitScreenAppeared<CrewRacerScreen>();

        yield return Press("Button_ChangeCar");
        yield return
            StartCoroutine(
                CheckBrokenCarIcon("PlayerCars/SupportObject/Content/Element-CarTile-Racer-2/Icons-Layer/BrokenCar",
                    true));

        // Pressing a broken car's tile in the racer's list goes straight to the repair choice
        // screen.
        yield return Press("Element-CarTile-Racer-2");
        yield return StartCoroutine(CheckRepairSuccessfulRepair());
        yield return WaitFor(new ObjectAppeared("Screen-CrewRacer/LowMenu/AdditionalBtns/Button_START"));
        // Once the repair is done, the racer screen offers START with the take-car hint, and
        // starting leads to a reward popup.
        yield return AssertLabel("Text-RacerHoldTheCar", "labelCrewRacerTakeCar".Localize());
        yield return Press("Button_START");
        yield return WaitScreenAppeared<RewardPopupScreen>();
        yield return Press("Screen-RewardPopup");
        yield return WaitScreenAppeared<CrewRacerScreen>();
    }

    /// <summary>
    /// The current car is still broken from Init. Tile 0 opens the repair screen, and backing out
    /// without repairing is checked here.
    /// </summary>
    [UITest]
    public IEnumerable CancelRepairCarFromRacer()
    {
        offlineModeManager.InitCrewMemberRacer();

        yield return Press("NavigationButtons/Button-3");
        yield return Press("Panel-CREW/Racer");
        yield return WaitScreenAppeared<CrewRacerScreen>();

        yield return Press("Button_ChangeCar");
        yield return Press("Element-CarTile-Racer-0");
        yield return WaitScreenAppeared<RepairChoiceScreen>();

        yield return Press("TopPanel/Button-Back");
        yield return WaitScreenDisappeared<RepairChoiceScreen>();
        yield return WaitFor(new ObjectAppeared("Screen-CrewRacer/LowMenu"));
        // With the repair cancelled, Finish and START stay hidden, the change-car button remains,
        // and a wrong-car hint is shown.
        yield return WaitFor(new ObjectDisappeared("Screen-CrewRacer/LowMenu/AdditionalBtns/Button_Finish"));
        yield return WaitFor(new ObjectAppeared("Screen-CrewRacer/LowMenu/Button_ChangeCar"));

        yield return WaitFor(new ObjectDisappeared("Screen-CrewRacer/LowMenu/AdditionalBtns/Button_START"));
        yield return WaitFor(new ObjectAppeared("Text-WrongCar"));
        yield return AssertLabel("Text-WrongCar", "labelCrewRacerOneCarHintBr".Localize());
    }

    /// <summary>
    /// The first Race press is diverted to the repair screen because the car is broken; only the
    /// second press starts the race.
    /// </summary>
    [UITest]
    public IEnumerable RepairCarFromBriefing()
    {
        yield return Press("NavigationButtons/Button-5");
        yield return new WaitForSeconds(1);

        yield return Press("EventTile-SPECIAL_RACE_SET");
        yield return Press("Button-Race");
        yield return StartCoroutine(CheckRepairSuccessfulRepair());

        yield return Press("Button-Race");
        yield return WaitFor(new SceneLoadedStartsWith("Race"));
        yield return WaitFor(new ObjectAppeared<GameEventRace>());
    }

    /// <summary>
    /// Shared repair check. It waits for the repair screen and its broken-car art and text, checks
    /// the price label, confirms, and expects a repair ticker.
    /// </summary>
    private IEnumerator CheckRepairSuccessfulRepair()
    {
        yield return WaitScreenAppeared<RepairChoiceScreen>();
        yield return WaitFor(new ObjectAppeared("Screen-RepairChoice/Character"));
        yield return WaitFor(new ObjectAppeared("Screen-RepairChoice/InfoBody/Image-brokencar"));
        yield return AssertLabel("Screen-RepairChoice/InfoBody/Text", "CAR_ENGINE_BLOWN".Localize());
        // The expected label is the localized confirm text, " ~", then repairCost; with a cost of
        // 50 it ends in " ~50".
        yield return
            AssertLabel("Screen-RepairChoice/LowMenu/Button/Text",
                "engineRepairConfirmYes".Localize() + " ~" + repairCost);

        // "Button" is the confirm button under LowMenu, whose label was just checked.
        yield return Press("Button");
        yield return WaitScreenDisappeared<RepairChoiceScreen>();

        // The ticker appears only after the repair screen has closed.
        yield return WaitFor(new ObjectAppeared<Ticker>());
        yield return AssertLabel("Ticker/BG-Ticker/Text", "labelRepairTicker".Localize());
    }

    /// <summary>
    /// Turns the expected visibility into the matching wait, so callers pass true for shown and
    /// false for hidden.
    /// </summary>
    private IEnumerator CheckBrokenCarIcon(string name, bool isActive)
    {
        if (isActive)
            yield return WaitFor(new ObjectAppeared(name));
        else
            yield return WaitFor(new ObjectDisappeared(name));
    }

    /// <summary>
    /// Garage buttons for a broken car: upgrade and customize are hidden and repair is shown.
    /// </summary>
    private IEnumerator CheckBrokenCarElementsInGarage()
    {
        yield return WaitFor(new ObjectDisappeared("Btn-Customize"));
        yield return WaitFor(new ObjectDisappeared("Btn-Upgrade"));
        yield return WaitFor(new ObjectAppeared("Btn-Repair"));
    }
    /// <summary>
    /// The reverse set after a repair: repair is hidden and upgrade and customize are shown again.
    /// </summary>
    private IEnumerator CheckNonBrokenCarElementsInGarage()
    {
        yield return WaitFor(new ObjectDisappeared("Btn-Repair"));
        yield return WaitFor(new ObjectAppeared("Btn-Upgrade"));
        yield return WaitFor(new ObjectAppeared("Btn-Customize"));
    }
}
