/*
 * UI tests for the car series event, each written as a coroutine that yields presses and waits
 * from UITestGenericFunctions. Most tests first change settings.Profile (owned cars, current car,
 * series restrictions, race numbers, session flags) and only then call LoadLobbyHome, so the
 * screens are built from that state. From the lobby a test opens the car series screen, presses
 * stage and race tiles and checks each tile's Planimator state. Tiles are found by GameObject
 * name: "StageTile-n" is stage n, and "RaceTile-0-n" is race n of stage 0.
 */
using System;
using System.Collections;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;
using UnityEngine.UI;

public class UITestCarSeries : UITestGenericFunctions {

	/// <summary>
	/// Name of the lobby tile that opens the car series screen; every test starts its navigation by
	/// pressing it.
	/// </summary>
	const string LOBBY_TILE = "EventTile-CAR_SERIES";

	/// <summary>
	/// Checks the stage list and the race list of stage 0, then marks stage 0 as finished and
	/// checks that its tile shows as completed.
	/// </summary>
	[UITest] public IEnumerable CheckStageListAndRaceList() {
		yield return LoadLobbyHome();

		yield return Press(LOBBY_TILE);

		yield return WaitFor(new UITest.ScreenAppeared<CarSeriesScreen>());
		yield return new WaitForSeconds(0.3f);

		var stageList = FindObjectOfType<CareerScreenSkeleton>().StageList;

		// Each value is a scroll stop: tiles below it are checked, then the list snaps there.
		// Trace: 0 checks nothing; 4 checks tiles 0 to 3; 7 checks 4 to 6; 9 checks 7 and 8. So
		// stage tiles 0 through 8 are checked in all.
		var scrollIndexes = new[] {0, 4, 7, 9};
		// Stages expected in the "Normal" state; every other checked stage must be "Locked".
		var openStageIndexes = new [] {0, 1, 9};
	
		var i = 0;
		foreach (var visibleIndex in scrollIndexes)
		{
			while (i < visibleIndex)
			{
				yield return WaitFor(new UITest.ObjectAppeared("Element-CarSeries-StageTile-" + i));
				var firstStageTile = GameObject.Find("Element-CarSeries-StageTile-" + i);
				var animator = firstStageTile.GetComponentInChildren<Planimator>();
				var animatorState = openStageIndexes.Contains(i) ? "Normal" : "Locked";
				yield return WaitPlanimatorState(animator, animatorState);
				i++;
			}

			// The clamp keeps the snap target within child indexes 0 to 8, so the final stop (i =
			// 9) snaps to 8.
			var lastChildIndex = Mathf.Clamp(i, 0 , 8);
			stageList.SnapToMinBound(lastChildIndex);
		}

		// Scrolls back to the top, and the frame wait lets the list lay out before tile 0 is
		// pressed.
		stageList.SnapToMinBound(0);
		yield return new WaitForEndOfFrame();

		yield return Press("Element-CarSeries-StageTile-0");
		yield return new WaitForSeconds(0.5f);
		yield return WaitFor(new UITest.ObjectAppeared("Element-CarSeries-StageTile-0-RaceHeader"));

		// Opening a stage hides all nine stage tiles, and each must be gone before the race list
		// is checked.
		i = 0;
		while (i < 9)
		{
			yield return WaitFor(new UITest.ObjectDisappeared("Element-CarSeries-StageTile-" + i));
			++i;
		}

		// go through race list of first stage
		var raceList = FindObjectOfType<CareerScreenSkeleton>().RaceList;
		i = 0;

		
		// Same scroll pattern as the stage list: races 0 to 9 are checked, with snaps at 4 and 7,
		// then at clamp(10, 0, 9) = 9.
		var raceIndexes = new[] {0, 4, 7, 10};
		
		foreach (var raceIndex in raceIndexes)
		{
			while ( i < raceIndex)
			{
				yield return WaitFor(new UITest.ObjectAppeared("Element-CarSeries-RaceTile-0-" + i));
				var raceTile = GameObject.Find("Element-CarSeries-RaceTile-0-" + i);
				var animator = raceTile.GetComponentInChildren<Planimator>();
				// Race 0 is the current race, so it is expected "Highlighted"; the other races are
				// expected "Normal".
				var animatorState = i == 0 ? "Highlighted" : "Normal";
				yield return WaitPlanimatorState(animator, animatorState);

				// Race 0 is not pressed here, because pressing it opens the car select screen (see
				// below) and would end the walk through the list.
				if (i != 0)
				{
					yield return Press($"Element-CarSeries-RaceTile-0-{i}/RaceContent");
					yield return new WaitForSeconds(0.2f);
				}

				++i;
			}
			
			var lastChildIndex = Mathf.Clamp(i, 0 , 9);
			raceList.SnapToMinBound(lastChildIndex);
		}
		
		raceList.SnapToMinBound(0);

		yield return Press("Element-CarSeries-RaceTile-0-0/RaceContent");
		yield return WaitFor(new UITest.ScreenAppeared<CarSelectScreen>());
		
		// Three back presses leave car select and the car series screens so that the lobby tile
		// can be pressed again.
		yield return Press(TopPanelButtonBack);
		yield return Press(TopPanelButtonBack);
		yield return Press(TopPanelButtonBack);
        
		// complete stage and rebuild view without animation
		{
			// Setting CurrentRaceNr to 100 on the first series of the current set marks stage 0 as
			// finished. The reopened list must then show stage tile 0 in the "Completed" state.
			var currentSet = settings.Profile.CarSeriesData.CarSeriesSets.Sets[settings.Profile.CarSeriesData.CurrentSet];
			currentSet.Series[0].CurrentRaceNr = 100;
			
			yield return Press(LOBBY_TILE);
			yield return new WaitForSeconds(0.5f);
			stageList = FindObjectOfType<CareerScreenSkeleton>().StageList;
			// Snaps to the last child index of the rebuilt stage list before the completed tile is
			// looked up.
			stageList.SnapToMaxBound(stageList.ContentRoot.childCount - 1);
			
			yield return WaitFor(new UITest.ObjectAppeared("Element-CarSeries-StageTile-0"));
			var completedPlanimator = GameObject.Find("Element-CarSeries-StageTile-0").GetComponentInChildren<Planimator>();
			yield return WaitPlanimatorState(completedPlanimator, "Completed");
		}

		yield return Press("Element-CarSeries-StageTile-0");
		yield return new WaitForSeconds(0.2f);
		yield return WaitFor(new UITest.ObjectAppeared("Element-CarSeries-StageTile-7"));
		yield return WaitFor(new UITest.ObjectAppeared("Element-CarSeries-StageTile-8"));
	}

	/// <summary>
	/// Uses FirstOrDefault, so if the profile has no STREET/COMPACT_SPORTS car the current car
	/// becomes null.
	/// </summary>
	[UITest] public IEnumerable JustRace() {
		// Set player car to a allowed car
		var suitableCar = settings.Profile.PlayerCars.FirstOrDefault(c => c.Tier == Tier.STREET && c.Class == CarClass.COMPACT_SPORTS);
		settings.Profile.PlayerCars.CurrentCar = suitableCar;

		yield return LoadLobbyHome();

		yield return Press(LOBBY_TILE);

		yield return WaitFor(new UITest.ScreenAppeared<CarSeriesScreen>());
		yield return new WaitForSeconds(0.3f);

		yield return Press("Element-CarSeries-StageTile-0");
		// With an allowed car as the current car, pressing race 0 leads straight into the race,
		// where the DragHud appears.
		yield return Press("Element-CarSeries-RaceTile-0-0/RaceContent");
		yield return WaitFor(new UITest.ObjectAppeared<DragHud>());
	}
	
	[UITest] public IEnumerable RaceTileActions() {
		// Remove all allowed cars
		var iterClone = settings.Profile.PlayerCars.ToList();
		foreach (var car in iterClone)
		{
			if (car.Tier == Tier.STREET && car.Class == CarClass.COMPACT_SPORTS)
			{
				settings.Profile.PlayerCars.RemoveCar(car.Id);
			}
		}
		
		// Restricts the first series of the first set to STREET COMPACT_SPORTS. With no such car
		// owned, race 0 must open the car shop.
		var firstSerie = settings.Profile.CarSeriesData.CarSeriesSets.Sets.First().Series.First();
		firstSerie.Restrictions = new EventRestrictions
		{
			CarClassTiers = new Thrift.Collections.THashSet<CarClassTier>()
			{
				new CarClassTier()
				{
					Tier = Tier.STREET,
					CarClass = CarClass.COMPACT_SPORTS
				}
			}
		};

		yield return LoadLobbyHome();

		yield return Press(LOBBY_TILE);

		// buy car test
		yield return WaitFor(new UITest.ScreenAppeared<CarSeriesScreen>());
		yield return new WaitForSeconds(0.3f);
		yield return Press("Element-CarSeries-StageTile-0");
		yield return Press("Element-CarSeries-RaceTile-0-0/RaceContent");
		yield return WaitFor(new UITest.ScreenAppeared<CarShopScreen>());

		// back without buy
		yield return Press(TopPanelButtonBack);
		yield return WaitFor(new UITest.ScreenAppeared<LobbyScreen>());
	

		// upgrade car test
		{
			// Adds a newly created car whose stock tier and class meet the restriction, so the
			// player owns an allowed car but is not driving it.
			var upgradableCar = offlineModeManager.CreatePlayerCar(null);
			upgradableCar.StockCar.car_.Tier = Tier.STREET;
			upgradableCar.StockCar.car_.Cls = CarClass.COMPACT_SPORTS;
			settings.Profile.PlayerCars.Add(upgradableCar);
			
			// Set player car to a non allowed car
			settings.Profile.PlayerCars.CurrentCar = settings.Profile.PlayerCars.FirstOrDefault(c => c.Tier != Tier.STREET || c.Class != CarClass.COMPACT_SPORTS);

			// Go to garage
			yield return Press("NavigationButtons/Button-3");

			// Go back to car series main
			yield return Press(LOBBY_TILE);
			yield return WaitFor(new UITest.ScreenAppeared<CarSeriesScreen>());
			yield return new WaitForSeconds(0.3f);
			yield return Press("Element-CarSeries-StageTile-0");
			yield return Press("Element-CarSeries-RaceTile-0-0/RaceContent");
			yield return WaitFor(new UITest.ScreenAppeared<CarSelectScreen>());
			
			yield return WaitFor(new UITest.ObjectAppeared("Element-Category-Allowed"));
			var allowedCategory = GameObject.Find("Element-Category-Allowed").transform;
			// Takes the last tile under the "Allowed" category, presses its Toggle and then its
			// Button, and expects the race to start.
			var lastTile = allowedCategory.GetChild(allowedCategory.childCount - 1);
			yield return Press(lastTile.GetComponentInChildren<Toggle>());
			yield return Press(lastTile.GetComponentInChildren<Button>());
		}

		yield return WaitFor(new UITest.ObjectAppeared<DragHud>());
	}
	
	/// <summary>
	/// Sets the state right after winning race 0 of stage 0: the session flag, CurrentRaceNr = 1,
	/// and set and stage indexes 0. It then calls InitAfterRace directly to run the end-of-race
	/// animation.
	/// </summary>
	[UITest] public IEnumerable RaceEndAnimation() {
		// Race win
		settings.Profile.Session.CarSeriesRaceCompleted = true;

		// Reset current race to no animation on load
		var firstSerie = settings.Profile.CarSeriesData.CarSeriesSets.Sets.First().Series.First();
		firstSerie.CurrentRaceNr = 1;
		
		settings.Profile.Session.CurrentCarSeriesSetIndex = 0;
		settings.Profile.Session.CurrentCarSeriesStageIndex = 0;
		
		yield return LoadLobbyHome();

		yield return Press(LOBBY_TILE);
		
		// Trigger animation
		while (uiManager.GetScreen<CarSeriesScreen>() == null)
		{
			yield return new WaitForEndOfFrame();
		}

		uiManager.GetScreen<CarSeriesScreen>().InitAfterRace(null);

		for (var i = 0; i < 9; ++i)
		{
			yield return WaitFor(new UITest.ObjectDisappeared("Element-CarSeries-StageTile-" + i));
		}

		yield return WaitFor(new UITest.ObjectAppeared("Element-CarSeries-StageTile-0-RaceHeader"));

		// Assert animation
		yield return WaitFor(new UITest.ObjectAppeared("Element-CarSeries-RaceTile-0-0"));
		{
			// Race 0 is expected to end in "RaceComplete", race 1 becomes "Highlighted" as the
			// next race, and race 2 stays "Normal".
			var planimator = GameObject.Find("Element-CarSeries-RaceTile-0-0").GetComponent<Planimator>();
			yield return WaitPlanimatorState(planimator, "RaceComplete");
		}
		
		yield return WaitFor(new UITest.ObjectAppeared("Element-CarSeries-RaceTile-0-1"));
		{
			var planimator = GameObject.Find("Element-CarSeries-RaceTile-0-1").GetComponentInChildren<Planimator>();
			yield return WaitPlanimatorState(planimator, "Highlighted");
		}
		
		yield return WaitFor(new UITest.ObjectAppeared("Element-CarSeries-RaceTile-0-2"));
		{
			var planimator = GameObject.Find("Element-CarSeries-RaceTile-0-2").GetComponentInChildren<Planimator>();
			yield return WaitPlanimatorState(planimator, "Normal");
		}
	}

	/// <summary>
	/// Plays the last race of stage 0 and checks that the view goes back from the race list to the
	/// stage list.
	/// </summary>
	[UITest] public IEnumerable StageEndAnimation() {
		// Set player car to a allowed car
		var suitableCar = settings.Profile.PlayerCars.FirstOrDefault(c => c.Tier == Tier.STREET && c.Class == CarClass.COMPACT_SPORTS);
		settings.Profile.PlayerCars.CurrentCar = suitableCar;
		
		// Race win, last race of stage
		var firstSeries = settings.Profile.CarSeriesData.CarSeriesSets.Sets.First().Series.First();
		// Races.Count - 1 makes the final race the current one. The tile pressed below is race 29,
		// so the stage is taken to have 30 races.
		firstSeries.CurrentRaceNr = firstSeries.Races.Count - 1;
		
		yield return LoadLobbyHome();
	
		yield return Press(LOBBY_TILE);
		
		yield return WaitFor(new UITest.ScreenAppeared<CarSeriesScreen>());
		
		// Select race, do win
		yield return Press("Element-CarSeries-StageTile-" + 0);
		yield return Press("Element-CarSeries-RaceTile-0-29/RaceContent");
        
		// These helper coroutines load the race scene, run the race with perfect inputs, and close
		// the results, the rewards and the reward popup in that order.
		yield return StartCoroutine(StartRaceScene());
        
		yield return StartCoroutine(RunRaceOnPerfects());
		yield return StartCoroutine(CloseResults());
		yield return StartCoroutine(CloseRewards());
		yield return WaitFor(new UITest.ScreenAppeared<RewardPopupScreen>());
		yield return Press("Screen-RewardPopup");
        
		// Wait back to career screen
		yield return WaitFor(new UITest.ScreenAppeared<CarSeriesScreen>());

		// Assert flow
		yield return WaitFor(new UITest.ObjectAppeared("Element-CarSeries-StageTile-0-RaceHeader"));
		yield return WaitFor(new UITest.ObjectAppeared("Element-CarSeries-RaceTile-0-29"));
		var planimator = GameObject.Find("Element-CarSeries-RaceTile-0-29").GetComponentInChildren<Planimator>();
		yield return WaitPlanimatorState(planimator, "RaceComplete");
		// After race 29 shows "RaceComplete", the race header must go away and stage tile 0 must
		// come back.
		yield return WaitFor(new UITest.ObjectDisappeared("Element-CarSeries-StageTile-0-RaceHeader"));
		yield return WaitFor(new UITest.ObjectAppeared("Element-CarSeries-StageTile-0"));
		
		// Assert end result
		for (var i = 5; i < 9; ++i)
		{
			yield return WaitFor(new UITest.ObjectAppeared("Element-CarSeries-StageTile-" + i));	
		}	

	}
}
