/*
 * UI tests for tuning-atelier cars. Setup adds four atelier-branded stock cars and one plain stock
 * car to the offline settings, gives the profile a player car for each, and makes the ABT car
 * current. Each test drives the Lobby, Garage, Car Shop, Market or Mechanic screens through
 * coroutine helpers. These helpers press hierarchy paths and then wait on logo texture or sprite
 * names, label text, lock icons and ribbons. One brand string per atelier serves as texture name,
 * sprite-name prefix, localization-key suffix and seller-label text. Tests that change CurrentCar,
 * funds or inventory do so before loading the Lobby, so the screens are built from the changed
 * profile.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using System;

/// <summary>
/// Test fixture whose [UISetUp] method fills the fields below; individual tests then read them or
/// change the profile through them.
/// </summary>
public class UITestTuningAtelier: UITest
{
    private Settings settings;

    /// <summary>
    /// The first four hold the atelier cars created in Init. playerCar holds the car created
    /// without an atelier argument.
    /// </summary>
    private PlayerCars.PlayerCar abt_PlayerCar;
    private PlayerCars.PlayerCar lb_PlayerCar;
    private PlayerCars.PlayerCar wcc_PlayerCar;
    private PlayerCars.PlayerCar foose_PlayerCar;
    private PlayerCars.PlayerCar playerCar;

    private OfflineMarketManager marketManager;
    private OfflineModeManager offleneModeManager;
    private ShopFilter shopFilter;

    /// <summary>
    /// Brand strings are matched directly against asset and label data. For example, "ABT" must
    /// equal a RawImage texture name, "ABT(Clone)" a sprite name, and "labelDesignedBy" + "ABT" a
    /// localization key (the same as LABEL_DESIGN_ABT).
    /// </summary>
    private const string ABT = "ABT";
    private const string LB = "LB";
    private const string WCC = "WCC";
    private const string FOOSE = "FOOSE";

    /// <summary>
    /// Localization keys, resolved with Localize() at assert time, so the expected text follows the
    /// active language.
    /// </summary>
    private const string LABEL_DESIGN_ABT = "labelDesignedByABT";
    private const string LABEL_DESIGN_LB = "labelDesignedByLB";
    private const string LABEL_DESIGN_WCC = "labelDesignedByWCC";
    private const string LABEL_DESIGN_FOOSE = "labelDesignedByFOOSE";

    /// <summary>
    /// Hierarchy paths used with GameObject.Find and Press. A slash-separated path is matched
    /// against the scene hierarchy, and only active objects are found.
    /// </summary>
    private const string PATH_BP_MANUFACT_LOGO = "Info/Blueprint/Element-NGUI-Item-Big-Blueprint/Manufacturer";
    private const string PATH_BP_SELLER_LOGO = "Info/Blueprint/Element-NGUI-Item-Big-Blueprint/Manufacturer";
    private const string LABEL_CAR_PREVIEW = "View-CarPreview/StylingBrand/Label";
    private const string LABEL_CAR_SHOP = "Screen-CarShop/SelectedCarInfo/InfoBlock/Messages/CustomStyleAndTunning/Style Layout/Styling Car Message";
    private const string LOGO_GARAGE = "Screen-Garage/Content/CustomAndBrand/TABrandObject/Image-StyleBrand";
    private const string LOGO_SHOP = "Screen-CarShop/SelectedCarInfo/InfoBlock/Messages/CustomStyleAndTunning/Styling logo";
    private const string LOGO_CUSTOMIZE_TILE = "Tile-Customization/Lock_Extended/Locker_icon";
    /// <summary>
    /// Prefix only: the caller appends the tile index, for example BTN_CAR_IN_SHOP + "2" gives
    /// "BottomGroup/Elements/Element-CarTile-Shop-2".
    /// </summary>
    private const string BTN_CAR_IN_SHOP = "BottomGroup/Elements/Element-CarTile-Shop-";
    private const string BTN_SHOP_FILTER = "TopPanel/MainPanel/Panel-BG/Button-Custom";

    [UISetUp]
	public void Init()
	{
        // The resolved Settings must actually be an OfflineSettings instance, or the cast throws.
        // PlayerCars is then replaced by a fresh collection built over settings.Cars, so each test
        // starts from the same five player cars.
        settings = (OfflineSettings)DependencyInjector.Resolve<Settings>();
        settings.Profile.PlayerCars = new PlayerCars(settings.Cars);

        shopFilter = DependencyInjector.Resolve<ShopFilter>();
        marketManager = DependencyInjector.Resolve<MarketManager>() as OfflineMarketManager;
        offleneModeManager = DependencyInjector.Resolve<OfflineModeManager>();
        // The atelier cars pass an atelier value and false as the last argument. The stock car
        // below uses the two-argument overload and so gets no atelier.
        Car cABT = offlineModeManager.CreateStockCar(null, "0_Test ABT Car", null, TuningAtelier.ABT, false);
        Car cLB = offlineModeManager.CreateStockCar(null, "1_Test LB Car", null, TuningAtelier.LB, false);
        Car cWCC = offlineModeManager.CreateStockCar(null, "3_Test WCC Car", null, TuningAtelier.WCC, false);
        Car cFOOSE = offlineModeManager.CreateStockCar(null, "4_Test FOOSE Car", null, TuningAtelier.FOOSE, false);
        Car cStock = offlineModeManager.CreateStockCar(null, "2_Test Stock Car");

        // The stock cars are registered in the car catalog before their player cars are created
        // and before the shop and garage screens read the catalog.
        settings.Cars.AddCar(cABT);
        settings.Cars.AddCar(cLB);
        settings.Cars.AddCar(cWCC);
        settings.Cars.AddCar(cFOOSE);
        settings.Cars.AddCar(cStock);

        // Each PlayerCar wraps one catalog car. They are kept in fields so tests can switch
        // CurrentCar or set flags such as EngineBlown on them.
        abt_PlayerCar = offlineModeManager.CreatePlayerCar(cABT);
        lb_PlayerCar = offlineModeManager.CreatePlayerCar(cLB);
        wcc_PlayerCar = offlineModeManager.CreatePlayerCar(cWCC);
        foose_PlayerCar = offlineModeManager.CreatePlayerCar(cFOOSE);
        playerCar = offlineModeManager.CreatePlayerCar(cStock);

        settings.Profile.PlayerCars.Add(abt_PlayerCar);
        settings.Profile.PlayerCars.Add(lb_PlayerCar);
        settings.Profile.PlayerCars.Add(wcc_PlayerCar);
        settings.Profile.PlayerCars.Add(foose_PlayerCar);
        settings.Profile.PlayerCars.Add(playerCar);
        // ABT is the default current car. Tests that need another car assign CurrentCar before any
        // scene is loaded.
        settings.Profile.PlayerCars.CurrentCar = abt_PlayerCar;
    }

    /// <summary>
    /// Each navigation helper reloads the Lobby first, so it can be started from any screen. Here
    /// the path goes Lobby, navigation button 2, My Cars tile, then waits for both the Garage scene
    /// load and its screen.
    /// </summary>
    private IEnumerator OpenGarage()
    {
        yield return LoadScene(SceneName.Lobby);
        yield return WaitScreenAppeared<LobbyScreen>();
        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-MyCars");
        yield return WaitFor(new SceneLoaded(SceneName.Garage));
        yield return WaitScreenAppeared<GarageScreen>();
    }

    /// <summary>
    /// Same Lobby entry as OpenGarage, but through the Cars Dealer tile. It waits only for the
    /// CarShopScreen, not a scene load.
    /// </summary>
    private IEnumerator OpenShop()
    {
        yield return LoadScene(SceneName.Lobby);
        yield return WaitScreenAppeared<LobbyScreen>();
        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-CarsDealer");
        yield return WaitScreenAppeared<CarShopScreen>();
    }

    /// <summary>
    /// Opens the market via the Market tile and waits for the VMInventory screen.
    /// </summary>
    private IEnumerator OpenMarket()
    {
        yield return LoadScene(SceneName.Lobby);
        yield return WaitScreenAppeared<LobbyScreen>();
        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-Market");
        yield return WaitScreenAppeared<VMInventory>();
    }

    /// <summary>
    /// The object must appear before GameObject.Find, which returns null for inactive or absent
    /// objects. The texture name check is then polled, because the texture can be swapped in after
    /// the object shows.
    /// </summary>
    private IEnumerator CheckLogoImage(string path, string name)
    {
        yield return WaitFor(new ObjectAppeared(path));
        GameObject logo = GameObject.Find(path);
        yield return WaitFor(() => logo.GetComponent<RawImage>().texture.name == name);
    }

    /// <summary>
    /// Like CheckLogoImage but for a UI Image sprite. The expected name gets "(Clone)" appended,
    /// the suffix Unity adds to instantiated objects; for example, "LB" is matched as "LB(Clone)".
    /// </summary>
    private IEnumerator CheckLogoSprite(string path, string name)
    {
        yield return WaitFor(new ObjectAppeared(path));
        GameObject logo = GameObject.Find(path);
        yield return WaitFor(() => logo.GetComponent<Image>().sprite.name == name + "(Clone)");
    }

    /// <summary>
    /// isActive true waits for the garage Customize button to appear; false waits for it to
    /// disappear.
    /// </summary>
    private IEnumerator CheckCustomizeBtnInGarage(bool isActive)
    {
        if (isActive)
        {
            yield return WaitFor(new ObjectAppeared("Screen-Garage/Content/CustomAndBrand/Btn-Customize"));  
        }
        else
        {
            yield return WaitFor(new ObjectDisappeared("Screen-Garage/Content/CustomAndBrand/Btn-Customize"));         
        }
    }

    /// <summary>
    /// Walks every child of root in order. The child named logoName + "-logo" (for example
    /// "toyo-logo") must become visible and each other child must become hidden. The waits run one
    /// after another, so the method finishes only when all children match. Root is looked up
    /// without waiting, so the path must already be active when this is called.
    /// </summary>
    private IEnumerator CheckManufacturerLogo(string path, string logoName)
    {
        Transform root = GameObject.Find(path).GetComponent<Transform>();

        for (int i = 0; i < root.childCount; i++)
        {
            Transform child = root.GetChild(i);
            // child is declared inside the loop, so each lambda captures its own child rather than
            // the last one.
            Func<bool> isShown = () => UIRectVisibilityHelper.GetVisibility(child.GetComponent<UIRect>());

            if (child.name.Equals(logoName + "-logo"))
            {
                yield return WaitFor(() => isShown() == true);
            }
            else
            {
                yield return WaitFor(() => isShown() == false);
            }
        }
    }

    /// <summary>
    /// Waits until the Lobby customization tile's IsExtendLocked matches the expectation, then
    /// presses it. A locked tile must show the ticker with the localized tuning warning; an
    /// unlocked one must open the customization main screen.
    /// </summary>
    private IEnumerator CheckCustomizeBtnInLobby(bool shouldBeLocked = true)
    {
        yield return WaitFor(new ObjectAppeared("Tile-Customization"));
        LobbyTile customizeBtn = GameObject.Find("Tile-Customization").GetComponent<LobbyTile>();
        yield return WaitFor(() => customizeBtn.IsExtendLocked == shouldBeLocked);
        yield return Press("Tile-Customization");
        if (shouldBeLocked)
        {
            yield return WaitFor(new ObjectAppeared<Ticker>());
            yield return AssertLabel("Ticker/BG-Ticker/Text", "labelTuningWarning".Localize());
        }
        else
        {
            yield return WaitScreenAppeared<VMCustomizationMain>();
        }
    }

    /// <summary>
    /// Assigns carsListElement to the crew racer and starts the job. It then dismisses the reward
    /// popup, returns to the Lobby and presses navigation button 2, leaving the customization tile
    /// on screen for the caller's checks.
    /// </summary>
    private IEnumerator StartRacerWork(string carsListElement)
    {
        yield return LoadScene(SceneName.Lobby);
        yield return WaitScreenAppeared<LobbyScreen>();
        yield return Press("CrewAndInfo/Panel-CREW/Racer");
        yield return Press("Button_ChangeCar");
        yield return Press(carsListElement);
        yield return Press("Button_START");
        yield return WaitScreenAppeared<RewardPopupScreen>();
        yield return Press("Screen-RewardPopup");
        yield return Press("TopPanel/Button-Back");
        yield return WaitScreenAppeared<LobbyScreen>();
        yield return Press("NavigationButtons/Button-2");
    }

    /// <summary>
    /// Selects the car in quick-select by tile id, waits one second, then presses the tile's
    /// Selector to confirm. The lock state is read after selection, so it reflects the newly chosen
    /// car's atelier.
    /// </summary>
    private IEnumerator CheckAtelierCarInGarage(string carTileId, string logo)
    {
        yield return StartCoroutine(OpenGarage());
        yield return Press("Button-CarInfo");
        yield return WaitScreenAppeared<CarSelectScreen>();
        yield return Press("Element-CarTile-QuickSelect-" + carTileId);
        yield return new WaitForSeconds(1.0f);
        yield return Press("Element-CarTile-QuickSelect-" + carTileId + "/Selector");
        yield return WaitScreenAppeared<GarageScreen>();

        // HasCustomizationLock on the selected stock car's TuningAtelier decides what each later
        // check expects.
        bool customizationLocked = TuningAtelierExtensions.HasCustomizationLock(settings.Profile.PlayerCars.CurrentCar.StockCar.TuningAtelier); 

        // The garage brand logo is only expected when customization is locked.
        if (customizationLocked) 
        {
            yield return StartCoroutine(CheckLogoImage(LOGO_GARAGE, logo));
        }
        // The Customize button must be present exactly when customization is not locked.
        yield return StartCoroutine(CheckCustomizeBtnInGarage(!customizationLocked));
        yield return Press("TopPanel/Button-Back");
        yield return Press("NavigationButtons/Button-2");
        // Back in the Lobby, the customization tile's lock icon must show the same brand logo as
        // the garage.
        if (customizationLocked)
        {
            yield return StartCoroutine(CheckLogoImage(LOGO_CUSTOMIZE_TILE, logo));
        }
        yield return StartCoroutine(CheckCustomizeBtnInLobby(customizationLocked));
    }

    /// <summary>
    /// Opens the shop filter and waits two seconds before looking up the brand element, because
    /// Find needs the list to be built and active. It then checks the filter entry's texture,
    /// applies the filter and checks the selected car's logo, its "labelDesignedBy" + logo label,
    /// and the atelier ribbon on the first result tile.
    /// </summary>
    private IEnumerator ChechAtelierCarInShop(string filterBrandElement, string logo)
    {
        yield return StartCoroutine(OpenShop());        
        yield return Press(BTN_SHOP_FILTER);
        yield return WaitScreenAppeared<VMFilterScreen>();
        yield return new WaitForSeconds(2.0f);

        // The Find result is not null-checked; if the list element is not active yet, the polled
        // condition below throws on access.
        GameObject filterBrand = GameObject.Find("Filters/List/" + filterBrandElement + "/Texture-Brand");        
        yield return WaitFor(() => filterBrand.GetComponent<UITexture>().mainTexture.name == logo);        
        yield return Press("Filters/List/" + filterBrandElement);

        yield return StartCoroutine(CheckLogoSprite(LOGO_SHOP, logo));
        yield return WaitFor(new ObjectAppeared(LABEL_CAR_SHOP));
        yield return AssertLabel(LABEL_CAR_SHOP, ("labelDesignedBy" + logo).Localize());
            
        // Tile 0 is the first car in the filtered list, so it is the one expected to carry the
        // atelier ribbon.
        yield return WaitFor(new ObjectAppeared("BottomGroup/Elements/Element-CarTile-Shop-0/Icons-Layer/Rib-TuningAtelier"));
        yield return AssertLabel("BottomGroup/Elements/Element-CarTile-Shop-0/Icons-Layer/Rib-TuningAtelier/Text-TuningAtelier", "labelTuningAtelier".Localize());
    }

    [UITest]
    public IEnumerable CheckABTCarInGarage()
    {
        // The tile id strings are passed through unchanged; each pairs one garage quick-select
        // tile with a brand.
        yield return StartCoroutine(CheckAtelierCarInGarage("22", ABT));
    }

    [UITest]
    public IEnumerable CheckLBCarInGarage()
    {
        yield return StartCoroutine(CheckAtelierCarInGarage("21", LB));
    }

    [UITest]
    public IEnumerable CheckWCCCarInGarage()
    {
        yield return StartCoroutine(CheckAtelierCarInGarage("19", WCC));
    }

    [UITest]
    public IEnumerable CheckFOOSECarInGarage()
    {
        yield return StartCoroutine(CheckAtelierCarInGarage("18", FOOSE));
    }

    [UITest]
    public IEnumerable ABTCarInShop()
    {
        // Each filter list element is paired with the brand whose texture it must show and whose
        // car it selects.
        yield return StartCoroutine(ChechAtelierCarInShop("Element-0006", ABT));
    }

    [UITest]
    public IEnumerable LBCarInShop()
    {
        yield return StartCoroutine(ChechAtelierCarInShop("Element-0007", LB));
    }

    [UITest]
    public IEnumerable WWCCarInShop()
    {
        yield return StartCoroutine(ChechAtelierCarInShop("Element-0008", WCC));
    }

    [UITest]
    public IEnumerable FOOSECarInShop()
    {
        yield return StartCoroutine(ChechAtelierCarInShop("Element-0009", FOOSE));
    }

    /// <summary>
    /// Selecting quick-select tile 20 must clear the garage brand logo and bring back the Customize
    /// button. It must also remove the Lobby tile's extended lock, so pressing the tile loads the
    /// Customization scene.
    /// </summary>
    [UITest]
    public IEnumerable ChangeCarFromAtelierToStock()
    {
        yield return StartCoroutine(OpenGarage());
        yield return Press("Button-CarInfo");
        yield return WaitScreenAppeared<CarSelectScreen>();
        yield return Press("Element-CarTile-QuickSelect-20");
        yield return new WaitForSeconds(1.0f);
        yield return Press("Element-CarTile-QuickSelect-20/Selector");
        yield return WaitScreenAppeared<GarageScreen>();
        yield return WaitFor(new ObjectDisappeared(LOGO_GARAGE));
        yield return StartCoroutine(CheckCustomizeBtnInGarage(true));        
        yield return Press("TopPanel/Button-Back");
        yield return Press("NavigationButtons/Button-2");
        yield return WaitFor(new ObjectDisappeared("Tile-Customization/Lock_Extended"));
        yield return Press("Tile-Customization");
        yield return WaitFor(new SceneLoaded(SceneName.Customization));
        yield return WaitScreenAppeared<VMCustomizationMain>();
    }

    [UITest]
    public IEnumerable NoBrockenCarIconOnCustomizationTile()
    {
        // Marks the LB car's engine as blown and makes it current before loading the Lobby. The
        // tile must show no BrokenCar object (Find returns null, which compares as false) and must
        // still be locked.
        lb_PlayerCar.EngineBlown = true;
        settings.Profile.PlayerCars.CurrentCar = lb_PlayerCar;
        yield return LoadScene(SceneName.Lobby);
        yield return WaitScreenAppeared<LobbyScreen>();
        yield return Press("NavigationButtons/Button-2"); 
        // Polled rather than checked once, so the test passes as soon as the object is absent.
        yield return WaitFor(() => GameObject.Find("Tile-Customization/BrokenCar") == false);
        yield return StartCoroutine(CheckCustomizeBtnInLobby(true));
    }

    [UITest]
    public IEnumerable CustomizeTileIsUnlockedAfterRacerSwitchCar()
    {
        // Starts with the LB atelier car current. After the racer takes Racer-1 for work, the
        // customization tile must lose its lock and open the Customization scene.
        settings.Profile.PlayerCars.CurrentCar = lb_PlayerCar;
        offleneModeManager.InitCrewMemberRacer();
        yield return StartCoroutine(StartRacerWork("Element-CarTile-Racer-1"));
        yield return WaitFor(new ObjectDisappeared("Tile-Customization/Lock_Extended"));
        yield return Press("Tile-Customization");
        yield return WaitFor(new SceneLoaded(SceneName.Customization));
        yield return WaitScreenAppeared<VMCustomizationMain>();
    }

    [UITest]
    public IEnumerable CustomizeTileIsLockedAfterRacerSwitchCar()
    {
        // Starts with the plain stock car current. After the racer takes Racer-2, the tile must
        // show the WCC logo and be locked.
        settings.Profile.PlayerCars.CurrentCar = playerCar;
        offleneModeManager.InitCrewMemberRacer();
        yield return StartCoroutine(StartRacerWork("Element-CarTile-Racer-2"));
        yield return StartCoroutine(CheckLogoImage(LOGO_CUSTOMIZE_TILE, WCC));
        yield return StartCoroutine(CheckCustomizeBtnInLobby(true));
    }

    /// <summary>
    /// Applies filter Element-0001 and expects atelier ribbons on shop tiles 1 through 4. Tiles 1
    /// and 2 must show the ABT and LB logo and label, and tile 5 must show no ribbon, logo or label
    /// either in the shop or in car preview.
    /// </summary>
    [UITest]
    public IEnumerable AtelierCarsFilteredByBrandAndSwitching()
    {
        yield return StartCoroutine(OpenShop());
        yield return Press(BTN_SHOP_FILTER);
        yield return WaitScreenAppeared<VMFilterScreen>();
        yield return Press("Element-0001");

        yield return WaitFor(new ObjectAppeared("BottomGroup/Elements/Element-CarTile-Shop-1/Icons-Layer/Rib-TuningAtelier"));
        yield return WaitFor(new ObjectAppeared("BottomGroup/Elements/Element-CarTile-Shop-2/Icons-Layer/Rib-TuningAtelier"));
        yield return WaitFor(new ObjectAppeared("BottomGroup/Elements/Element-CarTile-Shop-3/Icons-Layer/Rib-TuningAtelier"));
        yield return WaitFor(new ObjectAppeared("BottomGroup/Elements/Element-CarTile-Shop-4/Icons-Layer/Rib-TuningAtelier"));

        yield return Press("Element-CarTile-Shop-1");
        yield return StartCoroutine(CheckLogoSprite(LOGO_SHOP, ABT));
        yield return WaitFor(new ObjectAppeared(LABEL_CAR_SHOP));
        yield return AssertLabel(LABEL_CAR_SHOP, LABEL_DESIGN_ABT.Localize());

        yield return Press("Element-CarTile-Shop-2");
        yield return StartCoroutine(CheckLogoSprite(LOGO_SHOP, LB));
        yield return WaitFor(new ObjectAppeared(LABEL_CAR_SHOP));
        yield return AssertLabel(LABEL_CAR_SHOP, LABEL_DESIGN_LB.Localize());

        // Switching to a non-atelier tile checks that the logo and label are removed, not just
        // replaced.
        yield return Press("Element-CarTile-Shop-5");
        yield return WaitFor(new ObjectDisappeared("BottomGroup/Elements/Element-CarTile-Shop-5/Icons-Layer/Rib-TuningAtelier"));
        yield return WaitFor(new ObjectDisappeared(LABEL_CAR_SHOP));
        yield return WaitFor(new ObjectDisappeared(LOGO_SHOP));
        yield return Press("Button-CarPreview");
        yield return WaitFor(new ObjectDisappeared("View-CarPreview/StylingBrand"));
        yield return WaitFor(new ObjectDisappeared(LABEL_CAR_PREVIEW));
    }

    [UITest]
    public IEnumerable ABTCustomBuild()
    {
        // Adds an extra ABT car with model id "bmw_m4", variant R and true as the last argument,
        // and sets funds to 100 before the shop is opened.
        Car abtCustomCar = offlineModeManager.CreateStockCar("bmw_m4", "Test ABT&CB Car", CustomizationVariant.R, TuningAtelier.ABT, true);
        settings.Cars.AddCar(abtCustomCar);
        settings.Profile.Funds = 100;
        yield return LoadScene(SceneName.Lobby);
        yield return WaitScreenAppeared<LobbyScreen>();
        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-CarsDealer");
        // The atelier filter is set after pressing the dealer tile but before the shop screen is
        // awaited, so the screen is expected to show the filtered list.
        shopFilter.SetTuningAteliersFilter(new int[] { 1001, 1002 });
        yield return WaitScreenAppeared<CarShopScreen>();

        yield return Press(BTN_CAR_IN_SHOP + "2");
        // Tile 2 must carry the atelier ribbon and not the custom-car ribbon.
        yield return WaitFor(new ObjectDisappeared(BTN_CAR_IN_SHOP + "2" + "/Icons-Layer/Rib-CustomCar"));
        yield return WaitFor(new ObjectAppeared(BTN_CAR_IN_SHOP + "2" + "/Icons-Layer/Rib-TuningAtelier"));
        // The ribbon text is asserted on tile 0, while the other checks use tile 2.
        yield return AssertLabel(BTN_CAR_IN_SHOP + "0" + "/Icons-Layer/Rib-TuningAtelier" + "/Text-TuningAtelier", "labelTuningAtelier".Localize());
        yield return WaitFor(new ObjectDisappeared("SelectedCarInfo/InfoBlock/Messages/Custom Car Message"));
        yield return WaitFor(new ObjectAppeared(BTN_CAR_IN_SHOP + "2" + "/Icons-Layer/CarInfo/Text-CarPoint"));
        yield return StartCoroutine(CheckLogoSprite(LOGO_SHOP, ABT));
        yield return WaitFor(new ObjectAppeared(LABEL_CAR_SHOP));
        yield return AssertLabel(LABEL_CAR_SHOP, LABEL_DESIGN_ABT.Localize());
    }

    /// <summary>
    /// With the ABT car current, builds the three market items from CreateMarketItems. The
    /// expectations pair Element-0001, the engine item with no seller name, with ABT as logo and
    /// seller. Element-0000 is paired with the Toyo tire item and Element-0002 with the user-sold
    /// item, which shows a face icon, "UserName" and still the ABT manufacturer logo.
    /// </summary>
    [UITest]
    public IEnumerable BlueprintsSponsorAndUserSellersAreNotChanged()
    {
        settings.Profile.PlayerCars.CurrentCar = abt_PlayerCar;
        marketManager.RecreateMarketItemsList(CreateMarketItems());
        yield return StartCoroutine(OpenMarket());
        yield return Press("Element-0001");
        yield return StartCoroutine(CheckManufacturerLogo(PATH_BP_MANUFACT_LOGO, ABT));

        yield return AssertLabel("Info/Market/Seller/Label-SellerName", "labelSeller".Localize() + " ABT");

        yield return Press("Element-0000");
        yield return StartCoroutine(CheckManufacturerLogo(PATH_BP_MANUFACT_LOGO, "toyo"));
        yield return StartCoroutine(CheckManufacturerLogo(PATH_BP_MANUFACT_LOGO, "toyo"));
        yield return AssertLabel("Info/Market/Seller/Label-SellerName", "labelSeller".Localize() + " Toyo Tires");

        yield return Press("Element-0002");
        yield return WaitFor(new ObjectAppeared("Info/Market/Seller/SellerProfileButton/Available/HumanFace"));
        yield return AssertLabel("Info/Market/Seller/Label-SellerName", "UserName");
        yield return StartCoroutine(CheckManufacturerLogo(PATH_BP_MANUFACT_LOGO, ABT));
    }

    [UITest]
    public IEnumerable BlueprintsAndSellerManufacturerLogoLB()
    {
        yield return StartCoroutine(CheckAtelierBlueprintsAndSellerManufacturerLogo(lb_PlayerCar, LB));
    }

    [UITest]
    public IEnumerable BlueprintsAndSellerManufacturerLogoABT()
    {
        yield return StartCoroutine(CheckAtelierBlueprintsAndSellerManufacturerLogo(abt_PlayerCar , ABT));
    }

    [UITest]
    public IEnumerable BlueprintsAndSellerManufacturerLogoWCC()
    {
        yield return StartCoroutine(CheckAtelierBlueprintsAndSellerManufacturerLogo(wcc_PlayerCar, WCC));
    }

    [UITest]
    public IEnumerable BlueprintsAndSellerManufacturerLogoFOOSE()
    {
        yield return StartCoroutine(CheckAtelierBlueprintsAndSellerManufacturerLogo(foose_PlayerCar, FOOSE));
    }

    [UITest]
    public IEnumerable BlueprintsManufacturerLogoInNewMechanicScreenABT()
    {
        yield return StartCoroutine(CheckAtelierBlueprintsManufacturerLogoInNewMechanicScreen(abt_PlayerCar, ABT));
    }

    [UITest]
    public IEnumerable BlueprintsManufacturerLogoInNewMechanicScreenLB()
    {
        yield return StartCoroutine(CheckAtelierBlueprintsManufacturerLogoInNewMechanicScreen(lb_PlayerCar, LB));
    }

    [UITest]
    public IEnumerable BlueprintsManufacturerLogoInNewMechanicScreenWCC()
    {
        yield return StartCoroutine(CheckAtelierBlueprintsManufacturerLogoInNewMechanicScreen(wcc_PlayerCar, WCC));
    }

    [UITest]
    public IEnumerable BlueprintsManufacturerLogoInNewMechanicScreenFOOSE()
    {
        yield return StartCoroutine(CheckAtelierBlueprintsManufacturerLogoInNewMechanicScreen(foose_PlayerCar, FOOSE));
    }

    /// <summary>
    /// Sets the car before building market items, because CreateMarketItems reads the current car's
    /// StockCar.Id. Expects the seller label to be the localized "labelSeller" text, a space and
    /// the brand, for example "... ABT".
    /// </summary>
    private IEnumerator CheckAtelierBlueprintsAndSellerManufacturerLogo(PlayerCars.PlayerCar setCurrentCar, string logo)
    {
        settings.Profile.PlayerCars.CurrentCar = setCurrentCar;
        marketManager.RecreateMarketItemsList(CreateMarketItems());
        yield return StartCoroutine(OpenMarket());
        yield return Press("Element-0001");

        yield return StartCoroutine(CheckManufacturerLogo(PATH_BP_MANUFACT_LOGO, logo));
        yield return StartCoroutine(CheckManufacturerLogo(PATH_BP_SELLER_LOGO, logo));

        yield return AssertLabel("Info/Market/Seller/Label-SellerName", "labelSeller".Localize() + " " + logo);
    }

    /// <summary>
    /// Puts a blueprint and an improver for the chosen car into the inventory and makes the
    /// mechanic available, both before the Lobby loads. It then opens the mechanic's Manage view
    /// and waits for the new-blueprint slot's manufacturer sprite to be the brand's clone.
    /// </summary>
    private IEnumerator CheckAtelierBlueprintsManufacturerLogoInNewMechanicScreen(PlayerCars.PlayerCar setCurrentCar, string logo)
    {
        settings.Profile.PlayerCars.CurrentCar = setCurrentCar;
        CreateInventoryItems();
        offleneModeManager.AvailableMechanic();
        yield return LoadScene(SceneName.Lobby);
        yield return WaitScreenAppeared<LobbyScreen>();
        yield return Press("CrewAndInfo/Panel-CREW/Mechanic");
        yield return WaitScreenAppeared<MechanicScreen>();
        yield return Press("Button-Manage");
        // GameObject.Find sees only active objects, so the logo is looked up once it has appeared.
        yield return new WaitForSeconds(0.7f);

        // The "(Clone)" segments are part of the runtime names of instantiated panel prefabs, so
        // the path must include them.
        string manufacturerLogoPath = "Content/Point-ControlPanel/Element-MechanicScreen-ControlPanel(Clone)/" +
                                      "ModifyAndCompare/Slot-NewBlueprint/Element-BlueprintBig(Clone)/" +
                                      "Content/Body/Image-Manufacture";
        yield return WaitFor(new ObjectAppeared(manufacturerLogoPath));
        GameObject manufacturerLogo = GameObject.Find(manufacturerLogoPath);
        yield return WaitFor(new ObjectAppeared(manufacturerLogo));
        yield return WaitFor(() => manufacturerLogo.GetComponent<Image>().sprite.name == logo + "(Clone)");
    }

    /// <summary>
    /// Builds three market items for the current car's StockCar.Id, so CurrentCar must be set
    /// first. They differ in upgrade category and unit, in the value before the seller name (0 for
    /// the first two, 123456 for the third), and in seller name. Only the first passes an
    /// UpgradeBrand.
    /// </summary>
    private List<MarketItem> CreateMarketItems()
    {
        var marketItems = new List<MarketItem>()
            {
                offlineModeManager.CreateMarketItem(
                    settings.Profile.PlayerCars.CurrentCar.StockCar.Id,
                    1,
                    2,
                    UpgradeCategory.TIRES,
                    UpgradeUnit.UNIT_1,
                    1,
                    4096,
                    100,
                    1,
                    0,
                    "Toyo Tires",
                    UpgradeBrand.TOYO
                    ),

                offlineModeManager.CreateMarketItem(
                    settings.Profile.PlayerCars.CurrentCar.StockCar.Id,
                    1,
                    2,
                    UpgradeCategory.ENGINE,
                    UpgradeUnit.UNIT_1,
                    1,
                    4096,
                    100,
                    1,
                    0,
                    string.Empty
                    ),

                offlineModeManager.CreateMarketItem(
                    settings.Profile.PlayerCars.CurrentCar.StockCar.Id,
                    1,
                    2,
                    UpgradeCategory.DRIVETRAIN,
                    UpgradeUnit.UNIT_2,
                    1,
                    4096,
                    100,
                    1,
                    123456,
                    "UserName"
                    )
            };
        return marketItems;
    }

    private void CreateInventoryItems()
    {
        // The blueprint is created for the current car, and the improver is created from that
        // blueprint's UpgradeBlueprint, so the blueprint must exist first. Both are appended to
        // the profile inventory that the mechanic screen reads.
        var blueprint = offleneModeManager.CreateBlueprintInventoryItem(settings.Profile.PlayerCars.CurrentCar);
        var improver = offleneModeManager.CreateImproverRedrawForBlueprint(blueprint.UpgradeBlueprint);       
        settings.Profile.InventoryItems.Add(blueprint);
        settings.Profile.InventoryItems.Add(improver);
    }
}
