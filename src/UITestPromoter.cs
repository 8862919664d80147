/*
 * UI tests for the lobby's promoter crew member, run as coroutines that edit the offline profile,
 * reload the lobby, press UI paths and yield until objects or labels match. Init puts a promoter
 * with a 10-second cooldown into the profile. Each test then changes profile fields or the shared
 * promoter object before reloading, so those changes reach the freshly built screen. Private
 * helpers handle navigation, accept-button state and the three icon states. SetEventCooldown swaps
 * in StatusUpdatingGameEventManager, which throws if the UI asks to prepare a race for an event
 * marked completed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using EVTELIX;
using UnityEngine.UI;
using N2O.Flow;
using N2O.Localization;
using EVTELIX.Network.Thrift.Model;
using EVTELIX.Network.Thrift.Util;

/// <summary>
/// Tests are iterator methods marked [UITest] that yield the base class's scene, press and wait
/// steps, with helpers started through StartCoroutine.
/// </summary>
public class UITestPromoter : UITest
{
	/*
	 * DATA
	 */
	private Settings settings;
	/// <summary>
	/// One promoter instance is built by Init and placed in the profile's crew, so later edits to
	/// its LastUseTime or CooldownInSeconds change the crew member the screens read without
	/// reassigning it.
	/// </summary>
	private CrewMember promoter;
	private ApplicationEventDispatcher applicationEventDispatcher;


	/*
	 * CONTRUCTOR
	 */
	public UITestPromoter()
	{
	}



	/*
	 * INIT
	 */
	[UISetUp]
	public void Init()
	{
		// The `as` cast gives null when the resolved Settings is not an OfflineSettings, and every
		// later profile access would then throw; these tests need the offline settings.
		settings = DependencyInjector.Resolve<Settings>() as OfflineSettings;
		applicationEventDispatcher = DependencyInjector.Resolve<ApplicationEventDispatcher>();
		// A new CrewMember on each Init means cooldown and last-use edits made by one test do not
		// carry into the next.
		promoter = new CrewMember()
		{
			Speciality = CrewSpeciality.PROMOTER,
			CooldownInSeconds = 10
		};

		// Assigning by key replaces any promoter already in the crew.
		settings.Profile.Crew[CrewSpeciality.PROMOTER] = promoter;
		settings.Profile.CrossSessionData.LastPlayedEventType = 30;
	}



	/*
	 * ICON
	 */
	#region ICON
	[UITest]
	public IEnumerable CheckLobbyPromoterIcon()
	{
		// Phase one: no promoter in the crew and the promoter content locked, with the ready and
		// sleep marks cleared so the icon starts in its normal state.
		settings.Profile.CrossSessionData.CrewMemberPromoterReadyMark = false;
		settings.Profile.CrossSessionData.CrewMemberPromoterSleepOnLastCheck = false;
		settings.Profile.Crew[CrewSpeciality.PROMOTER] = null;
		// Removal is guarded by Contains, so the step works whether or not the content was
		// unlocked beforehand.
		if(settings.Profile.Locks.UnlockedContent.Contains(UnlockableContent.CREW_PROMOTER))
		{
			settings.Profile.Locks.UnlockedContent.Remove(UnlockableContent.CREW_PROMOTER);
		}
		// The lobby is reloaded after each profile edit, so the screen is rebuilt from the changed
		// data.
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return Press("NavigationButtons/Button-3");
		yield return StartCoroutine(CheckForPromoterIconNormal());
		// While locked, pressing the promoter shows a Ticker that comes and goes and the lobby
		// stays put, rather than the promoter screen opening.
		yield return Press("Panel-CREW/Promoter");

		yield return WaitFor(new UITest.ObjectAppeared<Ticker>());
		yield return WaitFor(new UITest.ObjectDisappeared<Ticker>());
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return StartCoroutine(CheckForPromoterIconNormal());

		// Phase two: the content is unlocked and the promoter restored, so pressing the icon now
		// opens PromoterController, and going back leaves the icon normal.
		settings.Profile.CrossSessionData.CrewMemberPromoterReadyMark = false;
		settings.Profile.CrossSessionData.CrewMemberPromoterSleepOnLastCheck = false;
		settings.Profile.Locks.UnlockedContent.Add(UnlockableContent.CREW_PROMOTER);
		settings.Profile.Crew[CrewSpeciality.PROMOTER] = promoter;

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return Press("NavigationButtons/Button-3");
		yield return StartCoroutine(CheckForPromoterIconNormal());
		yield return Press("Panel-CREW/Promoter");
		yield return WaitScreenAppeared<PromoterController>();
		yield return PressBack();
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(CheckForPromoterIconNormal());

		// Phase three: LastUseTime is set to now, so with the 10-second cooldown from Init the
		// promoter is asleep until about 10 seconds have passed.
		settings.Profile.Crew[CrewSpeciality.PROMOTER] = promoter;
		promoter.LastUseTime =  DateUtils.ToUnixTimestamp(System.DateTime.Now);
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return Press("NavigationButtons/Button-3");
		yield return StartCoroutine(CheckForPromoterIconSleep());
		yield return Press("Panel-CREW/Promoter");
		yield return WaitScreenAppeared<PromoterController>();
		yield return PressBack();
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(CheckForPromoterIconSleep());
		// Waits out the 10-second cooldown; for example, last use at t and cooldown 10 gives a
		// ready icon from t+10. If Init's cooldown changes, this wait has to change with it.
		yield return new WaitForSeconds(10f);
		yield return StartCoroutine(CheckForPromoterIconReady());
		yield return Press("Panel-CREW/Promoter");
		yield return WaitScreenAppeared<PromoterController>();
		yield return PressBack();
		yield return WaitScreenAppeared<LobbyScreen>();
		// Opening the promoter screen once while it is ready turns the icon back to normal.
		yield return StartCoroutine(CheckForPromoterIconNormal());
	}
	#endregion



	/*
	 * PROGRESS
	 */
	#region PROGRESS
	[UITest]
	public IEnumerable CheckLobbyPromoterProgress()
	{
		// Race count and maximum both 0: the progress bar and its image are expected to be hidden.
		settings.Profile.CrossSessionData.CrewMemberPromoterReadyMark = false;
		settings.Profile.CrossSessionData.CrewMemberPromoterSleepOnLastCheck = false;
		settings.Profile.PromoterRacesCount = 0;
		settings.Profile.CrossSessionData.PromoterRacesMaximum = 0;
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return Press("NavigationButtons/Button-3");
		yield return StartCoroutine(CheckForPromoterIconNormal());
		yield return WaitFor(new UITest.ObjectDisappeared("Panel-CREW/Promoter/Promoter-Progress"));
		yield return WaitFor(new UITest.ObjectDisappeared("Panel-CREW/Promoter/Promoter-Progress/Image-Promoter-Progress"));

		// With count 10 and maximum 10 the progress objects are expected to be shown.
		settings.Profile.PromoterRacesCount = 10;
		settings.Profile.CrossSessionData.PromoterRacesMaximum = 10;
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return Press("NavigationButtons/Button-3");
		yield return StartCoroutine(CheckForPromoterIconNormal());
		yield return WaitFor(new UITest.ObjectAppeared("Panel-CREW/Promoter/Promoter-Progress"));
		yield return WaitFor(new UITest.ObjectAppeared("Panel-CREW/Promoter/Promoter-Progress/Image-Promoter-Progress"));
		Image progressImage = GameObject.Find("Panel-CREW/Promoter/Promoter-Progress/Image-Promoter-Progress").GetComponent<Image>();

		// With count 10 and maximum 20 the progress objects are still expected to be shown.
		settings.Profile.PromoterRacesCount = 10;
		settings.Profile.CrossSessionData.PromoterRacesMaximum = 20;
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return Press("NavigationButtons/Button-3");
		yield return StartCoroutine(CheckForPromoterIconNormal());
		yield return WaitFor(new UITest.ObjectAppeared("Panel-CREW/Promoter/Promoter-Progress"));
		yield return WaitFor(new UITest.ObjectAppeared("Panel-CREW/Promoter/Promoter-Progress/Image-Promoter-Progress"));
		progressImage = GameObject.Find("Panel-CREW/Promoter/Promoter-Progress/Image-Promoter-Progress").GetComponent<Image>();
	}
	#endregion



	/*
	 * EVENT
	 */
	#region EVENT
	[UITest]
	public IEnumerable CheckPromoterEventTabWithUnlockedEvents()
	{
		// No event is on cooldown here, so both event buttons keep their lock icons and Accept
		// stays disabled whichever event is selected.
		yield return StartCoroutine(OpenEventsTab());
		yield return AssertLabel("Header/Button-Events/Label", "labelPromoterUnlockEvent".Localize());
		yield return AssertLabel("Label-Info", "labelPromoterEventSUnAvblStaus".Localize());
		yield return AssertLabel("01-Button-Events/Label", "labelPromoterUnlockRC".Localize());
		yield return AssertLabel("02-Button-Events/Label", "labelPromoterUnlockDB".Localize());
		yield return WaitFor(new UITest.ObjectAppeared("01-Button-Events/EventPin-Icon/Lock-Icon"));
		yield return WaitFor(new UITest.ObjectAppeared("02-Button-Events/EventPin-Icon/Lock-Icon"));
		yield return StartCoroutine(CheckAcceptButton(false));
		yield return Press("01-Button-Events");
		yield return StartCoroutine(CheckAcceptButton(false));
		yield return Press("02-Button-Events");
		yield return StartCoroutine(CheckAcceptButton(false));
		// Back closes the promoter screen.
		yield return PressBack();
		yield return WaitScreenDisappeared<PromoterController>();
	}

	/// <summary>
	/// Unlocking each event in turn: button 01 stands for CLAN_TOURNAMENT and button 02 for
	/// DRIVERS_BATTLE, as the ticker labels at the end of each half show.
	/// </summary>
	[UITest]
	public IEnumerable CheckPromoterEventTabWithLockedEventsAndUnlockThem()
	{
		// A 1-second promoter cooldown keeps the promoter from blocking Accept when this test
		// starts.
		promoter.CooldownInSeconds = 1;
		// Must run before OpenEventsTab, which reloads the lobby, so the events tab is built with
		// the clan tournament event already completed and cooling down.
		SetEventCooldown(EventType.CLAN_TOURNAMENT);

		yield return StartCoroutine(OpenEventsTab());
		yield return AssertLabel("Label-Info", "labelPromoterEventSAvblStaus".Localize());
		yield return WaitFor(new UITest.ObjectDisappeared("01-Button-Events/EventPin-Icon/Lock-Icon"));
		yield return WaitFor(new UITest.ObjectAppeared("02-Button-Events/EventPin-Icon/Lock-Icon"));
		yield return StartCoroutine(CheckAcceptButton(false));
		yield return Press("02-Button-Events");
		yield return StartCoroutine(CheckAcceptButton(false));
		yield return Press("01-Button-Events");
		// Accept is enabled only when the selected event is the one on cooldown; selecting button
		// 02 first shows it stays disabled for a locked event.
		yield return StartCoroutine(CheckAcceptButton(true));
		yield return Press("Button-Accept");
		yield return WaitScreenDisappeared<PromoterController>();

		yield return WaitFor(new UITest.ObjectAppeared("Ticker"));
		// The ticker text is the unlock label filled with the localized name of the event type.
		yield return AssertLabel("Ticker/BG-Ticker/Text", "labelPromoterEventUnlTiker".Localize(EventType.CLAN_TOURNAMENT.ToString().Localize()));

		// The second half puts DRIVERS_BATTLE on cooldown, and the events tab is expected to show
		// button 02 unlocked and button 01 locked.
		SetEventCooldown(EventType.DRIVERS_BATTLE);

		yield return StartCoroutine(OpenEventsTab());
		yield return AssertLabel("Label-Info", "labelPromoterEventSAvblStaus".Localize());
		yield return WaitFor(new UITest.ObjectDisappeared("02-Button-Events/EventPin-Icon/Lock-Icon"));
		yield return WaitFor(new UITest.ObjectAppeared("01-Button-Events/EventPin-Icon/Lock-Icon"));
		yield return StartCoroutine(CheckAcceptButton(false));
		yield return Press("01-Button-Events");
		yield return StartCoroutine(CheckAcceptButton(false));
		yield return Press("02-Button-Events");
		yield return StartCoroutine(CheckAcceptButton(true));
		yield return Press("Button-Accept");
		yield return WaitScreenDisappeared<PromoterController>();

		yield return WaitFor(new UITest.ObjectAppeared("Ticker"));
		yield return AssertLabel("Ticker/BG-Ticker/Text", "labelPromoterEventUnlTiker".Localize(EventType.DRIVERS_BATTLE.ToString().Localize()));
	}

	/// <summary>
	/// LastUseTime now with a 600-second cooldown keeps the promoter asleep for the whole test, so
	/// Accept on the events tab leads to the crew cooldown dialog instead of the unlock.
	/// </summary>
	[UITest]
	public IEnumerable PromoterCanBeActivatedWhenUnlockEvent()
	{
		Price price = settings.GetPrice(network_crewConstants.CREW_AWAKE_PRICELIST[CrewSpeciality.PROMOTER]);
		promoter.LastUseTime = DateUtils.ToUnixTimestamp(System.DateTime.Now);
		promoter.CooldownInSeconds = 600;
		SetEventCooldown(EventType.CLAN_TOURNAMENT);

		yield return StartCoroutine(OpenEventsTab());
		yield return Press("01-Button-Events");
		// The Promoter/Lock object is the sleeping-promoter marker seen after selecting the event.
		yield return WaitFor(new UITest.ObjectAppeared("Promoter/Lock"));
		yield return Press("Button-Accept");
		yield return WaitScreenAppeared<VMCrewCooldown>();
		yield return WaitFor(new UITest.ObjectAppeared("Background/Button-Activation"));
		yield return WaitFor(new UITest.ObjectAppeared("Background/ButtonCancel"));
		yield return AssertLabel("Background/Label", "labelActivateCrewMember".Localize());
		yield return WaitFor(new UITest.ObjectAppeared("Background/Sprite-Border"));
		string priceLabel = GameObject.Find("Background/Button-Activation/Container/Label-FundsPremium").GetComponent<UILabel>().text;
		// Cancel first checks that the dialog closes without side effects, before the real
		// activation attempt.
		yield return Press("Background/ButtonCancel");
		yield return WaitScreenDisappeared<VMCrewCooldown>();

		yield return Press("Button-Accept");
		yield return WaitScreenAppeared<VMCrewCooldown>();
		// At this point the profile's premium funds are not raised, and activation is expected to
		// open NotEnoughPremiumController.
		yield return Press("Background/Button-Activation");
		yield return WaitScreenAppeared<NotEnoughPremiumController>();
		yield return PressBack();
		yield return WaitScreenDisappeared<NotEnoughPremiumController>();

		// With 100 premium funds activation is expected to succeed. The lobby is not reloaded
		// here, so OpenPromoterFromLobby starts from the lobby left after the dialogs close.
		settings.Profile.PremiumFunds = 100;
		yield return StartCoroutine(OpenPromoterFromLobby());
		yield return Press("Header/Button-Events");
		yield return Press("01-Button-Events");
		yield return Press("Button-Accept");
		yield return WaitScreenAppeared<VMCrewCooldown>();
		yield return Press("Background/Button-Activation");
		yield return WaitScreenDisappeared<VMCrewCooldown>();
		// A successful activation closes both the cooldown dialog and the promoter screen before
		// the unlock ticker appears.
		yield return WaitScreenDisappeared<PromoterController>();

		yield return WaitFor(new UITest.ObjectAppeared("Ticker"));
		yield return AssertLabel("Ticker/BG-Ticker/Text", "labelPromoterEventUnlTiker".Localize(EventType.CLAN_TOURNAMENT.ToString().Localize()));
	}
	#endregion



	/*
	 * MULTIPLIER
	 */
	#region MULTIPLIER
	[UITest]
	public IEnumerable CheckPromoterMultipliersTab()
	{
		// Checks the default Consumables tab: the inactive-bonus info label, the rules hint and
		// four buttons labelled for 3, 10, 50 and 200 races.
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(OpenPromoterFromLobby());

		yield return WaitFor(new UITest.ObjectAppeared("Container-Consumables"));
		yield return AssertLabel("Header/Button-Consumables/Label", "labelPromoterConsMult".Localize());
		yield return WaitFor(new UITest.ObjectAppeared("Label-Info"));
		yield return AssertLabel("Label-Info", "labelPromoterConsBonusUnActv".Localize());
		yield return AssertLabel("Container-Consumables/Label-Rules", "labelPromoterMultHint".Localize());
		yield return WaitFor(new UITest.ObjectAppeared("Container-Consumables/01-Button-Consumables/Label"));
		yield return AssertLabel("Container-Consumables/01-Button-Consumables/Label", "labelPromoterConsBonus3".Localize());
		yield return WaitFor(new UITest.ObjectAppeared("Container-Consumables/02-Button-Consumables/Label"));
		yield return AssertLabel("Container-Consumables/02-Button-Consumables/Label", "labelPromoterConsBonus10".Localize());
		yield return WaitFor(new UITest.ObjectAppeared("Container-Consumables/03-Button-Consumables/Label"));
		yield return AssertLabel("Container-Consumables/03-Button-Consumables/Label", "labelPromoterConsBonus50".Localize());
		yield return WaitFor(new UITest.ObjectAppeared("Container-Consumables/04-Button-Consumables/Label"));
		yield return AssertLabel("Container-Consumables/04-Button-Consumables/Label", "labelPromoterConsBonus200".Localize());
	}

	[UITest]
	public IEnumerable PromoterMultipliersCanBePurchased()
	{
		// Premium prices for the 10-, 50- and 200-race multipliers are read from the settings
		// price list by their IDs.
		string priceFor10Races = settings.GetPrice(network_crewConstants.CREW_PROMOTER_10_RACES_PRICE_ID).PremiumAmount.ToString();
		string priceFor50Races = settings.GetPrice(network_crewConstants.CREW_PROMOTER_50_RACES_PRICE_ID).PremiumAmount.ToString();
		string priceFor200Races = settings.GetPrice(network_crewConstants.CREW_PROMOTER_200_RACES_PRICE_ID).PremiumAmount.ToString();

		// A 1-second cooldown and 10000 premium funds keep the promoter awake and the player able
		// to pay, so each purchase goes through.
		promoter.CooldownInSeconds = 1;
		settings.Profile.PremiumFunds = 10000;
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(OpenPromoterFromLobby());
		yield return WaitFor(new UITest.ObjectAppeared("Container-Consumables"));
		// Buying the first option is expected to show the labelEnoughDoublePrizesAlready ticker
		// rather than a purchase.
		yield return Press("Container-Consumables/01-Button-Consumables");
		yield return Press("Button-Accept");
		yield return WaitFor(new UITest.ObjectAppeared("Ticker"));
		yield return AssertLabel("Ticker/BG-Ticker/Text", "labelEnoughDoublePrizesAlready".Localize());

		// CheckMultiplierPurchase leaves the lobby showing, which lets OpenPromoterFromLobby run
		// next without a scene reload.
		yield return StartCoroutine(CheckMultiplierPurchase("02", priceFor10Races));
		yield return StartCoroutine(OpenPromoterFromLobby());
		yield return AssertLabel("Label-Info", "labelPromoterConsBonusActive".Localize("10"));

		yield return StartCoroutine(CheckMultiplierPurchase("03", priceFor50Races));
		yield return StartCoroutine(OpenPromoterFromLobby());
		// After buying the 10-race and then the 50-race option, the info label is expected to show
		// the active bonus filled with "20".
		yield return AssertLabel("Label-Info", "labelPromoterConsBonusActive".Localize("20"));

		yield return StartCoroutine(CheckMultiplierPurchase("04", priceFor200Races));
	}

	/// <summary>
	/// Mirrors the event activation test, but the sleeping promoter is reached through a multiplier
	/// purchase.
	/// </summary>
	[UITest]
	public IEnumerable PromoterCanBeActivatedWhenPurchaceMultiplier()
	{
		Price price = settings.GetPrice(network_crewConstants.CREW_AWAKE_PRICELIST[CrewSpeciality.PROMOTER]);
		promoter.LastUseTime = DateUtils.ToUnixTimestamp(System.DateTime.Now);
		promoter.CooldownInSeconds = 600;

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return StartCoroutine(OpenPromoterFromLobby());
		yield return WaitFor(new UITest.ObjectAppeared("Container-Consumables"));
		yield return Press("Container-Consumables/02-Button-Consumables");
		yield return Press("Button-Accept");
		yield return WaitScreenAppeared<VMCrewCooldown>();
		yield return WaitFor(new UITest.ObjectAppeared("Background/Button-Activation"));
		yield return WaitFor(new UITest.ObjectAppeared("Background/ButtonCancel"));
		yield return AssertLabel("Background/Label", "labelActivateCrewMember".Localize());
		yield return WaitFor(new UITest.ObjectAppeared("Background/Sprite-Border"));
		string priceLabel = GameObject.Find("Background/Button-Activation/Container/Label-FundsPremium").GetComponent<UILabel>().text;
		yield return Press("Background/ButtonCancel");
		yield return WaitScreenDisappeared<VMCrewCooldown>();

		yield return Press("Button-Accept");
		yield return WaitScreenAppeared<VMCrewCooldown>();
		yield return Press("Background/Button-Activation");
		yield return WaitScreenAppeared<NotEnoughPremiumController>();
		yield return PressBack();
		yield return WaitScreenDisappeared<NotEnoughPremiumController>();

		// The premium funds are raised to 500 before the second activation attempt, this time on
		// the 50-race option (button 03), which is expected to succeed and show the multiplier
		// ticker.
		settings.Profile.PremiumFunds = 500;
		yield return StartCoroutine(OpenPromoterFromLobby());
		yield return Press("Container-Consumables/03-Button-Consumables");
		yield return Press("Button-Accept");
		yield return WaitScreenAppeared<VMCrewCooldown>();
		yield return Press("Background/Button-Activation");
		yield return WaitScreenDisappeared<VMCrewCooldown>();
		yield return WaitScreenDisappeared<PromoterController>();

		yield return WaitFor(new UITest.ObjectAppeared("Ticker"));
		yield return AssertLabel("Ticker/BG-Ticker/Text", "labelPromoterMultipActivTiker".Localize());
	}
	#endregion



	/*
	 * IMPLEMENTATION
	 */
	private IEnumerator CheckMultiplierPurchase(string buttonNumber, string price)
	{
		// buttonNumber is the two-digit prefix of the consumable button name, such as "02" giving
		// "Container-Consumables/02-Button-Consumables".
		yield return Press("Container-Consumables/" + buttonNumber + "-Button-Consumables");
		string priceLabel = GameObject.Find("Container-Consumables/" + buttonNumber + "-Button-Consumables/Label-Price").GetComponent<UILabel>().text;
		yield return Press("Button-Accept");
		// The purchase closes PromoterController, and a ticker with the multiplier-activated label
		// follows.
		yield return WaitScreenDisappeared<PromoterController>();
		yield return WaitFor(new UITest.ObjectAppeared("Ticker"));
		yield return AssertLabel("Ticker/BG-Ticker/Text", "labelPromoterMultipActivTiker".Localize());
	}

	/// <summary>
	/// Loads no scene, so the lobby must already be showing when this starts.
	/// </summary>
	private IEnumerator OpenPromoterFromLobby()
	{
		yield return Press("NavigationButtons/Button-3");
		yield return Press("Panel-CREW/Promoter");
		yield return WaitScreenAppeared<PromoterController>();
	}

	/// <summary>
	/// Reloads the lobby first, so profile or event changes made before the call are shown, then
	/// waits for the events container, info label and both event buttons before returning.
	/// </summary>
	private IEnumerator OpenEventsTab()
	{
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return Press("NavigationButtons/Button-3");
		yield return Press("Panel-CREW/Promoter");
		yield return WaitScreenAppeared<PromoterController>();
		yield return WaitFor(new UITest.ObjectAppeared("Button-Accept"));
		yield return Press("Header/Button-Events");
		yield return WaitFor(new UITest.ObjectAppeared("Container-Events"));
		yield return WaitFor(new UITest.ObjectAppeared("Label-Info"));
		yield return WaitFor(new UITest.ObjectAppeared("01-Button-Events"));
		yield return WaitFor(new UITest.ObjectAppeared("02-Button-Events"));
	}

	/// <summary>
	/// The button reference is found once and the lambda reads its IsEnabled on each poll until it
	/// matches. If "View-Promoter/Button-Accept" is missing, GetComponent throws on the null that
	/// Find returns.
	/// </summary>
	private IEnumerator CheckAcceptButton(bool isEnabled)
	{
		NoBindingButton acceptButton = GameObject.Find("View-Promoter/Button-Accept").GetComponent<NoBindingButton>();
		yield return WaitFor(() => acceptButton.IsEnabled == isEnabled);
	}

	/// <summary>
	/// Puts one event of the current car into a completed, cooling-down state while it is guarded
	/// against race preparation.
	/// </summary>
	private void SetEventCooldown(EventType eventType)
	{
		StatusUpdatingGameEventManager testGameEventManager = new StatusUpdatingGameEventManager();
		// The replacement component stays registered after this call, so the PrepareRace guard
		// also covers the steps that follow.
		DependencyInjector.ReplaceComponent<GameEventManager>(testGameEventManager);
		testGameEventManager.LoadEventsForCurrentCar(null);
		GameEvent eventCar7 = settings.Profile.PlayerCars.CurrentCar.FindEventByType(eventType);
		// 6000 seconds puts the next activation 100 minutes ahead, well past the end of any test.
		eventCar7.NextActivationTime = System.DateTime.Now.AddSeconds(6000);
		eventCar7.State = EventState.COMPLETED;
		// Sends the changed events to listeners before CheckAndResetPrepares runs on the new
		// manager, so that check sees the completed state.
		applicationEventDispatcher.FireOnGameEventsSync(settings.Profile.PlayerCars.CurrentCar, null);
		testGameEventManager.CheckAndResetPrepares();
	}

	/// <summary>
	/// Normal state: base icon shown, with overlay, ready mark and sleep image all hidden.
	/// </summary>
	private IEnumerator CheckForPromoterIconNormal()
	{
		yield return WaitFor(new UITest.ObjectAppeared("Panel-CREW/Promoter"));
		yield return WaitFor(new UITest.ObjectAppeared("Panel-CREW/Promoter/Image-PromoterIcon"));
		yield return WaitFor(new UITest.ObjectDisappeared("Panel-CREW/Promoter/Image-PromoterIcon-Overlay"));
		yield return WaitFor(new UITest.ObjectDisappeared("Panel-CREW/Promoter/Promoter-Ready"));
		yield return WaitFor(new UITest.ObjectDisappeared("Panel-CREW/Promoter/Image-Promoter-Sleep"));
	}

	/// <summary>
	/// Sleep state: overlay and sleep image shown, ready mark hidden.
	/// </summary>
	private IEnumerator CheckForPromoterIconSleep()
	{
		yield return WaitFor(new UITest.ObjectAppeared("Panel-CREW/Promoter"));
		yield return WaitFor(new UITest.ObjectAppeared("Panel-CREW/Promoter/Image-PromoterIcon"));
		yield return WaitFor(new UITest.ObjectAppeared("Panel-CREW/Promoter/Image-PromoterIcon-Overlay"));
		yield return WaitFor(new UITest.ObjectDisappeared("Panel-CREW/Promoter/Promoter-Ready"));
		yield return WaitFor(new UITest.ObjectAppeared("Panel-CREW/Promoter/Image-Promoter-Sleep"));
	}

	/// <summary>
	/// Ready state: ready mark shown, with overlay and sleep image hidden.
	/// </summary>
	private IEnumerator CheckForPromoterIconReady()
	{
		yield return WaitFor(new UITest.ObjectAppeared("Panel-CREW/Promoter"));
		yield return WaitFor(new UITest.ObjectAppeared("Panel-CREW/Promoter/Image-PromoterIcon"));
		yield return WaitFor(new UITest.ObjectDisappeared("Panel-CREW/Promoter/Image-PromoterIcon-Overlay"));
		yield return WaitFor(new UITest.ObjectAppeared("Panel-CREW/Promoter/Promoter-Ready"));
		yield return WaitFor(new UITest.ObjectDisappeared("Panel-CREW/Promoter/Image-Promoter-Sleep"));
	}
}

/// <summary>
/// Offline event manager for tests that turns any race preparation for a completed event into an
/// exception.
/// </summary>
class StatusUpdatingGameEventManager : OfflineGameEventManager
{
	/*
	 * CONTRUCTOR
	 */
	public StatusUpdatingGameEventManager()
	{
	}

	/// <summary>
	/// Throws for COMPLETED events before reaching the base method, so a screen that tries to
	/// prepare such a race fails the running test; every other state goes to the offline base
	/// behaviour unchanged.
	/// </summary>
	public override void PrepareRace (GameEvent gameEvent, System.Action onSuccess, System.Action<System.Exception> onFailure = null)
	{
		if(gameEvent.State == EventState.COMPLETED)
		{
			throw new System.Exception("RacePrepare request should not be sent");
		}

		base.PrepareRace(gameEvent, onSuccess, onFailure);
	}
}
