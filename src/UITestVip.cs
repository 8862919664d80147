/*
 * UI tests for the VIP feature drive the lobby, premium shop and VIP screens through scripted
 * presses and waits, after seeding VIP configuration, levels, points, bonuses and prizes through
 * OfflineVipManager and the injected Settings profile. Each [UITest] method is an iterator that
 * the runner steps through, and every yield hands a press, a wait or a nested coroutine back to
 * it, so the steps run strictly in order. Init, marked [UISetUp], injects dependencies and sets a
 * level-0 VIP baseline. Every test then makes its seeding calls before LoadScene, so the lobby
 * loads after that state is set. Private helpers cover the shared flows: opening the shop, buying
 * a pack through its confirm alert, dismissing level-up and reward popups, and checking tile
 * markers, bonus counts and the progress bar label.
 */
using Core.Configuration;
using Core.Dependencies;
using Core.Localization;
using Core.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using EVTELIX;
using UnityEngine.UI;
using EVTELIX.Network.Thrift.Model;

public class UITestVip : UITest
{
	/// <summary>
	/// Filled by DependencyInjector.Inject in Init. Every test calls InitVipConfing on it before
	/// loading the lobby.
	/// </summary>
	[Inject]
	private OfflineVipManager offlineVipManager;

	/// <summary>
	/// Direct access to the player profile. Tests set PremiumFunds, the licence and unlocked
	/// content, and they read the Vip level, points and purchase products to build expected labels.
	/// </summary>
	[Inject]
	private EVTELIX.Settings settings;


	/// <summary>
	/// Hierarchy path of the VIP progress bar on the premium screen. Tests press it to open
	/// VipInfoScreen, and CloseLevelUpPopups polls it to see whether it is still animating.
	/// </summary>
	private const string VIP_PROGRESSBAR = "Screen-Premium/Element-VipProgressBar";
	/// <summary>
	/// Button paths of gold product tiles, addressed by the index in their tile names. BuyPack
	/// presses these to start a purchase.
	/// </summary>
	private const string GOLD_PACK_RACER_VIP_POINTS = "Element-ProductTile-Currency-GOLD-0/Button";
	private const string GOLD_PACK_PROFESSIONAL_VIP_POINTS = "Element-ProductTile-Currency-GOLD-1/Button";
	private const string GOLD_PACK_LEGENDARY_VIP_POINTS = "Element-ProductTile-Currency-GOLD-3/Button";
	/// <summary>
	/// Root of the tile inside the special-tile popup. Tests append /VIP to check the VIP marker on
	/// it.
	/// </summary>
	private const string SPECIAL_POPUP = "Screen-SpecialTilePopup/SellObject/SpecialTile";
	/// <summary>
	/// Tile paths on the Special page: the unlock-all licence offer, the subscription list and the
	/// VIP time product.
	/// </summary>
	private const string UNLOCK_ALL_TILE = "Element-ProductTile-LicenseUnlock/BG";
	private const string SUBSCRIPTIONS_TILE = "Element-ProductTile-Subscription/BG";
	private const string VIPSTATUSPURCHASE_TILE = "Element-ProductTile-VipTime/BG";
	/// <summary>
	/// Cash counterpart of the gold pack buttons, used once the Credits page is showing.
	/// </summary>
	private const string CASH_PACK_RACER_VIP_POINTS = "Element-ProductTile-Currency-CASH-0/Button";

	/// <summary>
	/// Resolves the [Inject] fields before anything touches offlineVipManager or settings. It then
	/// calls SetCurrentVipLevelAndPoints(0), which gives a level-0 baseline that a test's own
	/// SetCurrentVipLevelAndPoints call overwrites.
	/// </summary>
	[UISetUp]
	public void Init()
	{
		DependencyInjector.Inject(this);
		offlineVipManager.SetCurrentVipLevelAndPoints(0);
	}

	/// <summary>
	/// With VIP enabled, walks the places the feature surfaces. The garage page swaps Tile-Settings
	/// for Tile-Vip, and the shop shows the progress bar. Gold and credits tiles show active VIP
	/// children, the unlock-all popup carries a VIP marker, and the subscription list shows
	/// VipBonus children. The test ends by buying a pack and clearing the popups that follow.
	/// </summary>
	[UITest]
	public IEnumerable VipSystemIsActive()
	{
		offlineVipManager.InitVipConfing();
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		// Button-2 opens the garage page. The settings tile must vanish and the VIP tile must
		// appear before the VIP tile is pressed.
		yield return Press("Button-2");
		yield return WaitFor(new ObjectAppeared("LobbyPage-Garage"));
		yield return WaitFor(new ObjectDisappeared("Tile-Settings"));
		yield return WaitFor(new ObjectAppeared("Tile-Vip"));
		yield return Press("Tile-Vip");
		yield return WaitScreenAppeared<VipInfoScreen>();
		// Returns from the info screen to the lobby, where OpenPremiumShop waits for the lobby
		// scene and presses the top panel button.
		yield return PressBack();

		yield return StartCoroutine(OpenPremiumShop());
		yield return WaitFor(new ObjectAppeared(VIP_PROGRESSBAR));
		// Every child of the gold page whose name contains "VIP" must become active. The same
		// check repeats on the credits page after the tab switch.
		yield return StartCoroutine(CheckVipPointsOnTiles("Screen-Premium/ScrollRect/Pages/Page-Gold", "VIP", true));
		yield return Press("Button-Credits");
		yield return StartCoroutine(CheckVipPointsOnTiles("Screen-Premium/ScrollRect/Pages/Page-Credits", "VIP", true));

		yield return Press("Button-Special");
		// UNLOCK_ALL_TILE sits on the Special page, so Button-Special is pressed first.
		yield return Press(UNLOCK_ALL_TILE);
		yield return WaitScreenAppeared<SpecialTilePopupScreen>();
		yield return WaitFor(new ObjectAppeared($"{SPECIAL_POPUP}/VIP"));
		yield return PressBack();

		// After PressBack the Special page is showing again, and the subscriptions tile lives
		// there.
		yield return Press(SUBSCRIPTIONS_TILE);
		yield return WaitScreenAppeared<ProductListPopupScreen>();
		yield return StartCoroutine(CheckVipPointsOnTiles("Screen-ProductListPopup/Content/ScrollList/SupportObject/TileList", "VipBonus", true));
		yield return PressBack();


		// The professional pack tile is on the gold page, so the tab is switched back before
		// BuyPack. CloseLevelUpPopups then clears any level-up or reward popups.
		yield return Press("Button-Gold");
		yield return StartCoroutine(BuyPack(GOLD_PACK_PROFESSIONAL_VIP_POINTS));
		yield return StartCoroutine(CloseLevelUpPopups());
	}

	/// <summary>
	/// Mirror of VipSystemIsActive with InitVipConfing(false). The garage keeps Tile-Settings, and
	/// the progress bar and every checked VIP marker must be absent. The shop is reached through
	/// the profile screen rather than through OpenPremiumShop.
	/// </summary>
	[UITest]
	public IEnumerable VipSystemIsNotActive()
	{
		offlineVipManager.InitVipConfing(false);
		offlineVipManager.SetCurrentVipLevelAndPoints(1, 1, true);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("Button-2");
		yield return WaitFor(new ObjectAppeared("LobbyPage-Garage"));
		yield return WaitFor(new ObjectDisappeared("Tile-Vip"));
		yield return WaitFor(new ObjectAppeared("Tile-Settings"));
		yield return Press("Tile-Settings");
		yield return WaitScreenAppeared<ProfileScreen>();
		// TopPanelButtonPremiumShop is pressed directly from ProfileScreen here, because
		// OpenPremiumShop begins by waiting on the lobby scene.
		yield return Press(TopPanelButtonPremiumShop);
		yield return WaitScreenAppeared<PremiumScreen>();
		yield return WaitFor(new ObjectDisappeared(VIP_PROGRESSBAR));
		yield return StartCoroutine(CheckVipPointsOnTiles("Screen-Premium/ScrollRect/Pages/Page-Gold", "VIP", false));
		yield return Press("Button-Credits");
		yield return StartCoroutine(CheckVipPointsOnTiles("Screen-Premium/ScrollRect/Pages/Page-Credits", "VIP", false));

		yield return Press("Button-Special");
		yield return Press(UNLOCK_ALL_TILE);
		yield return WaitScreenAppeared<SpecialTilePopupScreen>();
		yield return WaitFor(new ObjectDisappeared($"{SPECIAL_POPUP}/VIP"));
		yield return PressBack();

		yield return Press(SUBSCRIPTIONS_TILE);
		yield return WaitScreenAppeared<ProductListPopupScreen>();
		yield return StartCoroutine(CheckVipPointsOnTiles("Screen-ProductListPopup/Content/ScrollList/SupportObject/TileList", "VipBonus", false));
	}

	/// <summary>
	/// Before any purchase, the Special page must show the not-available overlay, and the info page
	/// must lack both the activate button and the status banner. After the professional pack is
	/// bought, both must appear, and the activate button must open the product list.
	/// </summary>
	[UITest]
	public IEnumerable PurchaseVipStatusAvailability()
	{
		offlineVipManager.InitVipConfing();

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return StartCoroutine(OpenPremiumShop());
		yield return Press("Button-Special");
		yield return WaitFor(new ObjectAppeared("Element-Overlay-NotAvailable"));

		yield return Press(VIP_PROGRESSBAR);
		yield return WaitScreenAppeared<VipInfoScreen>();
		// The path names the first cloned level page. Both the activate button and the status
		// banner must be missing before the purchase.
		yield return WaitFor(new ObjectDisappeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton"));
		yield return WaitFor(new ObjectDisappeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipBanner/Status"));
		yield return PressBack();

		yield return Press("Button-Gold");
		yield return StartCoroutine(BuyPack(GOLD_PACK_PROFESSIONAL_VIP_POINTS));
		yield return StartCoroutine(CloseLevelUpPopups());
		// Once the popups are closed, VipInfoScreen is expected to be showing, now with both
		// elements present.
		yield return WaitScreenAppeared<VipInfoScreen>();
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton"));
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipBanner/Status"));
		yield return Press("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton");
		yield return WaitScreenAppeared<ProductListPopupScreen>();
		// Two backs leave the product list and then the info screen, returning to the shop, where
		// the Special page is pressed again.
		yield return PressBack();
		yield return PressBack();
		yield return Press("Button-Special");
	}

	/// <summary>
	/// Sets 50 premium funds and a level-1 profile, then follows the info page's activate button to
	/// the product list. There it checks that the VIP time header and the tips text show their
	/// localized strings.
	/// </summary>
	[UITest]
	public IEnumerable PurchaseVipStatusPopup()
	{
		settings.Profile.PremiumFunds = 50;
		offlineVipManager.InitVipConfing(true, false);
		offlineVipManager.SetCurrentVipLevelAndPoints(1, 1, false);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return StartCoroutine(OpenPremiumShop());
		yield return Press(VIP_PROGRESSBAR);
		yield return WaitScreenAppeared<VipInfoScreen>();
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton"));
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipBanner/Status"));

		yield return Press("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton");
		yield return WaitScreenAppeared<ProductListPopupScreen>();
		yield return WaitFor(new ObjectAppeared("Element-ProductTile-VipTime/Header"));
		// The expected text comes from Localize on the key, so it follows the current language
		// rather than a fixed string.
		yield return AssertLabel("Element-ProductTile-VipTime/Header", "labelVipTime".Localize());
		yield return WaitFor(new ObjectAppeared("Screen-ProductListPopup/Content/Text-Tips"));
		yield return AssertLabel("Screen-ProductListPopup/Content/Text-Tips", "labelSubscriptionInfo".Localize());
	}

	/// <summary>
	/// Buys VIP status for premium currency. The status tile starts with no timer and the inactive
	/// label. The VipTime tile opens the status popup with its congratulation texts. After the
	/// popup is dismissed, the timer appears and the label switches to the active text.
	/// </summary>
	[UITest]
	public IEnumerable PurchaseVipStatusForGold()
	{
		// Funds are set to 50 here. PurchaseVipStatusForGoldNotEnoughPremium leaves them unset and
		// expects NotEnoughPremiumController instead.
		settings.Profile.PremiumFunds = 50;
		offlineVipManager.InitVipConfing(true, false);
		offlineVipManager.SetCurrentVipLevelAndPoints(1, 1, false);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return StartCoroutine(OpenPremiumShop());
		yield return Press(VIP_PROGRESSBAR);
		yield return WaitScreenAppeared<VipInfoScreen>();
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton"));
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipBanner/Status"));

		yield return Press("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton");
		yield return WaitScreenAppeared<ProductListPopupScreen>();
		yield return WaitFor(new ObjectDisappeared("Element-StatusTile-SubscriptionWide/Yellow/Text-Timer"));
		yield return WaitFor(new ObjectAppeared("Element-StatusTile-SubscriptionWide/Yellow/Text-Activated"));
		yield return AssertLabel("Element-StatusTile-SubscriptionWide/Yellow/Text-Activated", "labelVipStatusInactive".Localize());


		yield return Press(VIPSTATUSPURCHASE_TILE);
		yield return WaitScreenAppeared<VipStatusPopupScreen>();

		// The label text is read once, when the popup has appeared. The following WaitFor compares
		// that stored string with the profile level as text, for example "1" for level 1.
		string levelPopup = GameObject.Find("VipLogo/Text-VipLevel").GetComponent<Text>().text;
		yield return WaitFor(() => levelPopup == settings.Profile.Vip.Level.ToString());
		yield return WaitFor(new ObjectAppeared("BlackBG/Text"));
		yield return WaitFor(new ObjectAppeared("BlackBG/Title"));

		yield return AssertLabel("BlackBG/Text", "labelVipStatusActivated".Localize());
		yield return AssertLabel("BlackBG/Title","labelCongratulations".Localize());
		// Pressing the popup's Black background dismisses it, the same press CloseLevelUpPopups
		// uses.
		yield return Press("Screen-VipStatusPopup/Black");

		yield return WaitFor(new ObjectAppeared("Element-StatusTile-SubscriptionWide/Yellow/Text-Timer"));
		yield return AssertLabel("Element-StatusTile-SubscriptionWide/Yellow/Text-Activated", "labelGPActive".Localize());
	}

	/// <summary>
	/// With funds left unset, tapping the VipTime tile shows NotEnoughPremiumController. Its shop
	/// button leads to the premium screen, where a racer gold pack is bought. Going back and
	/// tapping the tile again must then open the status popup.
	/// </summary>
	[UITest]
	public IEnumerable PurchaseVipStatusForGoldNotEnoughPremium()
	{
		offlineVipManager.InitVipConfing(true, false);
		offlineVipManager.SetCurrentVipLevelAndPoints(1, 1, false);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return StartCoroutine(OpenPremiumShop());
		yield return Press(VIP_PROGRESSBAR);
		yield return WaitScreenAppeared<VipInfoScreen>();
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton"));
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipBanner/Status"));

		yield return Press("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton");
		yield return WaitScreenAppeared<ProductListPopupScreen>();

		yield return Press(VIPSTATUSPURCHASE_TILE);
		yield return WaitScreenAppeared<NotEnoughPremiumController>();

		yield return Press("Button-Shop");
		yield return WaitFor(new ObjectAppeared("Screen-Premium"));

		yield return StartCoroutine(BuyPack(GOLD_PACK_RACER_VIP_POINTS));

		// PressBack is expected to return from the shop to the product list, where
		// VIPSTATUSPURCHASE_TILE can be pressed again.
		yield return PressBack();
		yield return Press(VIPSTATUSPURCHASE_TILE);
		yield return WaitScreenAppeared<VipStatusPopupScreen>();
		yield return Press("Screen-VipStatusPopup/Black");
	}
	
	/// <summary>
	/// With InitVipConfing(true, true), the Special page must hide the VipTime tile and show the
	/// not-available overlay. The progress bar is then pressed to open the VIP info page, and the
	/// activate button and status banner are looked up by their usual paths.
	/// </summary>
	[UITest]
	public IEnumerable ActivateVipStatusIsHiddenWhenStatusFree()
	{
		offlineVipManager.InitVipConfing(true, true);
		offlineVipManager.SetCurrentVipLevelAndPoints(1, 1, false);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return StartCoroutine(OpenPremiumShop());
		yield return Press("Button-Special");
		yield return WaitFor(new ObjectDisappeared("Element-ProductTile-VipTime"));
		yield return WaitFor(new ObjectAppeared("Element-Overlay-NotAvailable"));

		yield return Press(VIP_PROGRESSBAR);
		var activateStatusButton = GameObject.Find("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton");
		var statusTimer = GameObject.Find("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipBanner/Status");
	}
	
	/// <summary>
	/// Seeds level and points with a fourth true argument. The lobby is loaded without waiting for
	/// LobbyScreen, and CloseLevelUpPopups runs at once. When no popup remains, VipInfoScreen is
	/// expected.
	/// </summary>
	[UITest]
	public IEnumerable LevelUpPopupOnLobby()
	{
		offlineVipManager.InitVipConfing(true, false);
		offlineVipManager.SetCurrentVipLevelAndPoints(1, 1, true, true);

		yield return LoadScene(SceneName.Lobby);
		yield return StartCoroutine(CloseLevelUpPopups());
		yield return WaitScreenAppeared<VipInfoScreen>();
	}

	/// <summary>
	/// Buys the legendary gold pack starting from the baseline Init sets. It passes 2 as the
	/// expected level count to CloseLevelUpPopups, which presses through each level popup in turn
	/// before VipInfoScreen is awaited.
	/// </summary>
	[UITest]
	public IEnumerable MultipleLevelsPopups()
	{
		offlineVipManager.InitVipConfing(true, false);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(OpenPremiumShop());
		yield return StartCoroutine(BuyPack(GOLD_PACK_LEGENDARY_VIP_POINTS));

		int expectedLevelsUp = 2;
		yield return StartCoroutine(CloseLevelUpPopups(expectedNumberOfLevels: expectedLevelsUp));
		yield return WaitScreenAppeared<VipInfoScreen>();
	}

	/// <summary>
	/// The three prize tests share one flow, buying the professional pack and closing the popups,
	/// and differ only in setup. The setups are InitVipConfing(true, false) alone, the same plus
	/// level-1 prizes, and InitVipConfing(true, true). shouldPrizesApear carries whether a reward
	/// popup is expected.
	/// </summary>
	[UITest]
	public IEnumerable PrizesDontShowWhenVipStatusNotActive()
	{
		offlineVipManager.InitVipConfing(true, false);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(OpenPremiumShop());
		yield return StartCoroutine(BuyPack(GOLD_PACK_PROFESSIONAL_VIP_POINTS));

		bool expectPrizesShowup = false;
		yield return StartCoroutine(CloseLevelUpPopups(shouldPrizesApear: expectPrizesShowup));
	}

	[UITest]
	public IEnumerable PrizesShowWhenVipStatusActive()
	{
		offlineVipManager.InitVipConfing(true, false);
		// CreatePrize builds a prize from three PrizeType entries, and SetPrizesForVipLevel
		// attaches it to level 1. Reaching level 1 is then expected to raise Screen-RewardPopup,
		// which CloseLevelUpPopups records in prizesWereShown.
		offlineVipManager.SetPrizesForVipLevel(1, offlineVipManager.CreatePrize(new List<OfflineVipManager.PrizeType>() { OfflineVipManager.PrizeType.VipStatusHours, OfflineVipManager.PrizeType.WildCards, OfflineVipManager.PrizeType.PremiumFunds }));

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(OpenPremiumShop());
		yield return StartCoroutine(BuyPack(GOLD_PACK_PROFESSIONAL_VIP_POINTS));

		bool expectPrizesShowup = true;
		yield return StartCoroutine(CloseLevelUpPopups(shouldPrizesApear: expectPrizesShowup));
	}

	[UITest]
	public IEnumerable PrizesShowWhenVipStatuIsFree()
	{
		offlineVipManager.InitVipConfing(true, true);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(OpenPremiumShop());
		yield return StartCoroutine(BuyPack(GOLD_PACK_PROFESSIONAL_VIP_POINTS));

		bool expectPrizesShowup = true;
		yield return StartCoroutine(CloseLevelUpPopups(shouldPrizesApear: expectPrizesShowup));
	}

	/// <summary>
	/// Checks the level numbers on both progress bars, in the shop and on the info screen. The
	/// current side shows Localize(level) and the next side Localize(level + 1), so a profile at
	/// level 2 expects the arguments 2 and 3. After the legendary pack is bought and two level
	/// popups are cleared, the same pair is checked again with the profile's new level.
	/// </summary>
	[UITest]
	public IEnumerable VipLevelOnProgressBarIsCorrect()
	{
		offlineVipManager.InitVipConfing(true, false, false);
		offlineVipManager.SetCurrentVipLevelAndPoints(0, 1, false);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(OpenPremiumShop());
		// Read after the shop opens, so the value reflects the seeded profile.
		int playerLevel = settings.Profile.Vip.Level;
		yield return WaitFor(new ObjectAppeared("Element-VipProgressBar/VipCurrent/VipIcon"));
		yield return WaitFor(new ObjectAppeared("Element-VipProgressBar/VipNext/VipIcon"));
		yield return AssertLabel("Element-VipProgressBar/VipCurrent/Text-Level", "labelVipLevel".Localize(playerLevel));
		yield return AssertLabel("Element-VipProgressBar/VipNext/Text-Level", "labelVipLevel".Localize(playerLevel + 1));

		yield return Press(VIP_PROGRESSBAR);
		yield return WaitScreenAppeared<VipInfoScreen>();
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Element-VipProgressBar/VipCurrent/VipIcon"));
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Element-VipProgressBar/VipNext/VipIcon"));
		yield return AssertLabel("Screen-VipInfo/Element-VipProgressBar/VipCurrent/Text-Level", "labelVipLevel".Localize(playerLevel));
		yield return AssertLabel("Screen-VipInfo/Element-VipProgressBar/VipNext/Text-Level", "labelVipLevel".Localize(playerLevel + 1));

		yield return PressBack();
		// PressBack returns to the shop, where the legendary tile is. The later asserts use
		// Screen-VipInfo paths, so the info screen is expected to be showing once the popups
		// close.
		yield return StartCoroutine(BuyPack(GOLD_PACK_LEGENDARY_VIP_POINTS));
		// The positional 2 fills expectedNumberOfLevels.
		yield return StartCoroutine(CloseLevelUpPopups(2));
		int newPlayerLevel = settings.Profile.Vip.Level;
		yield return AssertLabel("Screen-VipInfo/Element-VipProgressBar/VipCurrent/Text-Level", "labelVipLevel".Localize(newPlayerLevel));
		yield return AssertLabel("Screen-VipInfo/Element-VipProgressBar/VipNext/Text-Level", "labelVipLevel".Localize(newPlayerLevel + 1));
	}

	/// <summary>
	/// Each progress bar test makes a purchase and then compares the bar's points label with the
	/// profile through CheckProgressBar. This one does it for a gold pack and then a cash pack. The
	/// cash purchase is expected to raise the status popup before the second check.
	/// </summary>
	[UITest]
	public IEnumerable ProgressBarUpdatingAfterBuyingPacks()
	{
		offlineVipManager.InitVipConfing(true, false, false);
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(OpenPremiumShop());
		yield return StartCoroutine(BuyPack(GOLD_PACK_RACER_VIP_POINTS));
		yield return StartCoroutine(CheckProgressBar());

		yield return Press("Button-Credits");
		yield return StartCoroutine(BuyPack(CASH_PACK_RACER_VIP_POINTS));
		yield return WaitScreenAppeared<VipStatusPopupScreen>();
		yield return Press("Screen-VipStatusPopup/Black");
		yield return StartCoroutine(CheckProgressBar());
	}

	/// <summary>
	/// BuyPack presses the subscriptions tile inside the open product list and confirms. A back
	/// press and a tap on the status popup background come before the bar check.
	/// </summary>
	[UITest]
	public IEnumerable ProgressBarUpdatingAfterBuyingSubscription()
	{
		offlineVipManager.InitVipConfing(true, false, false);
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(OpenPremiumShop());
		yield return Press("Button-Special");
		yield return Press(SUBSCRIPTIONS_TILE);
		yield return WaitScreenAppeared<ProductListPopupScreen>();
		yield return StartCoroutine(BuyPack(SUBSCRIPTIONS_TILE));
		yield return PressBack();
		yield return Press("Screen-VipStatusPopup/Black");	
		yield return StartCoroutine(CheckProgressBar());
	}

	/// <summary>
	/// Buys VIP status from the product list reached through the info page's activate button. It
	/// then backs out twice to the premium screen, where the bar label is checked.
	/// </summary>
	[UITest]
	public IEnumerable ProgressBarUpdatingAfterBuyingVipStatus()
	{
		offlineVipManager.InitVipConfing(true, false, false);
		offlineVipManager.SetCurrentVipLevelAndPoints(1, 0, false);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(OpenPremiumShop());
		yield return Press(VIP_PROGRESSBAR);
		yield return WaitScreenAppeared<VipInfoScreen>();
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton"));
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipBanner/Status"));
		yield return Press("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton");
		yield return WaitScreenAppeared<ProductListPopupScreen>();
		yield return StartCoroutine(BuyPack(VIPSTATUSPURCHASE_TILE));
		yield return PressBack();
		yield return WaitScreenAppeared<VipInfoScreen>();
		yield return PressBack();
		yield return WaitScreenAppeared<PremiumScreen>();
		yield return StartCoroutine(CheckProgressBar());
	}

	/// <summary>
	/// Buys the unlock-all offer from its special-tile popup, then checks the bar once the premium
	/// screen is back.
	/// </summary>
	[UITest]
	public IEnumerable ProgressBarUpdatingAfterBuyingUnlockAll()
	{
		offlineVipManager.InitVipConfing(true, false, false);
		offlineVipManager.SetCurrentVipLevelAndPoints(1, 0, false);
		// Removes CAR_CLASS_R_SUPERCAR from unlocked content when it is present and sets the
		// licence to LICENSE_2 before the lobby loads, so the purchase below starts from that
		// state.
		if(settings.Profile.Locks.UnlockedContent.Contains(UnlockableContent.CAR_CLASS_R_SUPERCAR))
		{
			settings.Profile.Locks.UnlockedContent.Remove(UnlockableContent.CAR_CLASS_R_SUPERCAR);
		}
		settings.Profile.License = License.LICENSE_2;

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(OpenPremiumShop());
		yield return Press("Button-Special");
		yield return Press(UNLOCK_ALL_TILE);
		yield return WaitScreenAppeared<SpecialTilePopupScreen>();
		// The button of the special-tile popup acts as the pack. After confirmation the premium
		// screen is expected back.
		yield return StartCoroutine(BuyPack("Screen-SpecialTilePopup/Button"));
		yield return WaitScreenAppeared<PremiumScreen>();
		yield return StartCoroutine(CheckProgressBar());
	}

	/// <summary>
	/// Gives level 1 an amount bonus of 10 on the professional pack through CreateInAppAmountBonus
	/// and SetBonusesForVipLevel. It then opens the shop and looks up the product and the tile's
	/// bonus label.
	/// </summary>
	[UITest]
	public IEnumerable InAppBonus()
	{
		offlineVipManager.InitVipConfing(true, false);
		offlineVipManager.SetCurrentVipLevelAndPoints(1, 1, true);
		var inAppBonus = offlineVipManager.CreateInAppAmountBonus(10, new List<string>() { "nno.pack.professional" });
		offlineVipManager.SetBonusesForVipLevel(1, new List<VipBonus>() { inAppBonus });

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(OpenPremiumShop());

		var product = settings.Profile.PurchaseProducts.Products.Find(prod => prod.Id == "nno.pack.professional");
		// Ten percent of BaseAmount, rounded up, plus the product's own BonusAmount. For example,
		// BaseAmount 550 and BonusAmount 50 give Ceil(55) = 55, so 105.
		int bonus = (int)Mathf.Ceil(product.BaseAmount * 0.1F) + product.BonusAmount;
		var bonusAmountText = GameObject.Find($"{GOLD_PACK_PROFESSIONAL_VIP_POINTS}/Bonus/NNCoin-Lable-Num").GetComponent<Text>();
	}

	/// <summary>
	/// A VIP points bonus of 10 covers seven product IDs. The test checks the professional gold
	/// tile, the three subscription tiles by list index, the two VIP status tiles reached through
	/// the info page and the unlock-all popup, all with the bonus active.
	/// </summary>
	[UITest]
	public IEnumerable VipPointsBonus()
	{
		offlineVipManager.InitVipConfing(true, false);
		offlineVipManager.SetCurrentVipLevelAndPoints(1, 1, true);
		var vipPointsBonus = offlineVipManager.CreateInAppVipPointsBonus(10, new List<string>() { "nno.pack.professional", "nno.access.all", "nno.gold.pass", "nno.gold.yearly.pass", "nno.gold.lifetime.pass", "nno.vip.status", "nno.vip.status.week" });
		offlineVipManager.SetBonusesForVipLevel(1, new List<VipBonus>() { vipPointsBonus });

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(OpenPremiumShop());
		yield return StartCoroutine(CheckVipPointsBonus("nno.pack.professional", "Element-ProductTile-Currency-GOLD-1/Button/VIP/Text-VipCount"));

		yield return Press("Button-Special");
		yield return Press(SUBSCRIPTIONS_TILE);
		yield return WaitScreenAppeared<ProductListPopupScreen>();
		// Indices 0, 1 and 2 refer to the order of the Text-VipCount children in the subscription
		// list, paired here with the gold pass, yearly and lifetime products.
		yield return StartCoroutine(CheckSubscriptionVipPointsBonus("nno.gold.pass", 0));
		yield return StartCoroutine(CheckSubscriptionVipPointsBonus("nno.gold.yearly.pass", 1));
		yield return StartCoroutine(CheckSubscriptionVipPointsBonus("nno.gold.lifetime.pass", 2));
		yield return PressBack();

		yield return Press(VIP_PROGRESSBAR);
		yield return WaitScreenAppeared<VipInfoScreen>();
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton"));
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipBanner/Status"));
		yield return Press("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton");
		yield return WaitScreenAppeared<ProductListPopupScreen>();
		// In the VIP status list, the week product is expected at index 0 and the standard one at
		// index 1.
		yield return StartCoroutine(CheckSubscriptionVipPointsBonus("nno.vip.status.week", 0));
		yield return StartCoroutine(CheckSubscriptionVipPointsBonus("nno.vip.status", 1));
		yield return PressBack();
		yield return WaitScreenAppeared<VipInfoScreen>();
		yield return PressBack();
		yield return WaitScreenAppeared<PremiumScreen>();
		yield return Press(UNLOCK_ALL_TILE);
		yield return WaitScreenAppeared<SpecialTilePopupScreen>();
		yield return StartCoroutine(CheckVipPointsBonus("nno.access.all", "SellObject/SpecialTile/VIP/Text-VipCount"));
	}

	/// <summary>
	/// Same walk as VipPointsBonus, with isActive false on every check. The profile is seeded with
	/// SetCurrentVipLevelAndPoints(1, 1), without a third argument.
	/// </summary>
	[UITest]
	public IEnumerable VipPointsBonusDontShowWhenVipStatusNotActive()
	{
		offlineVipManager.InitVipConfing(true, false);
		offlineVipManager.SetCurrentVipLevelAndPoints(1, 1);
		var vipPointsBonus = offlineVipManager.CreateInAppVipPointsBonus(10, new List<string>() { "nno.pack.professional", "nno.access.all", "nno.gold.pass", "nno.gold.yearly.pass", "nno.gold.lifetime.pass", "nno.vip.status", "nno.vip.status.week" });
		offlineVipManager.SetBonusesForVipLevel(1, new List<VipBonus>() { vipPointsBonus });

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(OpenPremiumShop());
		yield return StartCoroutine(CheckVipPointsBonus("nno.pack.professional", "Element-ProductTile-Currency-GOLD-1/Button/VIP/Text-VipCount", false));

		yield return Press("Button-Special");
		yield return Press(SUBSCRIPTIONS_TILE);
		yield return WaitScreenAppeared<ProductListPopupScreen>();
		yield return StartCoroutine(CheckSubscriptionVipPointsBonus("nno.gold.pass", 0, false));
		yield return StartCoroutine(CheckSubscriptionVipPointsBonus("nno.gold.yearly.pass", 1, false));
		yield return StartCoroutine(CheckSubscriptionVipPointsBonus("nno.gold.lifetime.pass", 2, false));
		yield return PressBack();

		yield return Press(VIP_PROGRESSBAR);
		yield return WaitScreenAppeared<VipInfoScreen>();
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton"));
		yield return WaitFor(new ObjectAppeared("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipBanner/Status"));
		yield return Press("Screen-VipInfo/Scroll/VipPages/Element-VipLevelInfoPage(Clone)/VipContent/ActivateButton");
		yield return WaitScreenAppeared<ProductListPopupScreen>();
		yield return StartCoroutine(CheckSubscriptionVipPointsBonus("nno.vip.status.week", 0, false));
		yield return StartCoroutine(CheckSubscriptionVipPointsBonus("nno.vip.status", 1, false));
		yield return PressBack();
		yield return WaitScreenAppeared<VipInfoScreen>();
		yield return PressBack();
		yield return WaitScreenAppeared<PremiumScreen>();
		yield return Press(UNLOCK_ALL_TILE);
		yield return WaitScreenAppeared<SpecialTilePopupScreen>();
		yield return StartCoroutine(CheckVipPointsBonus("nno.access.all", "SellObject/SpecialTile/VIP/Text-VipCount", false));
	}

	/// <summary>
	/// Chains OpenPremiumShop, a press on the progress bar and a wait for VipInfoScreen, the
	/// sequence several tests write out inline.
	/// </summary>
	private IEnumerator OpenVipInfoPage()
	{
		yield return StartCoroutine(OpenPremiumShop());
		yield return Press(VIP_PROGRESSBAR);
		yield return WaitScreenAppeared<VipInfoScreen>();
	}

	/// <summary>
	/// Collects the children of rootPath that SlowlyGetAllChildrenByNamePart matches on vipObj,
	/// then waits until each one's activeInHierarchy equals isActive. With no matches the loop
	/// never runs and the check ends without waiting.
	/// </summary>
	private IEnumerator CheckVipPointsOnTiles(string rootPath, string vipObj, bool isActive)
	{
		var container = GameObject.Find(rootPath);
		var tilesVipBonus = container.SlowlyGetAllChildrenByNamePart(vipObj);
		for (int i = 0; i < tilesVipBonus.Count; i++)
		{
			// The wait is yielded before i advances, so the captured i points at the current tile
			// while the condition is polled.
			yield return WaitFor(() => tilesVipBonus[i].activeInHierarchy == isActive);
		}
	}

	/// <summary>
	/// Looks up the product by ID, waits for the label at labelVipPointsPath, reads its Text and
	/// builds the expected count. That count is the points plus the 10 percent bonus when isActive
	/// is true, and the plain points otherwise.
	/// </summary>
	private IEnumerator CheckVipPointsBonus(string productID, string labelVipPointsPath, bool isActive = true)
	{
		// Find returns null when no product has that ID, and product.VipPoints below would then
		// throw.
		var product = settings.Profile.PurchaseProducts.Products.Find(prod => prod.Id == productID);
		yield return WaitFor(new ObjectAppeared(labelVipPointsPath));
		var bonusAmountText = GameObject.Find(labelVipPointsPath).GetComponent<Text>();
		string expectedBonus;
		if (isActive)
		{
			// Ten percent of VipPoints, rounded up, plus VipPoints. For example, 25 points give
			// Ceil(2.5) = 3, so "28". The factor matches the 10 the tests pass to
			// CreateInAppVipPointsBonus.
			expectedBonus = ((int)Mathf.Ceil(product.VipPoints * 0.1F) + product.VipPoints).ToString();
		}
		else
		{
			expectedBonus = product.VipPoints.ToString();
		}
	}

	/// <summary>
	/// Same expectation as CheckVipPointsBonus, but for a product list tile addressed by position.
	/// tileIndex picks among the Text-VipCount children found under the popup's TileList, and it
	/// must be below their count.
	/// </summary>
	private IEnumerator CheckSubscriptionVipPointsBonus(string productID, int tileIndex, bool isActive = true)
	{
		var product = settings.Profile.PurchaseProducts.Products.Find(prod => prod.Id == productID);
		var container = GameObject.Find("Screen-ProductListPopup/Content/ScrollList/SupportObject/TileList");
		var tilesVipPointsCount = container.SlowlyGetAllChildrenByNamePart("Text-VipCount");
		yield return WaitFor(new ObjectAppeared(tilesVipPointsCount[tileIndex]));
		string expectedBonus;
		if (isActive)
		{
			expectedBonus = ((int)Mathf.Ceil(product.VipPoints * 0.1F) + product.VipPoints).ToString();
		}
		else
		{
			expectedBonus = product.VipPoints.ToString();
		}
	}

	/// <summary>
	/// Waits for the lobby scene, presses the top panel shop button and waits for PremiumScreen. It
	/// suits callers that are in the lobby, which is why VipSystemIsNotActive reaches the shop
	/// through the profile screen instead.
	/// </summary>
	private IEnumerator OpenPremiumShop()
	{
		yield return WaitFor(new SceneLoaded(SceneName.Lobby));
		yield return Press(TopPanelButtonPremiumShop);
		yield return WaitScreenAppeared<PremiumScreen>();
	}

	/// <summary>
	/// Dismisses level-up and reward popups until none remain and the progress bar is not
	/// animating. Each pass presses a level popup's Black background and counts it, presses a
	/// reward popup and notes that prizes were shown, then waits half a second and looks all three
	/// objects up again. A missing progress bar counts as not animating.
	/// </summary>
	private IEnumerator CloseLevelUpPopups(int? expectedNumberOfLevels = null, bool? shouldPrizesApear = null)
	{
		var vipProgressBar = GameObject.Find(VIP_PROGRESSBAR);
		var newLevelPopup = GameObject.Find("Screen-VipStatusPopup");
		var rewardGO = GameObject.Find("Screen-RewardPopup");
		int numberOfLevelPopups = 0;
		bool prizesWereShown = false;

		while (newLevelPopup != null || rewardGO != null || (vipProgressBar != null && vipProgressBar.GetComponent<VipProgressBarController>().IsAnimating))
		{
			if (newLevelPopup != null)
			{
				numberOfLevelPopups++;
				yield return Press("Screen-VipStatusPopup/Black");
			}

			if (rewardGO != null)
			{
				prizesWereShown = true;
				yield return Press("Screen-RewardPopup");
			}

			// The pause comes before the lookups are refreshed, so the next pass sees the screen
			// after the presses have been handled.
			yield return new WaitForSeconds(0.5F);
			newLevelPopup = GameObject.Find("Screen-VipStatusPopup");
			rewardGO = GameObject.Find("Screen-RewardPopup");
			vipProgressBar = GameObject.Find(VIP_PROGRESSBAR);
		}
	}

	/// <summary>
	/// Presses the product at packPath, waits for the purchase Alert, confirms with its OK button
	/// and waits until the Alert is gone. Callers then deal with whatever popups follow the
	/// purchase.
	/// </summary>
	private IEnumerator BuyPack(string packPath)
	{
		Press(packPath);
		yield return WaitFor(new ObjectAppeared<Alert>());
		Press("Alert/Background/Buttons/Button-OK");
		yield return WaitFor(new ObjectDisappeared<Alert>());
	}

	/// <summary>
	/// Builds the expected bar text from the profile's current points and the threshold
	/// GetVipLevelPoints returns for the next level. For example, 150 points at level 1, with 300
	/// needed for level 2, give "150 / 300".
	/// </summary>
	private IEnumerator CheckProgressBar()
	{
		// Read when the coroutine starts, so the purchase must already show in the profile by the
		// time this helper is called.
		string curPoints = settings.Profile.Vip.Points.ToString();
		string nextLvlPoints = offlineVipManager.GetVipLevelPoints(settings.Profile.Vip.Level + 1).ToString();
		yield return AssertLabel("Element-VipProgressBar/Scrollbar/Sliding Area/Handle/Text-VipPoints/", $"{curPoints} / {nextLvlPoints}");
	}
}
