/*
 * UI tests for the buy-currency screen, run in offline mode. Each test loads the Garage scene and
 * opens the screen with the top-panel shop button. It then checks five premium lots and, after the
 * coins tab, five coin lots against fixed amounts, bonuses, localized names and prices. Purchase
 * tests read a balance from settings.Profile, match it against the top-panel label, buy a lot,
 * confirm the popup, and require a larger balance afterwards. Offer variants put in a mock in-app
 * purchase manager before loading the scene, expect bigger bonuses, and check the special-offer
 * sprite before and after the purchase.
 */
using System.Collections;
using NUnit.Framework;

public class UITestBuyCurrency : UITest
{
	/// <summary>
	/// Resolved in Init, which turns on offline mode before any test body runs.
	/// </summary>
	private OfflineModeManager offlineModeManager;
	/// <summary>
	/// Source of Profile; the purchase tests read balances from it before and after buying, so Init
	/// must have set it.
	/// </summary>
	private EVTELIX.Settings      settings;

	/// <summary>
	/// Offline mode is enabled before settings are resolved, and every test here depends on both
	/// having happened.
	/// </summary>
	[UISetUp]
	public void Init()
	{
		offlineModeManager = DependencyInjector.Resolve<OfflineModeManager>();
		offlineModeManager.EnableOfflineMode();
		settings           = DependencyInjector.Resolve<EVTELIX.Settings>();
	}

	[UITest]
	public IEnumerable PremiumShopOpenedInGarage()
	{
		yield return LoadSceneWithScreen<VMGarageMain>("Garage");
		yield return StartCoroutine(OpenBuyCurrencyWithTopPanel());
		yield return StartCoroutine(CheckPremiumPacks());
		// Switches the screen to the coin lots, which CheckCashPacks expects as lots 6 to 10.
		yield return Press("Button-Coins");
		yield return StartCoroutine(CheckCashPacks());
	}

	[UITest]
	public IEnumerable PremiumShopOpenedOnMap()
	{
		yield return LoadSceneWithScreen<VMGarageMain>("Garage");
		// Reaches the map from the garage and waits for the map screen, so the same top-panel shop
		// button is exercised from a second place.
		yield return Press("Button-Map");
		yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
		yield return StartCoroutine(OpenBuyCurrencyWithTopPanel());
		yield return StartCoroutine(CheckPremiumPacks());
		yield return Press("Button-Coins");
		yield return StartCoroutine(CheckCashPacks());
	}

	[UITest]
	public IEnumerable PurchasePremium()
	{
		yield return LoadSceneWithScreen<VMGarageMain>("Garage");
		yield return StartCoroutine(OpenBuyCurrencyWithTopPanel());
		yield return StartCoroutine(CheckPremiumPacks());
		// The profile value is matched against the top-panel label, so the check fails if the
		// panel and the profile disagree.
		int premiumBefore = settings.Profile.PremiumFunds;
		yield return AssertLabel("View-TopCarInfo/BlackPanel/Money/Premium/03-Label-FundsPremium", premiumBefore.ToString());
		// Lot1 is the pack whose name label was checked against the racer product, and the popup
		// text is lblpurchase localized with that product id in quotes.
		yield return Press("PremiumPacks/Lot1");
		yield return WaitFor(new ScreenAppeared<VMSimpleMessagePopup>());
		yield return AssertLabel("Label-InfoMessage", ObjectExtensions.Localize("lblpurchase", "'nno.pack.racer'"));
		yield return Press("Button-OK");
		yield return WaitFor(new ScreenDisappeared<VMSimpleMessagePopup>());
		// The balance is read only after the popup has closed and the shop screen is back, so the
		// reading comes after the purchase completed.
		yield return WaitFor(new ScreenAppeared<VMBuyCurrency>());
		int premiumAfter = settings.Profile.PremiumFunds;
		yield return AssertLabel("View-TopCarInfo/BlackPanel/Money/Premium/03-Label-FundsPremium", premiumAfter.ToString());
		// Strict comparison: any credited amount passes, while an unchanged balance fails.
		Assert.That(premiumBefore, Is.LessThan(premiumAfter));
	}

	[UITest]
	public IEnumerable PurchaseCash()
	{
		yield return LoadSceneWithScreen<VMGarageMain>("Garage");
		yield return StartCoroutine(OpenBuyCurrencyWithTopPanel());
		yield return StartCoroutine(CheckPremiumPacks());
		yield return Press("Button-Coins");
		yield return StartCoroutine(CheckCashPacks());
		// The cash path uses Funds and the 01-Label-Funds label, not PremiumFunds.
		int fundsBefore = settings.Profile.Funds;
		yield return AssertLabel("View-TopCarInfo/BlackPanel/Money/Money/01-Label-Funds", fundsBefore.ToString());
		// Lot6 is the first coin lot; its confirmation text uses the coinspack product id, while
		// its name label was checked against the racer pack name.
		yield return Press("CoinsPacks/Lot6");
		yield return WaitFor(new ScreenAppeared<VMSimpleMessagePopup>());
		yield return AssertLabel("Label-InfoMessage", ObjectExtensions.Localize("lblpurchase", "'nno.coinspack.racer'"));
		yield return Press("Button-OK");
		yield return WaitFor(new ScreenDisappeared<VMSimpleMessagePopup>());
		yield return WaitFor(
			new ScreenAppeared<VMBuyCurrency>());
		int fundsAfter = settings.Profile.Funds;
		yield return AssertLabel("View-TopCarInfo/BlackPanel/Money/Money/01-Label-Funds", fundsAfter.ToString());
		Assert.That(fundsBefore, Is.LessThan(fundsAfter));
	}

	[UITest]
	public IEnumerable PurchasePremiumWithOffer()
	{
		// The mock must replace the purchase manager before the scene loads, so the shop screen is
		// built with it.
		MockInAppPurchaseManager iapm = new MockInAppPurchaseManager();
		ReplaceComponent<InAppPurchaseManager>(iapm);
		yield return LoadSceneWithScreen<VMGarageMain>("Garage");
		yield return StartCoroutine(OpenBuyCurrencyWithTopPanel());
		// true means the offer sprite must be at least partly visible (alpha above 0).
		yield return StartCoroutine(CheckOfferInBuyCurrency(true));
		yield return StartCoroutine(CheckPremiumPacksWithOffer());
		int premiumBefore = settings.Profile.PremiumFunds;
		yield return AssertLabel("View-TopCarInfo/BlackPanel/Money/Premium/03-Label-FundsPremium", premiumBefore.ToString());
		yield return Press("PremiumPacks/Lot1");
		yield return WaitFor(new ScreenAppeared<VMSimpleMessagePopup>());
		yield return AssertLabel("Label-InfoMessage", ObjectExtensions.Localize("lblpurchase", "'nno.pack.racer'"));
		yield return Press("Button-OK");
		yield return WaitFor(new ScreenDisappeared<VMSimpleMessagePopup>());
		yield return WaitFor(new ScreenAppeared<VMBuyCurrency>());
		int premiumAfter = settings.Profile.PremiumFunds;
		yield return AssertLabel("View-TopCarInfo/BlackPanel/Money/Premium/03-Label-FundsPremium", premiumAfter.ToString());
		Assert.That(premiumBefore, Is.LessThan(premiumAfter));
		// After a purchase the sprite only has to be below full opacity, so a partly faded sprite
		// also passes.
		yield return StartCoroutine(CheckOfferInBuyCurrency(false));
	}

	[UITest]
	public IEnumerable PurchaseCashWithOffer()
	{
		MockInAppPurchaseManager iapm = new MockInAppPurchaseManager();
		ReplaceComponent<InAppPurchaseManager>(iapm);
		yield return LoadSceneWithScreen<VMGarageMain>("Garage");
		yield return StartCoroutine(OpenBuyCurrencyWithTopPanel());
		yield return StartCoroutine(CheckOfferInBuyCurrency(true));
		yield return StartCoroutine(CheckPremiumPacksWithOffer());
		yield return Press("Button-Coins");
		yield return StartCoroutine(CheckCashPacksWithOffer());
		int fundsBefore = settings.Profile.Funds;
		yield return AssertLabel("View-TopCarInfo/BlackPanel/Money/Money/01-Label-Funds", fundsBefore.ToString());
		yield return Press("CoinsPacks/Lot6");
		yield return WaitFor(new ScreenAppeared<VMSimpleMessagePopup>());
		yield return AssertLabel("Label-InfoMessage", ObjectExtensions.Localize("lblpurchase", "'nno.coinspack.racer'"));
		yield return Press("Button-OK");
		yield return WaitFor(new ScreenDisappeared<VMSimpleMessagePopup>());
		yield return WaitFor(new ScreenAppeared<VMBuyCurrency>());
		int fundsAfter = settings.Profile.Funds;
		yield return AssertLabel("View-TopCarInfo/BlackPanel/Money/Money/01-Label-Funds", fundsAfter.ToString());
		Assert.That(fundsBefore, Is.LessThan(fundsAfter));
		yield return StartCoroutine(CheckOfferInBuyCurrency(false));
	}

	[UITest]
	public IEnumerable GoToGarageFromMapAndQuickPressBuyCurrency()
	{
		yield return LoadSceneWithScreen<VMGarageMain>("Garage");
		// Paths come from the shared path collection instead of literal strings.
		yield return Press(ViewElementPathCollectionForUITests.GarageMainButtonRace);
		yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
		// Presses Garage and then, within the same step, the shop button. The shop press happens
		// only if UI events are still enabled, and the test then expects to land on the garage,
		// not the shop.
		yield return Press(ViewElementPathCollectionForUITests.TopPanelButtonGarage);
		if (BaseScreenController.UIEventsEnabled) 
			yield return Press(ViewElementPathCollectionForUITests.TopPanelButtonPremiumShop);
		yield return WaitFor(new ScreenAppeared<VMGarageMain>());
		yield return Press(ViewElementPathCollectionForUITests.GarageMainButtonRace);
		yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
		// The second trip from the map opens the shop normally, and Back from it must return to
		// the map.
		yield return Press(ViewElementPathCollectionForUITests.TopPanelButtonPremiumShop);
		yield return WaitFor(new ScreenAppeared<VMBuyCurrency>());
		yield return PressBack();
		yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
		yield return Press(ViewElementPathCollectionForUITests.TopPanelButtonGarage);
		// Repeats the quick double press, now after the shop has been opened and closed once.
		if (BaseScreenController.UIEventsEnabled) 
			yield return Press(ViewElementPathCollectionForUITests.TopPanelButtonPremiumShop);
		yield return WaitFor(new ScreenAppeared<VMGarageMain>());
	}

	/// <summary>
	/// Every test goes through here. It waits for the top car info panel, presses its premium shop
	/// button and waits for the buy-currency screen, which all later label paths assume is open.
	/// </summary>
	private IEnumerator OpenBuyCurrencyWithTopPanel()
	{
		yield return WaitFor(new ScreenAppeared<VMTopCarInfo>());
		yield return Press("View-TopCarInfo/BlackPanel/Money/04-Button-PremiumShop");
		yield return WaitFor(new ScreenAppeared<VMBuyCurrency>());
	}
    
	/// <summary>
	/// Expected premium lots 1 to 5: amounts 10, 90, 140, 230 and 1130, bonuses +10, +10, +20 and
	/// +120 on lots 2 to 5, and prices 5.0 to 1175.0. Lot1 has no bonus check.
	/// </summary>
	private IEnumerator CheckPremiumPacks()
	{		
		yield return AssertLabel("PremiumPacks/Lot1/Money/01-Label-FundsPremium", "10");
		yield return AssertLabel("PremiumPacks/Lot1/Sprite-Line-Black1/Label-Name", Localization.Get("PurchaseProduct_nno.pack.racer"));
		yield return AssertLabel("PremiumPacks/Lot1/Sprite-Line-Blue/Label-Price", "5.0");
		yield return AssertLabel("PremiumPacks/Lot2/Money/01-Label-FundsPremium", "90");
		yield return AssertLabel("PremiumPacks/Lot2/Bonus-Line/Label-Bonus", "+ 10");
		yield return AssertLabel("PremiumPacks/Lot2/Sprite-Line-Black2/Label-Name", Localization.Get("PurchaseProduct_nno.pack.professional"));
		yield return AssertLabel("PremiumPacks/Lot2/Sprite-Line-Blue/Label-Price", "50.0");
		yield return AssertLabel("PremiumPacks/Lot3/Money/01-Label-FundsPremium", "140");
		yield return AssertLabel("PremiumPacks/Lot3/Bonus-Line/Label-Bonus", "+ 10");
		yield return AssertLabel("PremiumPacks/Lot3/Sprite-Line-Black3/Label-Name", Localization.Get("PurchaseProduct_nno.pack.champion"));
		yield return AssertLabel("PremiumPacks/Lot3/Sprite-Line-Blue/Label-Price", "75.0");
		yield return AssertLabel("PremiumPacks/Lot4/Money/01-Label-FundsPremium", "230");
		yield return AssertLabel("PremiumPacks/Lot4/Bonus-Line/Label-Bonus", "+ 20");
		yield return AssertLabel("PremiumPacks/Lot4/Sprite-Line-Black4/Label-Name", Localization.Get("PurchaseProduct_nno.pack.legend"));
		yield return AssertLabel("PremiumPacks/Lot4/Sprite-Line-Blue/Label-Price", "175.0");
		yield return AssertLabel("PremiumPacks/Lot5/Money/01-Label-FundsPremium", "1130");
		yield return AssertLabel("PremiumPacks/Lot5/Bonus-Line/Label-Bonus", "+ 120");
		yield return AssertLabel("PremiumPacks/Lot5/Sprite-Line-Black5/Label-Name", Localization.Get("PurchaseProduct_nno.pack.ultimate"));
		yield return AssertLabel("PremiumPacks/Lot5/Sprite-Line-Blue/Label-Price", "1175.0");
	}
    
	/// <summary>
	/// With the offer the amounts, names and prices stay the same, but the bonuses become +5, +55,
	/// +80, +135 and +685. For example Lot2 goes from +10 to +55, and Lot1 now has a bonus label.
	/// </summary>
	private IEnumerator CheckPremiumPacksWithOffer()
	{
		yield return AssertLabel("PremiumPacks/Lot1/Money/01-Label-FundsPremium", "10");
		yield return AssertLabel("PremiumPacks/Lot1/Bonus-Line/Label-Bonus", "+ 5");
		yield return AssertLabel("PremiumPacks/Lot1/Sprite-Line-Black1/Label-Name", Localization.Get("PurchaseProduct_nno.pack.racer"));
		yield return AssertLabel("PremiumPacks/Lot1/Sprite-Line-Blue/Label-Price", "5.0");
		yield return AssertLabel("PremiumPacks/Lot2/Money/01-Label-FundsPremium", "90");
		yield return AssertLabel("PremiumPacks/Lot2/Bonus-Line/Label-Bonus", "+ 55");
		yield return AssertLabel("PremiumPacks/Lot2/Sprite-Line-Black2/Label-Name", Localization.Get("PurchaseProduct_nno.pack.professional"));
		yield return AssertLabel("PremiumPacks/Lot2/Sprite-Line-Blue/Label-Price", "50.0");
		yield return AssertLabel("PremiumPacks/Lot3/Money/01-Label-FundsPremium", "140");
		yield return AssertLabel("PremiumPacks/Lot3/Bonus-Line/Label-Bonus", "+ 80");
		yield return AssertLabel("PremiumPacks/Lot3/Sprite-Line-Black3/Label-Name", Localization.Get("PurchaseProduct_nno.pack.champion"));
		yield return AssertLabel("PremiumPacks/Lot3/Sprite-Line-Blue/Label-Price", "75.0");
		yield return AssertLabel("PremiumPacks/Lot4/Money/01-Label-FundsPremium", "230");
		yield return AssertLabel("PremiumPacks/Lot4/Bonus-Line/Label-Bonus", "+ 135");
		yield return AssertLabel("PremiumPacks/Lot4/Sprite-Line-Black4/Label-Name", Localization.Get("PurchaseProduct_nno.pack.legend"));
		yield return AssertLabel("PremiumPacks/Lot4/Sprite-Line-Blue/Label-Price", "175.0");
		yield return AssertLabel("PremiumPacks/Lot5/Money/01-Label-FundsPremium", "1130");
		yield return AssertLabel("PremiumPacks/Lot5/Bonus-Line/Label-Bonus", "+ 685");
		yield return AssertLabel("PremiumPacks/Lot5/Sprite-Line-Black5/Label-Name", Localization.Get("PurchaseProduct_nno.pack.ultimate"));
		yield return AssertLabel("PremiumPacks/Lot5/Sprite-Line-Blue/Label-Price", "1175.0");
	}
	
	/// <summary>
	/// Coin lots 6 to 10 reuse the label names, values and product names of premium lots 1 to 5.
	/// Only the parent paths and lot numbers differ.
	/// </summary>
	private IEnumerator CheckCashPacks()
	{
		yield return AssertLabel("CoinsPacks/Lot6/Money/01-Label-FundsPremium", "10");
		yield return AssertLabel("CoinsPacks/Lot6/Sprite-Line-Black6/Label-Name", Localization.Get("PurchaseProduct_nno.pack.racer"));
		yield return AssertLabel("CoinsPacks/Lot6/Sprite-Line-Blue/Label-Price", "5.0");
		yield return AssertLabel("CoinsPacks/Lot7/Money/01-Label-FundsPremium", "90");
		yield return AssertLabel("CoinsPacks/Lot7/Bonus-Line/Label-Bonus", "+ 10");
		yield return AssertLabel("CoinsPacks/Lot7/Sprite-Line-Black7/Label-Name", Localization.Get("PurchaseProduct_nno.pack.professional"));
		yield return AssertLabel("CoinsPacks/Lot7/Sprite-Line-Blue/Label-Price", "50.0");
		yield return AssertLabel("CoinsPacks/Lot8/Money/01-Label-FundsPremium", "140");
		yield return AssertLabel("CoinsPacks/Lot8/Bonus-Line/Label-Bonus", "+ 10");
		yield return AssertLabel("CoinsPacks/Lot8/Sprite-Line-Black8/Label-Name", Localization.Get("PurchaseProduct_nno.pack.champion"));
		yield return AssertLabel("CoinsPacks/Lot8/Sprite-Line-Blue/Label-Price", "75.0");
		yield return AssertLabel("CoinsPacks/Lot9/Money/01-Label-FundsPremium", "230");
		yield return AssertLabel("CoinsPacks/Lot9/Bonus-Line/Label-Bonus", "+ 20");
		yield return AssertLabel("CoinsPacks/Lot9/Sprite-Line-Black9/Label-Name", Localization.Get("PurchaseProduct_nno.pack.legend"));
		yield return AssertLabel("CoinsPacks/Lot9/Sprite-Line-Blue/Label-Price", "175.0");
		yield return AssertLabel("CoinsPacks/Lot10/Money/01-Label-FundsPremium", "1130");
		yield return AssertLabel("CoinsPacks/Lot10/Bonus-Line/Label-Bonus", "+ 120");
		yield return AssertLabel("CoinsPacks/Lot10/Sprite-Line-Black10/Label-Name", Localization.Get("PurchaseProduct_nno.pack.ultimate"));
		yield return AssertLabel("CoinsPacks/Lot10/Sprite-Line-Blue/Label-Price", "1175.0");
	}
	
	/// <summary>
	/// Offer bonuses for coin lots 6 to 10 match CheckPremiumPacksWithOffer: +5, +55, +80, +135 and
	/// +685.
	/// </summary>
	private IEnumerator CheckCashPacksWithOffer()
	{		
		yield return AssertLabel("CoinsPacks/Lot6/Money/01-Label-FundsPremium", "10");
		yield return AssertLabel("CoinsPacks/Lot6/Bonus-Line/Label-Bonus", "+ 5");
		yield return AssertLabel("CoinsPacks/Lot6/Sprite-Line-Black6/Label-Name", Localization.Get("PurchaseProduct_nno.pack.racer"));
		yield return AssertLabel("CoinsPacks/Lot6/Sprite-Line-Blue/Label-Price", "5.0");
		yield return AssertLabel("CoinsPacks/Lot7/Money/01-Label-FundsPremium", "90");
		yield return AssertLabel("CoinsPacks/Lot7/Bonus-Line/Label-Bonus", "+ 55");
		yield return AssertLabel("CoinsPacks/Lot7/Sprite-Line-Black7/Label-Name", Localization.Get("PurchaseProduct_nno.pack.professional"));
		yield return AssertLabel("CoinsPacks/Lot7/Sprite-Line-Blue/Label-Price", "50.0");
		yield return AssertLabel("CoinsPacks/Lot8/Money/01-Label-FundsPremium", "140");
		yield return AssertLabel("CoinsPacks/Lot8/Bonus-Line/Label-Bonus", "+ 80");
		yield return AssertLabel("CoinsPacks/Lot8/Sprite-Line-Black8/Label-Name", Localization.Get("PurchaseProduct_nno.pack.champion"));
		yield return AssertLabel("CoinsPacks/Lot8/Sprite-Line-Blue/Label-Price", "75.0");
		yield return AssertLabel("CoinsPacks/Lot9/Money/01-Label-FundsPremium", "230");
		yield return AssertLabel("CoinsPacks/Lot9/Bonus-Line/Label-Bonus", "+ 135");
		yield return AssertLabel("CoinsPacks/Lot9/Sprite-Line-Black9/Label-Name", Localization.Get("PurchaseProduct_nno.pack.legend"));
		yield return AssertLabel("CoinsPacks/Lot9/Sprite-Line-Blue/Label-Price", "175.0");
		yield return AssertLabel("CoinsPacks/Lot10/Money/01-Label-FundsPremium", "1130");
		yield return AssertLabel("CoinsPacks/Lot10/Bonus-Line/Label-Bonus", "+ 685");
		yield return AssertLabel("CoinsPacks/Lot10/Sprite-Line-Black10/Label-Name", Localization.Get("PurchaseProduct_nno.pack.ultimate"));
		yield return AssertLabel("CoinsPacks/Lot10/Sprite-Line-Blue/Label-Price", "1175.0");
	}
	
	/// <summary>
	/// Reads the alpha of the SpecialOffer UISprite. With true it requires alpha above 0; with
	/// false it requires alpha below 1.
	/// </summary>
	private IEnumerator CheckOfferInBuyCurrency(bool value)
	{
		// Waits until the object has appeared before looking it up by its hierarchy path with
		// GameObject.Find.
		yield return WaitFor(new ObjectAppeared("View-BuyCurrency/SpecialOffer"));
		UnityEngine.GameObject obj  = UnityEngine.GameObject.Find("View-BuyCurrency/SpecialOffer");
		UISprite               spr  = obj.GetComponent<UISprite>();
		if (value)
		{
			Assert.That(spr.alpha, Is.GreaterThan(0.0f));
		}
		else
		{
			Assert.That(spr.alpha, Is.LessThan(1.0f));
		}
	}
}
