/*
 * UI tests that drive the upgrade and gearbox-tuning screens through a scripted lobby, each as a
 * step sequence whose yielded waits, presses and label checks are run one at a time by the test
 * runner. Most tests first change the shared profile in settings (money, inventory, unit prices,
 * unlocked tuning content, tutorial marker), then load the Lobby scene, so the screens are built
 * from that state. They reach the upgrade categories through NavigationButtons/Button-2 and
 * Tile-Upgrades. Init must fill the service fields before any test reads them. SetPrices and
 * SetAttributes price every unit at 20, which the install tests then assert on screen.
 */
using System.Collections;
using System.Collections.Generic;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Client.Thrift.Model;
using N2O.Guid;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using N2O.Server.ServerLogic.Battle;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// Inherits the press, wait, assert, scene-loading and race-running coroutines, the offline profile
/// factory and shared button paths from UITestWithRaces; every test below yields through them.
/// </summary>
public class UITestUpgrades : UITestWithRaces
{
	/// <summary>
	/// Services resolved once in Init; the tests read and change their state directly instead of
	/// going through the UI.
	/// </summary>
	UIManager uiManager;
	Settings settings;
	EnvironmentManager env;
	MarketManager marketManager;
	GameEventManager gameEventManager;
	ApplicationEventDispatcher applicationEventDispatcher;

	/// <summary>
	/// Runs as the setup step; every field is null until it does, and almost every test
	/// dereferences settings first.
	/// </summary>
	[UISetUp]
	public void Init()
	{
		uiManager = DependencyInjector.Resolve<UIManager>();
		settings = DependencyInjector.Resolve<Settings>();
		env = DependencyInjector.Resolve<EnvironmentManager>();
		marketManager = DependencyInjector.Resolve<MarketManager>();
		gameEventManager = DependencyInjector.Resolve<GameEventManager>();
		applicationEventDispatcher = DependencyInjector.Resolve<ApplicationEventDispatcher>();
	}

	[UITest]
	public IEnumerable OpenNotEnoughConsumablesPopupWhenInstallingUpgrade()
	{
		// Gives the current stock car a fresh upgrade set so the unit prices set below apply to a
		// known tree.
		settings.Profile.PlayerCars.CurrentCar.StockCar.Upgrades = offlineModeManager.CreateUpgrades();

		// 2000 covers the money part of both unit prices (2 × 1000), and with no premium funds and
		// no inventory the only shortfall is the 10 weight kits each price asks for.
		settings.Profile.Funds = 2000;
		settings.Profile.PremiumFunds = 0;
		settings.Profile.InventoryItems = null;

		Price price = new Price()
		{
			Amount = 1000,
			Consumables = new Dictionary<Consumable, int>
			{
				{ Consumable.WEIGHT_REDUCTION_KIT, 10 }
			},
			PremiumAmount = 0
		};

		// Only Unit_1 and Unit_2 of the weight assembly get this price; the test presses list
		// elements 0000 and 0001 and expects the kit shortfall for both.
		OfflineModeManager.SetPrice(settings.Profile.PlayerCars.CurrentCar.StockCar.Upgrades.Weight.Unit_1, price,
			UpgradeBlueprintType.WHITE);

		OfflineModeManager.SetPrice(settings.Profile.PlayerCars.CurrentCar.StockCar.Upgrades.Weight.Unit_2, price,
			UpgradeBlueprintType.WHITE);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		// Button-2 opens the lobby tab holding the Upgrades tile; the tile press then opens the
		// category screen.
		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Upgrades");
		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return Press("WEIGHT");
		yield return WaitScreenAppeared<UpgradesScreenController>();

		// Selecting a list element is what shows the install button, so the test waits for it
		// before pressing.
		yield return Press("List/Element-0000");
		yield return WaitFor(new ObjectAppeared(UpgradesButtonInstall));
		yield return Press(UpgradesButtonInstall);
		// The popup lists the missing items; the second grid item must read the required kit
		// count, 10, taken from the Price above.
		yield return WaitScreenAppeared<NotEnoughFundsAndConsumablesController>();
		yield return AssertLabel("View-NotEnoughFundsAndConsumables/Grid/Item2-ConsumableItem/Label-ConsumableAmount",
			"10");
		// After the popup's Ok, the install is expected to go through anyway: the Remove label
		// must read the localized installed text.
		yield return Press("View-NotEnoughFundsAndConsumables/Button-Ok");
		yield return WaitScreenAppeared<UpgradesScreenController>();

		yield return AssertLabel("Remove/Label-Remove", "labelUpgradeInstalled".Localize());

		yield return Press("List/Element-0001");
		yield return WaitFor(new ObjectAppeared(UpgradesButtonInstall));
		yield return Press(UpgradesButtonInstall);
		yield return WaitScreenAppeared<NotEnoughFundsAndConsumablesController>();
		yield return AssertLabel("View-NotEnoughFundsAndConsumables/Grid/Item2-ConsumableItem/Label-ConsumableAmount",
			"10");
		yield return Press("View-NotEnoughFundsAndConsumables/Button-Ok");
		yield return WaitScreenAppeared<UpgradesScreenController>();

		yield return AssertLabel("Remove/Label-Remove", "labelUpgradeInstalled".Localize());

		// Two back presses unwind Upgrades, then Categories, back to the lobby.
		yield return PressBack();
		yield return WaitScreenAppeared<VMUpgradeCategories>();
		yield return PressBack();
		yield return WaitScreenAppeared<LobbyScreen>();
	}

	[UITest]
	public IEnumerable OpenUpgradesAndInstallUpgrades()
	{
		// Funds equal the price exactly (1000 against 1000), so the install is affordable with
		// nothing to spare.
		settings.Profile.PlayerCars.CurrentCar.StockCar.Upgrades = offlineModeManager.CreateUpgrades();
		settings.Profile.Funds = 1000;
		Price price = new Price()
		{
			Amount = 1000,
			PremiumAmount = 0
		};
		OfflineModeManager.SetPrice(settings.Profile.PlayerCars.CurrentCar.StockCar.Upgrades.Weight.Unit_1, price,
			UpgradeBlueprintType.WHITE);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Upgrades");
		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return Press("WEIGHT");
		yield return WaitScreenAppeared<UpgradesScreenController>();
		// The list is filled after the screen appears, so the first element is awaited before
		// reading any labels.
		yield return WaitFor(new ObjectAppeared("Upgrades/ListContainer/List/Element-0000"));

		// The money label must show the Amount from the Price above as text, here "1000".
		yield return AssertLabel("Label-MoneyAmount", price.Amount.ToString());

		yield return Press("Upgrades/ListContainer/List/Element-0000");
		yield return WaitFor(new ObjectAppeared(UpgradesButtonInstall));
		yield return Press(UpgradesButtonInstall);
		yield return WaitScreenAppeared<UpgradesScreenController>();

		// The remove label appears only after the install completes, so it is awaited before its
		// text is checked.
		yield return WaitFor(new ObjectAppeared("Price/Remove/Label-Remove"));
		yield return AssertLabel("Price/Remove/Label-Remove", "labelUpgradeInstalled".Localize());

		yield return PressBack();
		yield return WaitScreenAppeared<VMUpgradeCategories>();
		yield return PressBack();
		yield return WaitScreenAppeared<LobbyScreen>();
	}

	[UITest]
	public IEnumerable Upgrades()
	{
		// Runs on whatever profile and prices are already loaded; no state is set before the scene
		// loads.
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Upgrades");

		// Category button names on the upgrade categories screen; each one is opened, probed and
		// closed in order.
		string[] pivots = new[] {
			"WEIGHT",
			"FORCED_INDUCTION",
			"DRIVETRAIN",
			"NITRO",
			"ENGINE",
			"INTAKE",
			"TIRES"
		};

		for (int i = 0; i < pivots.Length; i++)
		{
			yield return WaitScreenAppeared<VMUpgradeCategories>();
			yield return Press(pivots[i]);
			yield return WaitScreenAppeared<UpgradesScreenController>();

			// Probes the first four list elements of each category, so each category must list at
			// least four.
			for (int elementId = 0; elementId < 4; elementId++)
			{
				// ToString("0000") pads the index, e.g. 2 gives "Element-0002".
				GameObject button = GameObject.Find("Upgrades/ListContainer/List/Element-" + elementId.ToString("0000"));
				// The press is sent straight to the object with no yield between down and up, so
				// no frame passes for the selection to animate.
				button.SendMessage("OnPress", true);
				button.SendMessage("OnPress", false);

				GameObject valueGo = GameObject.Find("View-UpgradesScreen/Info/Price/NotFree/Item1-Money/Label-MoneyAmount");
				UILabel value = valueGo.GetComponent<UILabel>();
				// The price is checked only when the money label under the NotFree group is
				// visible (finalAlpha above zero); a hidden label skips the check for that
				// element.
				if (value.finalAlpha > 0)
				{
					yield return AssertLabel("View-UpgradesScreen/Info/Price/NotFree/Item1-Money/Label-MoneyAmount", "20");
				}
			}

			yield return Press(TopPanelButtonBack);
			yield return WaitScreenDisappeared<UpgradesScreenController>();
		}
	}

	[UITest]
	public IEnumerable UpgradesInstallNotEnoughMoney()
	{
		// Zero money, zero premium and no inventory make every unit unaffordable once SetPrices
		// sets each at 20.
		settings.Profile.Funds = 0;
		settings.Profile.PremiumFunds = 0;
		settings.Profile.InventoryItems = null;

		// Item refresh runs before SetPrices so the new prices are written onto the current car's
		// upgrade tree that the Lobby will read.
		marketManager.RefreshProfileItems();
		SetPrices();

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");

		yield return Press("Tile-Upgrades");

		// Same categories as in Upgrades but in a different order, so each category is opened
		// after a different predecessor.
		string[] pivots = new[]
		{
			"DRIVETRAIN",
			"FORCED_INDUCTION",
			"WEIGHT",
			"NITRO",
			"ENGINE",
			"INTAKE",
			"TIRES"
		};

		for (int i = 0; i < pivots.Length; i++)
		{
			yield return WaitScreenAppeared<VMUpgradeCategories>();
			// A fixed one-second pause after the categories screen returns, before the next
			// category button is pressed.
			yield return new WaitForSeconds(1);
			string pivot = pivots[i];
			yield return Press(pivot);
			yield return WaitScreenAppeared<UpgradesScreenController>();

			yield return Press("Upgrades/ListContainer/List/Element-0000");

			yield return Press(UpgradesButtonInstall);

			// With funds at zero the chain is: money-and-consumables popup, then Ok leads to the
			// not-enough-premium popup, whose Shop button opens the premium screen.
			yield return WaitScreenAppeared<NotEnoughFundsAndConsumablesController>();

			yield return Press("Button-Ok");

			yield return WaitScreenAppeared<NotEnoughPremiumController>();

			yield return Press("Button-Shop");

			yield return WaitScreenAppeared<PremiumScreen>();

			// Backing out of the premium screen must land on the upgrades screen, not the
			// categories screen; a second back then closes upgrades.
			yield return Press(TopPanelButtonBack);

			yield return WaitScreenAppeared<UpgradesScreenController>();

			yield return Press(TopPanelButtonBack);

			yield return WaitScreenDisappeared<UpgradesScreenController>();
		}
	}

	[UITest]
	public IEnumerable UpgradesInstallEnoughMoney()
	{
		// One million of each currency: at most 28 installs (7 categories × 4 units) at 20 each
		// spend 560, so no install can run short.
		settings.Profile.Funds = 1000000;
		settings.Profile.PremiumFunds = 1000000;
		settings.Profile.InventoryItems = null;

		marketManager.RefreshProfileItems();
		SetPrices();

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");

		yield return Press("Tile-Upgrades");

		// Every category is visited, Weight last; each installs its first four units.
		string[] pivots = new[]
		{
			"NITRO",
			"DRIVETRAIN",
			"FORCED_INDUCTION",
			"ENGINE",
			"INTAKE",
			"TIRES",
			"WEIGHT"
		};

		for (int i = 0; i < pivots.Length; i++)
		{
			yield return WaitScreenAppeared<VMUpgradeCategories>();
			yield return new WaitForSeconds(1);
			string pivot = pivots[i];
			yield return Press(pivot);
			yield return WaitScreenAppeared<UpgradesScreenController>();

			for (int elementId = 0; elementId < 4; elementId++)
			{
				yield return Press("Upgrades/ListContainer/List/Element-" + elementId.ToString("0000"));

				// The label is searched for anywhere in the scene; the price is checked only when
				// one is active, since GameObject.Find returns only active objects.
				GameObject amount = GameObject.Find("Label-MoneyAmount");
				if (amount != null)
				{
					yield return AssertLabel("Label-MoneyAmount", "20");
				}

				yield return (Press(UpgradesButtonInstall));

				// After each install the Free label must read the localized owned text, confirming
				// the unit was bought.
				yield return (AssertLabel("Label-Free", "labelOwned".Localize()));
			}

			// Pause before leaving so the last install settles before the back press.
			yield return new WaitForSeconds(1);

			yield return Press(TopPanelButtonBack);

			yield return WaitScreenDisappeared<UpgradesScreenController>();
		}
	}

	[UITest]
	public IEnumerable CheckUpgradeTileCounterMark()
	{
		// Builds a new stock car and player car and makes it current, so the events and awards
		// below belong to this car only.
		Car stockCar = offlineModeManager.CreateStockCar("alfa_gt_v6", "Test Car");
		settings.Cars.AddCar(stockCar);
		PlayerCar playerCar = offlineModeManager.CreatePlayerCar(stockCar);
		settings.Profile.PlayerCars.Add(playerCar);
		settings.Profile.PlayerCars.CurrentCar = playerCar;

		// Events must be loaded for the new current car before FindEventByType can return its
		// training event.
		gameEventManager.LoadEventsForCurrentCar();

		GameEvent gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.TRAINING);

		// Fixes the opponent and distance by hand so the race is set before it is loaded.
		gameEvent.ManualOpponentCar = offlineModeManager.CreateOpponentCar(stockCar);
		gameEvent.ManualDistance = Distance.DISTANCE_1_8;

		(applicationEventDispatcher).FireOnGameEventsSync(settings.Profile.PlayerCars.CurrentCar);
		gameEventManager.CheckAndResetPrepares();

		settings.Profile.CrossSessionData.LastPlayedEventType = 1;

		// Starts the race on the training event's track; the scene name is only known to start
		// with "Race".
		uiManager.LoadRace<GameEventRace>(gameEvent.RaceTrack);

		yield return WaitFor(new SceneLoadedStartsWith("Race"));

		// Starts the race scene, then drives it with perfect shifts and polls each fixed update
		// until the player's car has finished.
		yield return StartCoroutine(StartRaceScene());
		yield return StartCoroutine(RunRaceOnPerfects());

		while (!env.GetDragRaceEnvironment().PlayerController.Finished)
		{
			yield return new WaitForFixedUpdate();
		}

		// After the win result screen is handled, the flow is expected to return to the lobby.
		yield return StartCoroutine(CheckWinRaceResultScreen());

		yield return WaitScreenAppeared<LobbyScreen>();
		yield return Press("NavigationButtons/Button-2");

		// The Upgrades tile counter must equal the number of awards the offline profile handed out
		// during the race.
		yield return AssertLabel("Tile-Upgrades/Info/Mark/Label-Mark",
			offlineModeManager.NumberOfCreatedAwards.ToString());
	}

	[UITest]
	public IEnumerable CheckGarageUpgradesShortcut()
	{
		// Checks that both routes, the garage Btn-Upgrade and the lobby Upgrades tile, open the
		// categories screen and that back returns to the screen that opened it.
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");

		yield return Press("Tile-MyCars");

		yield return WaitScreenAppeared<GarageScreen>();

		yield return Press("Btn-Upgrade");

		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return PressBack();

		yield return WaitScreenAppeared<GarageScreen>();

		yield return PressBack();

		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");

		yield return Press("Tile-Upgrades");

		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return PressBack();

		yield return WaitScreenAppeared<LobbyScreen>();
	}

	[UITest]
	public IEnumerable RemoveUpgrade()
	{
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Upgrades");
		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return Press("TIRES");
		yield return WaitScreenAppeared<UpgradesScreenController>();

		// Counts only active list children, so hidden elements are excluded from the random pick
		// below.
		int itemsCount = GameObject.Find("View-UpgradesScreen/Upgrades/ListContainer/List")
			.GetComponent<Transform>().GetActiveChildCount();
		// Random.Range with int bounds excludes the maximum, so with 4 active items the index is 0
		// to 3, e.g. "Element-0002".
		yield return Press("Upgrades/ListContainer/List/Element-" + Random.Range(0, itemsCount).ToString("0000"));
		yield return Press(UpgradesButtonInstall);

		// Install replaces the install button with Remove; removing must hide Remove and bring the
		// install button back.
		yield return WaitFor(new ObjectAppeared("Button-Remove"));
		yield return Press("Button-Remove");
		yield return WaitFor(new ObjectDisappeared("Button-Remove"));
		yield return WaitFor(new ObjectAppeared(UpgradesButtonInstall));

		yield return PressBack();
		yield return WaitScreenDisappeared<UpgradesScreenController>();
		yield return WaitScreenAppeared<VMUpgradeCategories>();
	}

	[UITest]
	public IEnumerable RemoveAllUpgrades()
	{
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Upgrades");
		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return Press("NITRO");
		yield return WaitScreenAppeared<UpgradesScreenController>();

		// Installs Nitro units 0, 1 and 2 one after another; each install is awaited before the
		// next selection.
		yield return Press("Element-0000");
		yield return Press(UpgradesButtonInstall);
		yield return WaitScreenAppeared<UpgradesScreenController>();
		yield return WaitFor(new ObjectDisappeared(UpgradesButtonInstall));
		// Looked up only after the install, because GameObject.Find returns active objects only
		// and the remove buttons are shown once a unit is installed.
		GameObject removeButton = GameObject.Find("View-UpgradesScreen/Info/Buttons/Button-Remove");
		yield return WaitFor(new ObjectAppeared(removeButton));
		GameObject removeAllButton = GameObject.Find("View-UpgradesScreen/Info/Buttons/Button-RemoveAll");

		yield return Press("Element-0001");
		yield return Press(UpgradesButtonInstall);
		// The cached Remove All button is polled until its NoBindingButton reports enabled after
		// each further install.
		yield return WaitFor(() => removeAllButton.GetComponent<NoBindingButton>().IsEnabled == true);

		yield return Press("Element-0002");
		yield return Press(UpgradesButtonInstall);
		yield return WaitFor(() => removeAllButton.GetComponent<NoBindingButton>().IsEnabled == true);

		// One press on Remove All must clear the installs so the install button shows again.
		yield return Press(removeAllButton);

		yield return WaitFor(new ObjectAppeared(UpgradesButtonInstall));

		yield return PressBack();
		yield return WaitScreenDisappeared<UpgradesScreenController>();
		yield return WaitScreenAppeared<VMUpgradeCategories>();
	}

	[UITest]
	public IEnumerable TuningLocked()
	{
		// Without GEARBOX_TUNING the Tuning button must not open a screen but raise a Ticker
		// message.
		Locks locks = settings.Profile.Locks;
		// Removal is guarded by Contains, so a profile that never had the content passes
		// unchanged.
		if (locks.UnlockedContent.Contains(UnlockableContent.GEARBOX_TUNING))
		{
			locks.UnlockedContent.Remove(UnlockableContent.GEARBOX_TUNING);
		}

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Upgrades");
		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return Press("Tuning");
		yield return WaitFor(new ObjectAppeared<Ticker>());
	}

	[UITest]
	public IEnumerable TuningBasicUnlocked()
	{
		// Basic tuning only: the advanced gears and over-rev limiter are taken away so only the
		// final drive slider should appear.
		Locks locks = settings.Profile.Locks;
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING);

		if (locks.UnlockedContent.Contains(UnlockableContent.GEARBOX_TUNING_ADVANCED))
		{
			locks.UnlockedContent.Remove(UnlockableContent.GEARBOX_TUNING_ADVANCED);
		}

		if (locks.UnlockedContent.Contains(UnlockableContent.OVERREV_LIMITER))
		{
			locks.UnlockedContent.Remove(UnlockableContent.OVERREV_LIMITER);
		}

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Upgrades");
		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return Press("Tuning");
		// With a tutorial marker not cleared, Tuning first shows an event popup whose ActionButton
		// opens the tuning screen.
		yield return WaitScreenAppeared<GameEventsPopupScreen>();
		yield return Press("ActionButton");

		yield return WaitScreenAppeared<TuningScreen>();

		yield return WaitFor(new ObjectAppeared<TuningGearboxPanel>());

		yield return WaitFor(new ObjectAppeared("Element-Slider-FinalDrive"));
		// Over-rev and gear sliders must be absent; ObjectDisappeared passes for objects that are
		// not shown.
		yield return WaitFor(new ObjectDisappeared("Element-Slider-OverRev"));
		yield return WaitFor(new ObjectDisappeared("Element-Slider-Gear-0"));
	}

	[UITest]
	public IEnumerable TuningAdvancedUnlocked()
	{
		// The manager's stock gearbox gives the number of gear sliders to expect.
		TuningManager manager = DependencyInjector.Resolve<TuningManager>();
		Locks locks = settings.Profile.Locks;
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING);
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING_ADVANCED);
		if (locks.UnlockedContent.Contains(UnlockableContent.OVERREV_LIMITER))
		{
			locks.UnlockedContent.Remove(UnlockableContent.OVERREV_LIMITER);
		}

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Upgrades");
		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return Press("Tuning");
		yield return WaitScreenAppeared<GameEventsPopupScreen>();
		yield return Press("ActionButton");
		yield return WaitScreenAppeared<TuningScreen>();

		yield return WaitFor(new ObjectAppeared<TuningGearboxPanel>());

		yield return WaitFor(new ObjectAppeared("Element-Slider-FinalDrive"));
		yield return WaitFor(new ObjectDisappeared("Element-Slider-OverRev"));
		// Reads the first gear row's position among its siblings so the snap list can be scrolled
		// to it.
		GameObject firstGearRoot = GameObject.Find("Element-Slider-Gear-0");
		int firstGear = firstGearRoot.transform.GetSiblingIndex();

		SnapList list = GameObject.FindObjectOfType<SnapList>();
		// Snaps immediately, with no animation, to the first gear so gear rows come into view
		// before they are awaited.
		list.SnapToMaxBound(firstGear, SnapList.SelectType.SnapImmediate, null);

		// Expects one slider per stock gear, named from zero, e.g. 6 gears gives Gear-0 to Gear-5.
		for (int i = 0; i < manager.StockGearbox.Gears.Count; i++)
		{
			yield return WaitFor(new ObjectAppeared("Element-Slider-Gear-" + i));
		}
	}

	[UITest]
	public IEnumerable TuningUnlocked()
	{
		TuningManager manager = DependencyInjector.Resolve<TuningManager>();
		Locks locks = settings.Profile.Locks;
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING);
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING_ADVANCED);
		// All three tuning contents are unlocked, so the over-rev slider must appear as well.
		locks.UnlockedContent.Add(UnlockableContent.OVERREV_LIMITER);

		// Marks the advanced tutorial as the last one seen; the Tuning press is still expected to
		// show the event popup first.
		settings.Profile.LastTuningTutorial = UnlockableContent.GEARBOX_TUNING_ADVANCED;

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Upgrades");
		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return Press("Tuning");
		yield return WaitScreenAppeared<GameEventsPopupScreen>();
		yield return Press("ActionButton");
		yield return WaitScreenAppeared<TuningScreen>();

		yield return WaitFor(new ObjectAppeared<TuningGearboxPanel>());

		yield return WaitFor(new ObjectAppeared("Element-Slider-FinalDrive"));
		yield return WaitFor(new ObjectAppeared("Element-Slider-OverRev"));
		GameObject firstGearRoot = GameObject.Find("Element-Slider-Gear-0");
		int firstGear = firstGearRoot.transform.GetSiblingIndex();

		SnapList list = GameObject.FindObjectOfType<SnapList>();
		list.SnapToMaxBound(firstGear, SnapList.SelectType.SnapImmediate, null);

		for (int i = 0; i < manager.StockGearbox.Gears.Count; i++)
		{
			yield return WaitFor(new ObjectAppeared("Element-Slider-Gear-" + i));
		}
	}

	[UITest]
	public IEnumerable TuningNoTutorForPreviousVersions()
	{
		Locks locks = settings.Profile.Locks;
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING);
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING_ADVANCED);
		locks.UnlockedContent.Add(UnlockableContent.OVERREV_LIMITER);

		// With no last tutorial recorded, Tuning is expected to open the tuning screen directly
		// with no popup step.
		settings.Profile.LastTuningTutorial = null;

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Upgrades");
		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return Press("Tuning");
		yield return WaitScreenAppeared<TuningScreen>();
	}

	[UITest]
	public IEnumerable TuningNavigation()
	{
		// All tuning content is unlocked and no tutorial marker is set, so Tuning opens the screen
		// directly.
		Locks locks = settings.Profile.Locks;
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING);
		locks.UnlockedContent.Add(UnlockableContent.OVERREV_LIMITER);
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING_ADVANCED);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Upgrades");
		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return Press("Tuning");
		yield return WaitScreenAppeared<TuningScreen>();

		yield return WaitFor(new ObjectAppeared<TuningGearboxPanel>());
		yield return WaitFor(new ObjectAppeared<TuningGraphs>());
		yield return WaitFor(new ObjectAppeared<TuningFooter>());

		// The graph panel shows RPM first; its Toggle swaps RPM for torque.
		yield return WaitFor(new ObjectAppeared("Element-Tuning-Graphs(Clone)/Graph-Rpm"));
		yield return WaitFor(new ObjectDisappeared("Element-Tuning-Graphs(Clone)/Graph-Torque"));

		yield return Press("Element-Tuning-Graphs(Clone)/Toggle");
		yield return WaitFor(new ObjectDisappeared("Element-Tuning-Graphs(Clone)/Graph-Rpm"));
		yield return WaitFor(new ObjectAppeared("Element-Tuning-Graphs(Clone)/Graph-Torque"));

		// Each side panel is opened and closed with the top back button: presets keep the graphs
		// and hide the gearbox panel, while stats and test drive hide both; back restores the
		// gearbox panel and graphs.
		yield return Press("Btn-Presets");
		yield return WaitFor(new ObjectDisappeared<TuningGearboxPanel>());
		yield return WaitFor(new ObjectAppeared<TuningGraphs>());
		yield return WaitFor(new ObjectAppeared<TuningPresets>());
		yield return Press(TopPanelButtonBack);
		yield return WaitFor(new ObjectAppeared<TuningGearboxPanel>());
		yield return WaitFor(new ObjectAppeared<TuningGraphs>());
		yield return WaitFor(new ObjectDisappeared<TuningPresets>());

		yield return Press("Btn-Stats");
		yield return WaitFor(new ObjectDisappeared<TuningGearboxPanel>());
		yield return WaitFor(new ObjectDisappeared<TuningGraphs>());
		yield return WaitFor(new ObjectAppeared<TuningStats>());
		yield return Press(TopPanelButtonBack);
		yield return WaitFor(new ObjectAppeared<TuningGearboxPanel>());
		yield return WaitFor(new ObjectAppeared<TuningGraphs>());
		yield return WaitFor(new ObjectDisappeared<TuningStats>());

		yield return Press("Btn-TestDrive");
		yield return WaitFor(new ObjectDisappeared<TuningGearboxPanel>());
		yield return WaitFor(new ObjectDisappeared<TuningGraphs>());
		yield return WaitFor(new ObjectAppeared<TuningTestdrive>());
		yield return Press(TopPanelButtonBack);
		yield return WaitFor(new ObjectAppeared<TuningGearboxPanel>());
		yield return WaitFor(new ObjectAppeared<TuningGraphs>());
		yield return WaitFor(new ObjectDisappeared<TuningTestdrive>());

		// A last back from the main panel closes the tuning screen and returns to the categories.
		yield return Press(TopPanelButtonBack);

		yield return WaitFor(new ObjectDisappeared<TuningScreen>());
		yield return WaitFor(new ObjectAppeared<VMUpgradeCategories>());
	}

	[UITest]
	public IEnumerable TuningPanel()
	{
		TuningManager manager = DependencyInjector.Resolve<TuningManager>();
		Locks locks = settings.Profile.Locks;
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING);
		locks.UnlockedContent.Add(UnlockableContent.OVERREV_LIMITER);
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING_ADVANCED);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Upgrades");
		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return Press("Tuning");
		yield return WaitScreenAppeared<TuningScreen>();
		// A short pause lets the screen build its sliders before they are looked up by name.
		yield return new WaitForSeconds(.1f);

		TuningGearboxSlider finalDrive = GameObject.Find("Element-Slider-FinalDrive").GetComponent<TuningGearboxSlider>();
		TuningGearboxSlider overRev = GameObject.Find("Element-Slider-OverRev").GetComponent<TuningGearboxSlider>();
		TuningGearboxSlider gear0 = GameObject.Find("Element-Slider-Gear-0").GetComponent<TuningGearboxSlider>();

		// Adjusting a slider brings up the advanced footer, whose step buttons show that slider's
		// increments; final drive and gears use -0.1 and +0.01, over-rev uses -1000 and +100.
		finalDrive.AdjustFormatedCurrent(.1f);
		yield return WaitFor(new ObjectAppeared<TuningFooterAdvanced>());
		yield return AssertLabel("Btn-min-3/Text", "-0.1");
		yield return AssertLabel("Btn-max-2/Text", "+0.01");
		// The value is read again after pressing Btn-min-3 so the typed value is based on the
		// stepped result.
		int finalDrivePpre = manager.CurrentGearbox.FinalDrive;
		yield return Press("Btn-min-3");
		finalDrivePpre = manager.CurrentGearbox.FinalDrive;
		// The int minus 1.2f is a float, e.g. 350 gives 348.8; setting text alone does not raise
		// onEndEdit, so the event is invoked by hand to apply the value.
		GameObject.Find("BtnCurrent").GetComponent<InputField>().text = (finalDrivePpre - 1.2f).ToString();
		GameObject.Find("BtnCurrent").GetComponent<InputField>().onEndEdit.Invoke((finalDrivePpre - 1.2f).ToString());
		// Two end-of-frame waits give the footer time to apply the edit before the next slider is
		// selected.
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		overRev.AdjustFormatedCurrent(10);
		yield return AssertLabel("Btn-min-3/Text", "-1000");
		yield return AssertLabel("Btn-max-2/Text", "+100");
		int overRevLimiter = manager.CurrentGearbox.OverRevLimiter;
		yield return Press("Btn-min-3");
		overRevLimiter = manager.CurrentGearbox.OverRevLimiter;
		// Types the over-rev value 100 above the stepped value.
		GameObject.Find("BtnCurrent").GetComponent<InputField>().text = (overRevLimiter + 100).ToString();
		GameObject.Find("BtnCurrent").GetComponent<InputField>().onEndEdit.Invoke((overRevLimiter + 100).ToString());

		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		gear0.AdjustFormatedCurrent(10);
		yield return AssertLabel("Btn-min-3/Text", "-0.1");
		yield return AssertLabel("Btn-max-2/Text", "+0.01");
		int gear0Val = manager.CurrentGearbox.Gears[0];
		yield return Press("Btn-min-3");
		gear0Val = manager.CurrentGearbox.Gears[0];
		// Types the first gear value 100 below the stepped value.
		GameObject.Find("BtnCurrent").GetComponent<InputField>().text = (gear0Val - 100).ToString();
		GameObject.Find("BtnCurrent").GetComponent<InputField>().onEndEdit.Invoke((gear0Val - 100).ToString());

		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		// Saves the edited gearbox, then opens reset and chooses reset to stock.
		yield return Press("Save");

		yield return Press("Btn-Reset");
		yield return Press("Btn-ResetStock");
	}

	[UITest]
	public IEnumerable TuningStats()
	{
		TuningManager manager = DependencyInjector.Resolve<TuningManager>();
		Locks locks = settings.Profile.Locks;
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING);
		locks.UnlockedContent.Add(UnlockableContent.OVERREV_LIMITER);
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING_ADVANCED);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Upgrades");
		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return Press("Tuning");
		yield return WaitScreenAppeared<TuningScreen>();

		yield return Press("Btn-Stats");
		yield return WaitFor(new ObjectAppeared<TuningStats>());

		// Stat lines are fetched again after the rain toggle, which may rebuild them.
		TuningStatEntry[] statEntries = GameObject.FindObjectsOfType<TuningStatEntry>();

		yield return Press("WeatherToggle-Rain");
		yield return new WaitForEndOfFrame();

		statEntries = GameObject.FindObjectsOfType<TuningStatEntry>();

		// Takes the first stat line clone in the scene; its race data is converted into a gearbox
		// tuning.
		GameObject entry = GameObject.Find("Element-TuneStatsLine(Clone)");

		GearboxTuning tune = entry.GetComponent<TuningStatEntry>().RaceData.ToGearboxTuning();

		// Sets the current final drive to -100 before loading, so the load has a value to replace.
		manager.CurrentGearbox.FinalDrive = -100;

		// Pressing the line shows its selector; its load button must return to the gearbox panel
		// with the advanced footer.
		yield return Press(entry);
		yield return Press(entry.transform.Find("Selector/bnt_Load").gameObject);

		yield return WaitFor(new ObjectAppeared<TuningGearboxPanel>());
		yield return WaitFor(new ObjectDisappeared<TuningStats>());
		yield return WaitFor(new ObjectAppeared<TuningFooterAdvanced>());

		yield return new WaitForSeconds(.1f);
	}

	[UITest]
	public IEnumerable TuningPresets()
	{
		TuningManager manager = DependencyInjector.Resolve<TuningManager>();
		Locks locks = settings.Profile.Locks;
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING);
		locks.UnlockedContent.Add(UnlockableContent.OVERREV_LIMITER);
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING_ADVANCED);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Upgrades");
		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return Press("Tuning");
		yield return WaitScreenAppeared<TuningScreen>();

		// A copy of the current gearbox with final drive 1000 is saved as the A_1_8 preset, after
		// the screen is open and before the presets panel is built.
		GearboxTuning presetTune = manager.CurrentGearbox.Clone();
		presetTune.FinalDrive = 1000;

		settings.Profile.PlayerCars.CurrentCar.TuningPresets =
			new Dictionary<GearboxTuningPreset, GearboxTuning> { { GearboxTuningPreset.A_1_8, presetTune } };

		yield return Press("Btn-Presets");
		yield return WaitFor(new ObjectAppeared<TuningPresets>());

		// The action buttons are looked up only after the presets panel appears, since
		// GameObject.Find finds active objects only.
		UnityEngine.UI.Button clear = GameObject.Find("bnt_Clear").GetComponent<UnityEngine.UI.Button>();
		UnityEngine.UI.Button save = GameObject.Find("bnt_Save").GetComponent<UnityEngine.UI.Button>();
		UnityEngine.UI.Button load = GameObject.Find("bnt_Load").GetComponent<UnityEngine.UI.Button>();

		// The seeded preset must already show a saved marker on its 1/8 button.
		yield return WaitFor(new ObjectAppeared("btn_18_Pa/SavedMarker"));

		// Selecting 1/8 and then 1/4 moves the selector; save then writes the current gearbox into
		// the 1/4 slot.
		yield return Press("btn_18_Pa");
		yield return Press("btn_14_Pa");
		yield return WaitFor(new ObjectAppeared("btn_14_Pa/Selector"));

		// Save, clear and load each ask for confirmation through an Alert; its Ok is pressed to go
		// on.
		yield return Press(save);
		yield return WaitFor(new ObjectAppeared<Alert>());
		yield return Press(AlertOk);

		yield return WaitFor(new ObjectAppeared<Ticker>());
		yield return WaitFor(new ObjectAppeared("btn_14_Pa/SavedMarker"));

		// Clearing the selected 1/4 slot must remove its saved marker.
		yield return Press(clear);
		yield return WaitFor(new ObjectAppeared<Alert>());
		yield return Press(AlertOk);

		yield return WaitFor(new ObjectAppeared<Ticker>());
		yield return WaitFor(new ObjectDisappeared("btn_14_Pa/SavedMarker"));

		// Loading the 1/8 preset closes the presets panel and returns to the gearbox panel.
		yield return Press("btn_18_Pa");
		yield return Press(load);
		yield return WaitFor(new ObjectAppeared<Alert>());
		yield return Press(AlertOk);
		yield return WaitFor(new ObjectAppeared<TuningGearboxPanel>());
		yield return WaitFor(new ObjectDisappeared<TuningPresets>());

		yield return new WaitForSeconds(0.1f);
	}

	[UITest]
	public IEnumerable TuningTestdrive()
	{
		Locks locks = settings.Profile.Locks;
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING);
		locks.UnlockedContent.Add(UnlockableContent.OVERREV_LIMITER);
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING_ADVANCED);

		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Upgrades");
		yield return WaitScreenAppeared<VMUpgradeCategories>();

		yield return Press("Tuning");
		yield return WaitScreenAppeared<TuningScreen>();

		yield return Press("Btn-TestDrive");
		yield return WaitFor(new ObjectAppeared<TuningTestdrive>());

		// Each of the four distance buttons must show the same time text, 1.000, before any test
		// race is run.
		yield return AssertLabel("btn18/Text-time", "1.000");
		yield return AssertLabel("btn14/Text-time", "1.000");
		yield return AssertLabel("btn12/Text-time", "1.000");
		yield return AssertLabel("btn1/Text-time", "1.000");

		// The 1/8 button starts a race scene; anyInput is set so the race scene accepts input
		// during the scripted run.
		yield return Press("btn18");
		yield return WaitFor(new SceneLoadedStartsWith("Race"));

		InputWrapper.anyInput = true;

		yield return StartCoroutine(RunTestRace());

		// After the finish, a two-second pause, then the tuning link must lead back to the tuning
		// screen with the stats panel open.
		yield return new WaitForSeconds(2);

		yield return Press("Label-BtnTuning");
		yield return WaitScreenAppeared<TuningScreen>();
		yield return WaitFor(new ObjectAppeared<TuningStats>());
		yield return Press(TopPanelButtonBack);
		yield return Press("Btn-TestDrive");
		// The second run goes back to the test drive panel, switches to rain and races the 1/4
		// distance.
		yield return Press("WeatherToggle-Rain");

		yield return Press("btn14");
		yield return WaitFor(new SceneLoadedStartsWith("Race"));

		DragRace race = GameObject.FindObjectOfType<DragRace>();
		InputWrapper.anyInput = true;

		yield return StartCoroutine(RunTestRace());
		yield return new WaitForSeconds(2);

		yield return Press("Label-BtnTuning");
		yield return WaitScreenAppeared<TuningScreen>();
		yield return WaitFor(new ObjectAppeared<TuningStats>());
	}

	/// <summary>
	/// Gives every unit of every category on the current car a money price of 20, so install tests
	/// can assert "20" and reason about funds.
	/// </summary>
	private void SetPrices()
	{
		PlayerCar currentCar = settings.Profile.PlayerCars.CurrentCar;

		Upgrades upgrades = currentCar.StockCar.Upgrades;
		SetAttributes(upgrades.Drivetrain, UpgradeCategory.DRIVETRAIN);
		SetAttributes(upgrades.Engine, UpgradeCategory.ENGINE);
		SetAttributes(upgrades.ForcedInduction, UpgradeCategory.FORCED_INDUCTION);
		SetAttributes(upgrades.Intake, UpgradeCategory.INTAKE);
		SetAttributes(upgrades.Nitro, UpgradeCategory.NITRO);
		SetAttributes(upgrades.Tires, UpgradeCategory.TIRES);
		SetAttributes(upgrades.Weight, UpgradeCategory.WEIGHT);
	}

	private void SetAttributes(UpgradeAssembly a, UpgradeCategory upgradeCategory)
	{
		// One Price with Amount 20 is passed to each SetPrice call for this assembly.
		Price price = new Price();
		price.Amount = 20;
		OfflineModeManager.SetPrice(a.Unit_1, price, UpgradeBlueprintType.WHITE);
		OfflineModeManager.SetPrice(a.Unit_2, price, UpgradeBlueprintType.WHITE);
		OfflineModeManager.SetPrice(a.Unit_3, price, UpgradeBlueprintType.WHITE);
		OfflineModeManager.SetPrice(a.Unit_4, price, UpgradeBlueprintType.WHITE);
		// Nitro and forced induction stop at Unit_4; every other category also prices Unit_5, e.g.
		// Engine gets five priced units and Nitro four.
		if (!upgradeCategory.Equals(UpgradeCategory.NITRO) && !upgradeCategory.Equals(UpgradeCategory.FORCED_INDUCTION))
		{
			OfflineModeManager.SetPrice(a.Unit_5, price, UpgradeBlueprintType.WHITE);
		}
	}

	/// <summary>
	/// Runs one test race once the race scene is loaded: waits for the finish checker and the HUD,
	/// presses accelerate, drives with perfect shifts, then polls each fixed update until the
	/// player's car reports finished.
	/// </summary>
	public IEnumerator RunTestRace(Distance distance = Distance.DISTANCE_1)
	{
		yield return WaitFor(new ObjectAppeared<FinishCheckerOnTick>());
		yield return WaitFor(new ObjectAppeared<DragHud>());
		yield return Press("Canvas/Hud/Button-Accelerator");

		yield return StartCoroutine(RunRaceOnPerfects());

		while (!env.GetDragRaceEnvironment().PlayerController.Finished)
		{
			yield return (new WaitForFixedUpdate());
		}
	}

	/// <summary>
	/// Builds the gear row path from the number, e.g. 3 gives "Element-0003"; the path keeps four
	/// digits only for gear numbers 0 to 9.
	/// </summary>
	private static void SetGearSlider(int gearNum, int multiplier = -1)
	{
		UIDraggableElement draggableElement = GameObject.Find("Gears/List/Element-000" + gearNum + "/Button-Slider")
			.GetComponent<UIDraggableElement>();

		MoveGearPicker(draggableElement, multiplier);
	}

	/// <summary>
	/// Sends press, three drags of 3000 along x scaled by the multiplier, then release; the default
	/// -1 drags left, e.g. each drag is (-3000, 0).
	/// </summary>
	private static void MoveGearPicker(UIDraggableElement uIDraggableElement, int multiplier = -1)
	{
		uIDraggableElement.SendMessage("OnPress", true);
		uIDraggableElement.SendMessage("OnDrag", multiplier * 3000 * Vector2.right);
		uIDraggableElement.SendMessage("OnDrag", multiplier * 3000 * Vector2.right);
		uIDraggableElement.SendMessage("OnDrag", multiplier * 3000 * Vector2.right);
		uIDraggableElement.SendMessage("OnPress", false);
	}

	/// <summary>
	/// Builds inventory for the car: for each category and unit in enum order, one blueprint item
	/// followed by one improver item of the given type, each with its own id from NextId.
	/// </summary>
	private List<InventoryItem> CreateInventoryItems(PlayerCar playerCar,
		UpgradeBlueprintImproverType upgradeBlueprintImproverType)
	{
		List<InventoryItem> inventoryItems = new List<InventoryItem>();

		int eDone = 0;
		foreach (UpgradeCategory upgradeCategory in System.Enum.GetValues(typeof(UpgradeCategory)))
		{
			foreach (UpgradeUnit upgradeUnit in System.Enum.GetValues(typeof(UpgradeUnit)))
			{
				UpgradeBlueprint upgradeBlueprint = CreateBlueprint(playerCar, upgradeCategory, upgradeUnit);

				InventoryItem inventoryItem = new InventoryItem();
				inventoryItem.Id = offlineModeManager.NextId;
				inventoryItem.UpgradeBlueprint = upgradeBlueprint;
				inventoryItems.Add(inventoryItem);

				inventoryItem = new InventoryItem();
				inventoryItem.Id = offlineModeManager.NextId;
				UpgradeBlueprintImprover upgradeBlueprintImprover = new UpgradeBlueprintImprover();
				upgradeBlueprintImprover.CarId = playerCar.StockCar.Id;
				upgradeBlueprintImprover.Type = upgradeBlueprintImproverType;
				inventoryItem.UpgradeBlueprintImprover = upgradeBlueprintImprover;
				inventoryItems.Add(inventoryItem);

				// For Nitro and forced induction the loop stops after UNIT_4 has added its pair,
				// so units enumerated after UNIT_4 get no items for those two categories.
				if (upgradeCategory.Equals(UpgradeCategory.NITRO) || upgradeCategory.Equals(UpgradeCategory.FORCED_INDUCTION))
				{
					if (upgradeUnit.Equals(UpgradeUnit.UNIT_4))
					{
						break;
					}
				}
			}

			eDone++;
		}

		return inventoryItems;
	}

	/// <summary>
	/// Makes one blueprint for the car's stock car id, category and unit, with fixed Schema and
	/// PlusPoints values.
	/// </summary>
	private UpgradeBlueprint CreateBlueprint(PlayerCar playerCar, UpgradeCategory upgradeCategory,
		UpgradeUnit upgradeUnit)
	{
		UpgradeBlueprint upgradeBlueprint = new UpgradeBlueprint()
		{
			CarId = playerCar.StockCar.Id,
			Category = upgradeCategory,
			Unit = upgradeUnit,
			Schema = 4096,
			PlusPoints = 1
		};

		return upgradeBlueprint;
	}
}
