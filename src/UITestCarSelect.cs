/*
 * UI tests for the lobby's car select screen that use scripted presses and waits to check labels,
 * category sections, filters and tile actions. Each test is an iterator method marked UITest. It
 * first edits shared state in settings, such as the profile's player cars, the car catalogue and
 * the crew, and then yields load, press and wait steps. Code between two yields runs only when
 * enumeration reaches that point. A tile is found by building its scene path from a category name
 * and a car id, taking the toggle that is the placeholder's first child, and pressing it. The two
 * private helpers change that state and are called before the car select screen is opened.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using Toggle = UnityEngine.UI.Toggle;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tests use the settings, offlineModeManager and uiManager members and the Press, WaitFor,
/// AssertLabel and SetInputFieldText helpers, none of which are declared in this class.
/// </summary>
public class UITestCarSelect : UITestGenericFunctions
{
    //Placeholder-Brand-ID
    private const string PLACEHOLDER_PATH = "List/Element-Category-{0}/Element-CarTile-Placeholder-{1}";

    /// <summary>
    /// Builds a catalogue car the player does not own. The current car's stock data is cloned and
    /// its id is lowered by 666, so the id differs from the current car's. The new car is
    /// registered in settings.Cars only, not in PlayerCars.
    /// </summary>
    private EVTELIX.Cars.Car AdditionalBrandCar()
    {
        var customCar = settings.Profile.PlayerCars.CurrentCar.StockCar.car_.Clone();
        // Worked example: a stock id of 1000 becomes 334, and the clone's tile path is built from
        // that shifted id. The brand is unchanged, so tests look for the tile under the current
        // car's brand category.
        customCar.Id-=666;
        var car = new EVTELIX.Cars.Car(customCar);
        settings.Cars.AddCar(car);
        return car;
    }

    /// <summary>
    /// Assigns each player car to CurrentCar in turn, in enumeration order. After the loop the last
    /// enumerated car is current. An empty PlayerCars leaves CurrentCar unchanged.
    /// </summary>
    private void AddEveryCarToFavourite()
    {
        foreach (var car in settings.Profile.PlayerCars)
        {
            settings.Profile.PlayerCars.CurrentCar = car;
        }
    }


    [UITest]
    public IEnumerable QuickInfoUpdate()
    {
        offlineModeManager.InitCrewMemberRacer();
        // The CPR label is later checked against this rank as "^666".
        settings.Profile.PlayerCars.CurrentCar.CarRank = 666;
        // Created before the lobby loads; its brand and id are needed later to find its tile.
        var collectionMissingCar = AdditionalBrandCar();
      
        yield return LoadLobbyHome();
        yield return Press("Panel-BG/Button-CarInfo");
        yield return WaitFor(new UITest.ScreenAppeared<CarSelectScreen>());
        // Fixed pause after the screen appears and before any label is read.
        yield return new WaitForSeconds(0.2f);

        // These first checks read the current car's brand label, player car name and rank.
        yield return AssertLabel("CarName/Text-CarBrand","BMW");
        yield return AssertLabel("Input-PlayerCarName/Text-CarName","subaru_sti_2011");
        yield return AssertLabel("Text-CPR","^666");
        // Snaps the scroll view to the content's last child before tiles near the end are looked
        // up. GameObject.Find returns only active objects, so the tile searched for must be active
        // at that moment.
        var scroll = GameObject.Find("Screen-CarSelect/Panel/ScrollRect").GetComponent<ScrollRect>();
        var lastChild = scroll.content.GetChild(scroll.content.childCount - 1).GetComponent<RectTransform>();
        scroll.SnapTileMin(lastChild);
        yield return new WaitForSeconds(0.1f);
        
        {
            // FirstOrDefault gives null when no owned car has this brand, and GameObject.Find
            // gives null when the path matches no active object. Either case ends the test with a
            // NullReferenceException before the press.
            var bentley = settings.Profile.PlayerCars.FirstOrDefault(c => c.BrandName == "Bentley");
            // The category slot takes a brand or "Favourite" and the tile slot takes a car id. For
            // example, "Favourite" with id 42 gives
            // "List/Element-Category-Favourite/Element-CarTile-Placeholder-42".
            var bentleyPlaceholder = string.Format(PLACEHOLDER_PATH, bentley.BrandName, bentley.Id);
            var bentleyToggle = GameObject.Find(bentleyPlaceholder).transform.GetChild(0);
            yield return Press(bentleyToggle.gameObject);
        }
        
        // After the owned car is selected, the brand and name labels switch to that car and the
        // rank shows "^0".
        yield return AssertLabel("CarName/Text-CarBrand","Bentley");
        yield return AssertLabel("Input-PlayerCarName/Text-CarName","golf_gri");
        yield return AssertLabel("Text-CPR","^0");
        
        {
            // The clone's tile is addressed by its shifted id under its brand category.
            var missingTileName = string.Format(PLACEHOLDER_PATH, collectionMissingCar.BrandName, collectionMissingCar.Id);
            var missingTileToggle = GameObject.Find(missingTileName).transform.GetChild(0);
            yield return Press(missingTileToggle.gameObject);
        }
        
        // The clone is not in PlayerCars, so its name is checked in Text-StockCarName instead of
        // the player car name input, and its rank reads "^0".
        yield return AssertLabel("CarName/Text-CarBrand","BMW");
        yield return AssertLabel("Text-StockCarName","subaru_sti_2011");
        yield return AssertLabel("Text-CPR","^0");
    }

    [UITest]
    public IEnumerable FavouritePanel()
    {
        yield return LoadLobbyHome();
        yield return Press("Panel-BG/Button-CarInfo");
        yield return WaitFor(new UITest.ScreenAppeared<CarSelectScreen>());

        // The current car must have a tile in the Favourite category, addressed with "Favourite"
        // as the category name.
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Favourite"));
        
        var currentTile = string.Format(PLACEHOLDER_PATH, "Favourite", settings.Profile.PlayerCars.CurrentCar.Id);
        yield return WaitFor(new UITest.ObjectAppeared(currentTile));
        yield return Press(TopPanelButtonBack);
        yield return WaitFor(new UITest.ScreenAppeared<LobbyScreen>());
         
        // The current car is changed while the lobby is shown. The screen is then reopened, and
        // the test ends once it appears.
        AddEveryCarToFavourite();
        
        yield return Press("Panel-BG/Button-CarInfo");
        yield return WaitFor(new UITest.ScreenAppeared<CarSelectScreen>());
    }
    
    [UITest]
    public IEnumerable TileActions()
    {
        AddEveryCarToFavourite();

        // Both cars are picked by brand name and give null if the profile has no car of that
        // brand. One gets a blown engine, and the other is sent on RACE_ONE racer work through
        // CrewManager.
        var engineBlownCar = settings.Profile.PlayerCars.FirstOrDefault(c => c.BrandName == "Alfa Romeo");
        var racerCar = settings.Profile.PlayerCars.FirstOrDefault(c => c.BrandName == "Aston Martin");
        engineBlownCar.EngineBlown = true;
        var crewManager = DependencyInjector.Resolve<CrewManager>();
        crewManager.StartRacerRace(CrewRacerWorkType.RACE_ONE, racerCar.Id);

        yield return LoadLobbyHome();
        yield return Press("Panel-BG/Button-CarInfo");
        yield return WaitFor(new UITest.ScreenAppeared<CarSelectScreen>());
        yield return new WaitForSeconds(0.2f);

        {
            // The last child of the Favourite category is a placeholder. Its first child is the
            // tile toggle, and the toggle's "Selector" child is pressed after the toggle itself.
            var favGo = GameObject.Find("Element-Category-Favourite");
            var lastTileToggle = favGo.transform.GetChild(favGo.transform.childCount - 1).GetChild(0);
            var lastTile = lastTileToggle.GetComponent<CarSelectTile>();
            yield return Press(lastTileToggle.gameObject);
            var tileButton = lastTileToggle.Find("Selector");
            yield return Press(tileButton.gameObject);

        }

        // No wait stands between the selector press and this CarInfo press.
        yield return Press("Panel-BG/Button-CarInfo");
        yield return WaitFor(new UITest.ScreenAppeared<CarSelectScreen>());
        
        {
            var blownPlaceholder = string.Format(PLACEHOLDER_PATH, engineBlownCar.BrandName, engineBlownCar.Id);
            var blownToggle = GameObject.Find(blownPlaceholder).transform.GetChild(0);
            yield return Press(blownToggle.gameObject);
            var tileButton = blownToggle.Find("Selector");
            yield return Press(tileButton.gameObject);
        }

        // The blown-engine tile's selector is expected to open RepairChoiceScreen. Back then
        // returns to the lobby.
        yield return WaitFor(new UITest.ScreenAppeared<RepairChoiceScreen>());
        yield return Press(TopPanelButtonBack);
        yield return WaitFor(new UITest.ScreenAppeared<LobbyScreen>());
        
        yield return Press("Panel-BG/Button-CarInfo");
        yield return WaitFor(new UITest.ScreenAppeared<CarSelectScreen>());
        yield return new WaitForSeconds(0.2f);
        {
            var racerPlaceholder = string.Format(PLACEHOLDER_PATH, racerCar.BrandName, racerCar.Id);
            var racerToggle = GameObject.Find(racerPlaceholder).transform.GetChild(0);
            yield return Press(racerToggle.gameObject);
            var raceButton = racerToggle.Find("Selector");
            yield return Press(raceButton.gameObject);
        }
        // The first selector press on the racing car is expected to show RewardPopupScreen.
        // Pressing the popup object returns to the lobby.
        yield return WaitFor(new UITest.ScreenAppeared<RewardPopupScreen>());
        
        yield return Press(Object.FindObjectOfType<RewardPopupScreen>().gameObject);
        yield return WaitFor(new UITest.ScreenAppeared<LobbyScreen>());

        {
            var member = settings.Profile.Crew[CrewSpeciality.RACER];
            // The racer's work time is set to 60 seconds and the race is started again. The same
            // selector press is then expected to open CrewRacerScreen instead of the reward popup.
            member.RacerDetails.Works[CrewRacerWorkType.RACE_ONE].WorkTimeInSeconds = 60;
            crewManager.StartRacerRace(CrewRacerWorkType.RACE_ONE, racerCar.Id);

            yield return Press("Panel-BG/Button-CarInfo");
            yield return WaitFor(new UITest.ScreenAppeared<CarSelectScreen>());
            yield return new WaitForSeconds(0.2f);
            var racerPlaceholder = string.Format(PLACEHOLDER_PATH, racerCar.BrandName, racerCar.Id);
            var racerToggle = GameObject.Find(racerPlaceholder).transform.GetChild(0);
            yield return Press(racerToggle.gameObject);
            var raceButton = racerToggle.Find("Selector");
            yield return Press(raceButton.gameObject);
        }
        
        yield return WaitFor(new UITest.ScreenAppeared<CrewRacerScreen>());
        yield return Press(TopPanelButtonBack);
        yield return WaitFor(new UITest.ScreenAppeared<LobbyScreen>());
    }
    
    [UITest]
    public IEnumerable Filters()
    {
        yield return LoadLobbyHome();
        yield return Press("Panel-BG/Button-CarInfo");
        yield return WaitFor(new UITest.ScreenAppeared<CarSelectScreen>());
        yield return new WaitForSeconds(0.2f);
        // In the default grouping, Favourite has no CollectionCounter while the brand categories
        // each have one.
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Favourite"));
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-Favourite/CollectionCounter"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Alfa Romeo"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Alfa Romeo/CollectionCounter"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-BMW"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-BMW/CollectionCounter"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Audi"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Audi/CollectionCounter"));

        // The Filters button switches to a grouping where brand categories vanish and the sD and
        // sC categories appear without counters. Favourite stays.
        yield return Press("FilterLine/Filters");
        yield return new WaitForSeconds(0.2f);
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-BMW"));
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-Audi"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Favourite"));
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-Favourite/CollectionCounter"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-sD"));
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-sD/CollectionCounter"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-sC"));
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-sC/CollectionCounter"));

        // Dropdown entries are pressed by child path. In this grouping Item 1 leaves only sC, Item
        // 2 leaves only sD, both hide Favourite, and "Item 0: ALL" brings every category back.
        yield return Press("FilterLine/Dropdown");
        yield return WaitFor(new UITest.ObjectAppeared("Dropdown List"));
        yield return Press("Dropdown List/Viewport/Content/Item 1");
        yield return new WaitForSeconds(0.2f);
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-Favourite"));
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-sD"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-sC"));

        yield return Press("FilterLine/Dropdown");
        yield return WaitFor(new UITest.ObjectAppeared("Dropdown List"));
        yield return Press("Dropdown List/Viewport/Content/Item 2");
        yield return new WaitForSeconds(0.2f);
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-Favourite"));
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-sC"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-sD"));
        
        yield return Press("FilterLine/Dropdown");
        yield return WaitFor(new UITest.ObjectAppeared("Dropdown List"));
        yield return Press("Dropdown List/Viewport/Content/Item 0: ALL");
        yield return new WaitForSeconds(0.2f);
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Favourite"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-sD"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-sC"));
        
        // Pressing Filters again restores brand grouping. The dropdown item names then include the
        // brand, as in "Item 5: BMW".
        yield return Press("FilterLine/Filters");
        yield return new WaitForSeconds(0.2f);
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-sD"));
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-sC"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Favourite"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Alfa Romeo"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-BMW"));

        yield return Press("FilterLine/Dropdown");
        yield return WaitFor(new UITest.ObjectAppeared("Dropdown List"));
        // Choosing a single brand hides Favourite and every other brand category.
        yield return Press("Dropdown List/Viewport/Content/Item 5: BMW");
        yield return new WaitForSeconds(0.2f);
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-Favourite"));
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-Alfa Romeo"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-BMW"));
        
        yield return Press("FilterLine/Dropdown");
        yield return WaitFor(new UITest.ObjectAppeared("Dropdown List"));
        yield return Press("Dropdown List/Viewport/Content/Item 1: Alfa Romeo");
        yield return new WaitForSeconds(0.2f);
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-Favourite"));
        yield return WaitFor(new UITest.ObjectDisappeared("Element-Category-BMW"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Alfa Romeo"));
        
        yield return Press("FilterLine/Dropdown");
        yield return WaitFor(new UITest.ObjectAppeared("Dropdown List"));
        yield return Press("Dropdown List/Viewport/Content/Item 0: ALL");
        yield return new WaitForSeconds(0.2f);
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Favourite"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Alfa Romeo"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-BMW"));
    }
    
    [UITest]
    public IEnumerable EventFilter()
    {
        yield return LoadLobbyHome();
        yield return Press("Panel-BG/Button-CarInfo");
        // Polls GetScreen once per frame until the screen exists, because the screen instance is
        // used directly afterwards.
        while (uiManager.GetScreen<CarSelectScreen>()==null)
        {
            yield return new WaitForEndOfFrame();
        }

        // The thrift restrictions allow only the current car's stock brand id. They are passed to
        // FillRestrictions with an empty error code list and settings.
        var eventRestrictions = new EventRestrictions();
        var thriftRestrictions = new EVTELIX.Network.Thrift.Model.EventRestrictions()
        {
            CarBrands = new Thrift.Collections.THashSet<int>() {settings.Profile.PlayerCars.CurrentCar.StockCar.BrandId}
        };
        eventRestrictions.FillRestrictions(new List<RestrictionErrorCode>(), thriftRestrictions, settings);
        // After the custom filter is applied, the test waits 0.5 seconds. It then expects Allowed
        // and NotAllowed categories and no dropdown.
        uiManager.GetScreen<CarSelectScreen>().InitCustomFilter(eventRestrictions);
        yield return new WaitForSeconds(0.5f);
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Allowed"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-NotAllowed"));
        yield return WaitFor(new UITest.ObjectDisappeared("FilterLine/Dropdown"));
        var filterButton = GameObject.Find("FilterLine/Filters").GetComponent<Button>();
        
        {
            var allowedCat = GameObject.Find("Element-Category-Allowed");
            var allowedLastTile = allowedCat.transform.GetChild(allowedCat.transform.childCount - 1).GetChild(0);
            var unavailableTileStatus = allowedLastTile.Find("canvasGroup/Status-Layer/StatusUnavailable");
        }
        {
            var notAllowedCat = GameObject.Find("Element-Category-NotAllowed");
            var notAllowedLastTile = notAllowedCat.transform.GetChild(notAllowedCat.transform.childCount - 1).GetChild(0);
            var unavailableTileStatus = notAllowedLastTile.Find("canvasGroup/Status-Layer/StatusUnavailable");
        }
        
        // Back to the lobby, then the screen is reopened and awaited by the same polling loop.
        yield return Press(TopPanelButtonBack);
        yield return Press("Panel-BG/Button-CarInfo");
        while (uiManager.GetScreen<CarSelectScreen>()==null)
        {
            yield return new WaitForEndOfFrame();
        }

        // An empty EventRestrictions is applied. Allowed and NotAllowed are still expected, plus
        // the shop redirect tile.
        uiManager.GetScreen<CarSelectScreen>().InitCustomFilter(new EventRestrictions());
        yield return new WaitForSeconds(0.2f);
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Allowed"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-Category-NotAllowed"));
        yield return WaitFor(new UITest.ObjectAppeared("Element-CarTile-ShopRedirect"));
    }
    
    [UITest]
    public IEnumerable RenameCar()
    {
        // Created before the lobby loads so its brand and id can locate its tile later.
        var missingCar=AdditionalBrandCar();
        
        yield return LoadLobbyHome();
        yield return Press("Panel-BG/Button-CarInfo");
        yield return WaitFor(new UITest.ScreenAppeared<CarSelectScreen>());
        yield return new WaitForSeconds(0.2f);
        var scroll = GameObject.Find("Screen-CarSelect/Panel/ScrollRect").GetComponent<ScrollRect>();
        var lastChild = scroll.content.GetChild(scroll.content.childCount - 1).GetComponent<RectTransform>();
        // Snaps to the last category before the clone's tile is looked up.
        scroll.SnapTileMin(lastChild);
        yield return new WaitForSeconds(0.2f);
        
        {
            var missingTileName = string.Format(PLACEHOLDER_PATH, missingCar.BrandName, missingCar.Id);
            var missingTileToggle = GameObject.Find(missingTileName).transform.GetChild(0);
            yield return Press(missingTileToggle.gameObject);
        }
        // Selecting the car the player does not own shows the stock name text and hides the rename
        // input.
        yield return WaitFor(new UITest.ObjectAppeared("Text-StockCarName"));
        yield return WaitFor(new UITest.ObjectDisappeared("Input-PlayerCarName"));
        {
            // Reselecting the current car brings the rename input back and hides the stock name.
            var currentTile = string.Format(PLACEHOLDER_PATH, settings.Profile.PlayerCars.CurrentCar.BrandName, settings.Profile.PlayerCars.CurrentCar.Id);
            var currentCarToggle = GameObject.Find(currentTile).transform.GetChild(0);
            yield return Press(currentCarToggle.gameObject);
        }
        yield return WaitFor(new UITest.ObjectAppeared("Input-PlayerCarName"));
        yield return WaitFor(new UITest.ObjectDisappeared("Text-StockCarName"));
        // Text is set only after the input has reappeared for the owned current car.
        SetInputFieldText("Input-PlayerCarName","lalala");
    }
}
