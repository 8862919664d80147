/*
 * UI tests for the car shop screen, written as coroutines that load the shop scene, press UI
 * elements by hierarchy path and wait for screens, scenes or objects to appear or disappear. Init
 * runs before each test; it gives the profile 1000 of each currency and reprices every filtered
 * car at 1. It then prices the last filtered car at 100, and most purchase tests target that car
 * through its tile index. Shared helpers load the shop, check that the selected car's model is
 * spawned, and return to the garage after a purchase. Some tests change profile or config data
 * (special offers, out-of-stock ids, the cross-session car id) before loading the scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Car = EVTELIX.Cars.Car;
using N2O.Cars.ThriftAdapter;
using N2O.Localization;

public class UITestCarShop : UITestGenericFunctions {
    /// <summary>
    /// Null until DependencyInjector.Inject runs in Init. Tests pair the last entry of its filtered
    /// list with the tile at index Count - 1.
    /// </summary>
    [Inject]
    private ShopFilter shopFilter;

    /// <summary>
    /// Tile names are this prefix plus a zero-based index. With 5 filtered cars, for example, the
    /// last tile is Element-CarTile-Shop-4.
    /// </summary>
    private const string CAR_BTN_TEMPLATE = "BottomGroup/Elements/Element-CarTile-Shop-";

    /// <summary>
    /// The spawned model is a child of the rotation pivot named after the car's model name.
    /// </summary>
    string ShopCarObjPath(string carName) {
        return "Environment/CarRotationPivot/" + carName;
    }

    string SelectedCarName() {
        return SelectedCar().Car.ModelName;
    }

    /// <summary>
    /// Read live from the CarShopScreen on every call, so it reflects whichever car is selected at
    /// that moment rather than at test start.
    /// </summary>
    CustomBuildOrStock SelectedCar() {
        return uiManager.GetScreen<CarShopScreen>().SelectedCar;
    }

    /// <summary>
    /// The helper waits for the screen as well as the scene, so callers can press shop buttons as
    /// soon as it finishes.
    /// </summary>
    IEnumerator LoadShopScene() {
        yield return LoadScene(SceneName.Shop);
        yield return WaitScreenAppeared<CarShopScreen>();
    }

    /// <summary>
    /// Finishes only once an object named after the currently selected model exists under the
    /// rotation pivot.
    /// </summary>
    IEnumerator CheckCarPrefabInScene() {
        yield return WaitFor(new ObjectAppeared(ShopCarObjPath(SelectedCarName())));
    }
    /// <summary>
    /// After a one-second pause the helper simulates an input, then finishes only when the Garage
    /// scene has loaded.
    /// </summary>
    IEnumerator ReturnToGarage() {
        yield return new WaitForSeconds(1f);
        InputWrapper.anyInput = true;
        yield return WaitFor(new SceneLoaded(SceneName.Garage));
    }

    [UISetUp]
    public override void Init() {
        // Base setup and injection must run before the loop below, because shopFilter is null
        // until Inject fills it.
        base.Init();
        DependencyInjector.Inject(this);
        settings.Profile.Funds = 1000;
        settings.Profile.PremiumFunds = 1000;
        // At a price of 1 per car, the 1000 balance covers any single purchase in either currency.
        foreach (var car in shopFilter.GetFilteredCars()) {
            car.PurchasePrice = new EVTELIX.Network.Thrift.Model.Price {Amount = 1, PremiumAmount = 1};
        }
        var exp = shopFilter.GetFilteredCars().Last();
        // The last filtered car, which the buy tests select, costs 100 of each currency, which is
        // still within the 1000 balance.
        exp.PurchasePrice = new EVTELIX.Network.Thrift.Model.Price {Amount = 100, PremiumAmount = 100};
  // Turns the share-on-buy option off for every test in this class.
  Options.IsShareOnBuyEnabled = false;
    }

    [UITest]
    public IEnumerable CanBuyWithSoft() {
        // StartCoroutine lets the test runner wait for the whole nested BuyCar sequence.
        yield return StartCoroutine(BuyCar(EVTELIX.Network.Thrift.Model.PriceCurrency.Soft));
    }
    [UITest]
    public IEnumerable CanBuyWithPremium() {
        yield return StartCoroutine(BuyCar(EVTELIX.Network.Thrift.Model.PriceCurrency.Premium));
    }

    /// <summary>
    /// Buys the last filtered car with the given currency. It opens the shop, presses the last tile
    /// and then the matching buy button, accepts the rename view and waits to land in the garage.
    /// </summary>
    IEnumerator BuyCar(EVTELIX.Network.Thrift.Model.PriceCurrency currency) {
        int startFunds = settings.Profile.Funds;
        int startPremium = settings.Profile.PremiumFunds;
        int carsCount = settings.Profile.PlayerCars.Count;
        var price = shopFilter.GetFilteredCars().Last().PurchasePrice;
        yield return StartCoroutine(LoadShopScene());
        yield return WaitScreenAppeared<CarShopScreen>();
        yield return Press(CAR_BTN_TEMPLATE + (shopFilter.GetFilteredCars().Count - 1));
        // The enum's zero value selects the credits button and any other value selects gold.
        // CanBuyWithSoft passes Soft and CanBuyWithPremium passes Premium.
        yield return Press(currency == 0 ? "Screen-CarShop/SelectedCarInfo/Menu/ButtonCredits" : "Screen-CarShop/SelectedCarInfo/Menu/ButtonGold");
        // The rename view appearing is what marks the purchase as accepted, and its Ok button
        // continues the flow.
        yield return WaitScreenAppeared<RenameCarController>();
        yield return Press("View-RenameCar/Buttons/Button-Ok");
        yield return StartCoroutine(ReturnToGarage());
        price = price.ToCurrency(currency);
    }

    [UITest]
    public IEnumerable NotEnoughPremium() {
        // Both balances are zeroed before the scene loads. Pressing gold is then expected to offer
        // Button-Shop, which opens PremiumScreen on its gold page.
        settings.Profile.Funds = 0;
        settings.Profile.PremiumFunds = 0;
        yield return StartCoroutine(LoadShopScene());
        yield return WaitScreenAppeared<CarShopScreen>();
        yield return Press(CAR_BTN_TEMPLATE + (shopFilter.GetFilteredCars().Count - 1));
        yield return Press("Screen-CarShop/SelectedCarInfo/Menu/ButtonGold");
        yield return Press("Button-Shop");
        yield return WaitScreenAppeared<PremiumScreen>();
        yield return WaitFor(new ObjectAppeared("Page-Gold"));
    }
    [UITest]
    public IEnumerable NotEnoughSoft() {
        // Mirrors NotEnoughPremium but uses the credits button, so PremiumScreen is expected to
        // open on the credits page instead.
        settings.Profile.Funds = 0;
        settings.Profile.PremiumFunds = 0;
        yield return StartCoroutine(LoadShopScene());
        yield return WaitScreenAppeared<CarShopScreen>();
        yield return Press(CAR_BTN_TEMPLATE + (shopFilter.GetFilteredCars().Count - 1));
        yield return Press("Screen-CarShop/SelectedCarInfo/Menu/ButtonCredits");
        yield return Press("Button-Shop");
        yield return WaitScreenAppeared<PremiumScreen>();
        yield return WaitFor(new ObjectAppeared("Page-Credits"));
    }

    [UITest]
    public IEnumerable DiscountsAreWorking() {
        var car = shopFilter.GetFilteredCars().Last();

        // An activation time one day back and an expiry one day ahead put the current time inside
        // the offer window.
        var sp = new EVTELIX.Network.Thrift.Model.SpecialOffer {
            ActivationTime = DateUtils.ToUnixTimestamp(System.DateTime.Now.AddDays(-1)),
            ExpirationTime = DateUtils.ToUnixTimestamp(System.DateTime.Now.AddDays(1)),
            Type = EVTELIX.Network.Thrift.Model.OfferType.CAR,
            CarOffer = new EVTELIX.Network.Thrift.Model.CarOffer {
                Entries = new List<EVTELIX.Network.Thrift.Model.CarOfferEntry>()
            }
        };
        // Describes a half-price offer based on the price Init gave the last car, with
        // DiscountInPercent set to match.
        var offer = new EVTELIX.Network.Thrift.Model.CarOfferEntry {
            CarId = car.Id,
            OriginalPrice = car.PurchasePrice,
            DiscountPrice = car.PurchasePrice.Multiply(0.5),
            DiscountInPercent = 50
        };
        sp.CarOffer.Entries.Add(offer);
        // The offer is added to the profile before the shop scene loads, and the ribbon check
        // below depends on it.
        settings.Profile.SpecialOffers.Add(sp);

        yield return StartCoroutine(LoadShopScene());
        yield return WaitScreenAppeared<CarShopScreen>();

        int startPremium = settings.Profile.PremiumFunds;
        int lastIndex = shopFilter.GetFilteredCars().Count - 1;
        // The test waits for the discount ribbon on the last tile before pressing it, so it cannot
        // go on unless the shop marks the offer.
        yield return WaitFor(new ObjectAppeared(CAR_BTN_TEMPLATE + lastIndex + "/Icons-Layer/Rib-Discount"));
        yield return Press(CAR_BTN_TEMPLATE + lastIndex);
        yield return Press("Screen-CarShop/SelectedCarInfo/Menu/ButtonGold");
        yield return WaitScreenAppeared<RenameCarController>();
        yield return Press("View-RenameCar/Buttons/Button-Ok");
        yield return StartCoroutine(ReturnToGarage());
    }

    [UITest]
    public IEnumerable ViewCarOpenedWhenCarIsPressed() {
        // Opens the preview and goes back, expecting the preview screen to close and the shop
        // screen to show again.
        yield return StartCoroutine(LoadShopScene());
        yield return StartCoroutine(CheckCarPrefabInScene());
        yield return Press("Button-CarPreview");
        yield return WaitScreenAppeared<CarShopPreviewScreen>();
        yield return Press("Button-Back");
        yield return WaitScreenDisappeared<CarShopPreviewScreen>();
        yield return WaitScreenAppeared<CarShopScreen>();
    }
    [UITest]
    public IEnumerable TopPanelCarNameDoesNotChangeInShop() {
        yield return StartCoroutine(LoadShopScene());
        yield return StartCoroutine(CheckCarPrefabInScene());
        // This first check uses a fixed expected name, so it depends on which car the shop selects
        // when it opens.
        yield return AssertLabel("Label-CarName", "subaru_sti_2011");
        yield return Press("Button-CarPreview");
        yield return WaitScreenAppeared<CarShopPreviewScreen>();
        yield return Press("Button-Back");
        yield return WaitScreenDisappeared<CarShopPreviewScreen>();
        yield return WaitScreenAppeared<CarShopScreen>();
        yield return StartCoroutine(CheckCarPrefabInScene());
        yield return AssertLabel("BatchOptimizer/Text-CarModel", SelectedCarName());
        // Pressing tile 1 (the second tile) changes the selection. SelectedCarName is read again
        // only after the new model has appeared.
        yield return Press("BottomGroup/Elements/Element-CarTile-Shop-1");
        yield return WaitScreenAppeared<CarShopScreen>();
        yield return StartCoroutine(CheckCarPrefabInScene());
        yield return AssertLabel("BatchOptimizer/Text-CarModel", SelectedCarName());

    }
    [UITest]
    public IEnumerable SelectedCarInfoChangeOnPanel() {
        // The brand label is compared with the localized brand name and the model label with the
        // raw model name, both before and after tile 1 is selected.
        yield return StartCoroutine(LoadShopScene());
        yield return StartCoroutine(CheckCarPrefabInScene());
        yield return AssertLabel("Screen-CarShop/SelectedCarInfo/BatchOptimizer/Text-CarBrand", SelectedCar().Car.BrandName.Localize());
        yield return AssertLabel("Screen-CarShop/SelectedCarInfo/BatchOptimizer/Text-CarModel", SelectedCarName());
        yield return Press("BottomGroup/Elements/Element-CarTile-Shop-1");
        yield return WaitScreenAppeared<CarShopScreen>();
        yield return StartCoroutine(CheckCarPrefabInScene());
        yield return AssertLabel("Screen-CarShop/SelectedCarInfo/BatchOptimizer/Text-CarBrand", SelectedCar().Car.BrandName.Localize());
        yield return AssertLabel("Screen-CarShop/SelectedCarInfo/BatchOptimizer/Text-CarModel", SelectedCarName());

    }

    [UITest]
    public IEnumerable CanRunTestDrive() {
        // Runs a test drive for the initially selected car, then another one after selecting tile
        // 1, with a one-second wait in between.
        yield return StartCoroutine(LoadShopScene());
        yield return StartCoroutine(RunTestDrive());
        yield return Press("BottomGroup/Elements/Element-CarTile-Shop-1");
        yield return new WaitForSeconds(1);
        yield return StartCoroutine(RunTestDrive());
    }

    /// <summary>
    /// Starts a test drive from the preview, plays the race through the base-class race helpers,
    /// closes the results and waits until both the shop scene and the shop screen are back.
    /// </summary>
    IEnumerator RunTestDrive() {
        yield return Press("Button-CarPreview");
        yield return Press("Button-TestDriveGP");
        var stockId = RaceShopTestDrive.CustomPlayerCar.StockCar.Id;
        // Matches any scene whose name starts with Race.
        yield return WaitFor(new SceneLoadedStartsWith("Race"));
        yield return WaitFor(new ObjectAppeared<RaceShopTestDrive>());
        yield return StartCoroutine(StartRaceScene());
        yield return StartCoroutine(RunRaceOnPerfects());
        yield return StartCoroutine(CloseResults());
        yield return WaitFor(new SceneLoaded(SceneName.Shop));
        yield return WaitFor(new ScreenAppeared<CarShopScreen>());
        var envManager = DependencyInjector.Resolve<EnvironmentManager>();
    }

    [UITest]
    public IEnumerable CarPaintCanBeSelected() {
        // Applies each stock paint in the preview's paint list through screen.Paint, waiting 0.1
        // seconds between paints.
        var envManager = DependencyInjector.Resolve<EnvironmentManager>();
        CarAssetManager carAssets = DependencyInjector.Resolve<CarAssetManager>();
        yield return StartCoroutine(LoadShopScene());
        yield return Press("Button-CarPreview");
        yield return WaitFor(new ScreenAppeared<CarShopPreviewScreen>());
        var screen = Object.FindObjectOfType<CarShopPreviewScreen>();
        // Find takes a path relative to the preview screen's transform.
        var root = screen.transform.Find("Paints/PaintsList");

        // The stock car data and the geometry are read once, before the loop, from the garage
        // environment.
        var carData = envManager.GetAbstractGarageEnvironment().CurrentStockCar;
        var carGeometry = envManager.GetAbstractGarageEnvironment().CurrentCar.Geometry;

        foreach (Transform child in root.transform) {
            // The pool child and any child without a StockPaintElement are skipped, so only real
            // paint entries get applied.
            if (child.name == "pool")
                continue;
            var stockPaintElem = child.GetComponent<StockPaintElement>();
            if (stockPaintElem == null)
                continue;

            var stockPaint = stockPaintElem.customizationVariant;
            screen.Paint(child.gameObject);

            var customData = carAssets.CarToCustomizationData[carData.Id];
            // After each paint, the material of every customization part is read back from the
            // geometry.
            foreach (var partPair in customData.Parts) {
                var result = carGeometry.GetPartMaterial(partPair.Key);
            }
            yield return new WaitForSeconds(0.1f);
        }
    }

    [UITest]
    public IEnumerable CarSoundCanBePlayed() {
        // Opens the preview and presses Button-Start, waits five seconds, then waits for
        // Button-Accel to appear.
        yield return StartCoroutine(LoadShopScene());
        yield return Press("Button-CarPreview");
        yield return Press("Button-Start");
        var envManager = DependencyInjector.Resolve<EnvironmentManager>();
        yield return new WaitForSeconds(5f);
        yield return WaitFor(new ObjectAppeared("Button-Accel"));
    }

    [UITest]
    public IEnumerable OutOfStockCarsPremiumShortcut() {
        // Marks the first filtered car out of stock before loading. The SelectedCarInfo checks
        // rely on the shop selecting that car, tile 0, when it opens.
        settings.Config.OutOfStockCars = new List<int> {shopFilter.GetFilteredCars().First().Id};
        yield return StartCoroutine(LoadShopScene());
        yield return WaitFor(new ObjectAppeared("BottomGroup/Elements/Element-CarTile-Shop-0/Icons-Layer/Rib-OutOfStock"));
        // Crates must be the only buy option shown, since the credits, gold and like-to-unlock
        // buttons are all expected to be hidden.
        yield return WaitFor(new ObjectAppeared("SelectedCarInfo/Menu/ButtonCrates"));
        yield return WaitFor(new ObjectDisappeared("SelectedCarInfo/Menu/ButtonCredits"));
        yield return WaitFor(new ObjectDisappeared("SelectedCarInfo/Menu/ButtonGold"));
        yield return WaitFor(new ObjectDisappeared("SelectedCarInfo/Menu/ButtonLikeToUnlock"));
        yield return Press("SelectedCarInfo/Menu/ButtonCrates");
        yield return WaitScreenAppeared<PremiumScreen>();
        yield return WaitFor(new ObjectAppeared("Page-Prizebox"));
        yield return Press(TopPanelButtonBack);
        yield return WaitScreenAppeared<CarShopScreen>();
    }

    [UITest]
    public IEnumerable LikeButtonDisabled() {
        // The car is both the cross-session car and out of stock. Since the like button is
        // expected hidden and crates shown, out-of-stock takes priority.
        EVTELIX.CrossSessionData.RocketbunnyCarId = settings.Cars[0].Id;
        settings.Config.OutOfStockCars = new List<int>{EVTELIX.CrossSessionData.RocketbunnyCarId};
        yield return StartCoroutine(LoadShopScene());
        yield return WaitFor(new ObjectDisappeared("SelectedCarInfo/Menu/ButtonLikeToUnlock"));
        yield return WaitFor(new ObjectAppeared("SelectedCarInfo/Menu/ButtonCrates"));
        yield return WaitFor(new ObjectDisappeared("SelectedCarInfo/Menu/ButtonCredits"));
        yield return WaitFor(new ObjectDisappeared("SelectedCarInfo/Menu/ButtonGold"));
    }

    [UITest]
    public IEnumerable UnlockWithLike() {
        // Without an out-of-stock entry, the same car starts with only the like-to-unlock button
        // visible.
        EVTELIX.CrossSessionData.RocketbunnyCarId = settings.Cars[0].Id;
        yield return StartCoroutine(LoadShopScene());
        yield return WaitFor(new ObjectAppeared("SelectedCarInfo/Menu/ButtonLikeToUnlock"));
        yield return WaitFor(new ObjectDisappeared("SelectedCarInfo/Menu/ButtonCrates"));
        yield return WaitFor(new ObjectDisappeared("SelectedCarInfo/Menu/ButtonCredits"));
        yield return WaitFor(new ObjectDisappeared("SelectedCarInfo/Menu/ButtonGold"));
        yield return Press("SelectedCarInfo/Menu/ButtonLikeToUnlock");
        yield return WaitFor(new ObjectAppeared<GameEventsPopupScreen>());
        // Confirming the popup should unlock the car, so the menu is expected to switch to credits
        // and gold.
        yield return Press("Buttons/ActionButton");

        yield return WaitFor(new ObjectDisappeared("SelectedCarInfo/Menu/ButtonLikeToUnlock"));
        yield return WaitFor(new ObjectDisappeared("SelectedCarInfo/Menu/ButtonCrates"));
        yield return WaitFor(new ObjectAppeared("SelectedCarInfo/Menu/ButtonCredits"));
        yield return WaitFor(new ObjectAppeared("SelectedCarInfo/Menu/ButtonGold"));
        // Coming back to the shop through the lobby car dealer tile checks that the unlock
        // survives a scene reload, not just the open screen.
        yield return LoadLobbyGarage();
        yield return Press(LobbyCarDealerTile);
        yield return WaitFor(new ObjectAppeared<CarShopScreen>());
        yield return WaitFor(new ObjectDisappeared("SelectedCarInfo/Menu/ButtonLikeToUnlock"));
        yield return WaitFor(new ObjectDisappeared("SelectedCarInfo/Menu/ButtonCrates"));
        yield return WaitFor(new ObjectAppeared("SelectedCarInfo/Menu/ButtonCredits"));
        yield return WaitFor(new ObjectAppeared("SelectedCarInfo/Menu/ButtonGold"));
    }
}
