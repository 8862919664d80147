/*
 * Fills the underground challenge ready room from the current car's UNDERGROUND_CHALLENGE event:
 * the distance, the attempts, the race counter, the current, completed and upcoming stages, and
 * four opponent slots. A static dictionary keyed by event holds the opponents and attempts left
 * from the previous visit. On reopening, the attempts animation starts from the old count and
 * opponents that differ are animated as replacements. Clicking a slot stores its index and calls
 * OnRace, which checks the selection, the engine and the prepared race response before opening the
 * boosters screen.
 */
using System;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class VMUndergroundReadyRoom : ViewModelWithContextAbstract {
	[Inject]
	private CarAssetManager	carAssetManager;

	[Inject]
	private GameEventManager gameEventManager;

	[Inject]
	private TickersManager tickersManager;

	[Inject]
	private CrewManager crewManager;

	[SerializeField]
	private NorriRio.N2OAnimationUCReadyRoomOpponents opponentsAnimation;

	[SerializeField]
	private NorriRio.N2OAnimationUCReadyRoomAttempts attemptsAnimation;

	[NonSerialized]
	public FullPlayerStatistics playerStats;

	/// <summary>
	/// Yields null unless Context is an NDataUndergroundReadyRoom; OnStart assigns one before any
	/// use.
	/// </summary>
	private NDataUndergroundReadyRoom ContextReadyRoom {
		get { return Context as NDataUndergroundReadyRoom; }
	}

	protected override void OnStart() {
		Context = new NDataUndergroundReadyRoom();

		GameEvent gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.UNDERGROUND_CHALLENGE);

		// Race is the zero-based current stage. With Race 2 and RaceCount 5, the counter reads
		// 3/5, stages 0 and 1 go to Completed, and stages 3 and 4 go to Stages.
		int curStage = gameEvent.Race;
		// StagePrizes needs an entry for every stage up to RaceCount minus one.
		Prize curPrize = gameEvent.StagePrizes[curStage];

		ShortOpponentGame shortOpp = gameEvent.GetShortOpponentGame(0);
		ContextReadyRoom.Distance = shortOpp.Distance.Localize();

		ContextReadyRoom.TriesEnabled = gameEvent.Loss > 0;
		SetAttempts(gameEvent);
		ContextReadyRoom.NumRacesLeft = string.Format("{0}/{1}", gameEvent.Race + 1, gameEvent.RaceCount);

		SetUndergroundStage(ContextReadyRoom.CurrentStage, curStage, curPrize);

		for (int i = 0; i < curStage; i++) {
			NDataUndergroundStage us = new NDataUndergroundStage();
			SetUndergroundStage(us, i, gameEvent.StagePrizes[i]);
			ContextReadyRoom.Completed.Add(us);
		}

		for (int i = curStage + 1; i < gameEvent.RaceCount; i++) {
			NDataUndergroundStage us = new NDataUndergroundStage();
			SetUndergroundStage(us, i, gameEvent.StagePrizes[i]);
			ContextReadyRoom.Stages.Add(us);
		}

		// -1 means no rival is chosen, and OnRace refuses to start until a click sets a value from
		// 0 to 3.
		ContextReadyRoom.Selected = -1;

		SetOpponents(gameEvent);

		// Must run last, because SetAttempts and SetOpponents read the entry left by the previous
		// visit, which this call overwrites.
		Cache(gameEvent);
	}

	private struct GameEventCache {
		public ShortOpponentGame[] opponents;
		public int attemptsLeft;
		public GameEventCache(ShortOpponentGame[] opponents, int attemptsLeft) {
			this.opponents = opponents;
			this.attemptsLeft = attemptsLeft;
		}
	}

	/// <summary>
	/// Static, so entries outlive this view and are found again when the screen reopens for the
	/// same event.
	/// </summary>
	private static readonly Dictionary<GameEvent, GameEventCache> cachedOpponents = new Dictionary<GameEvent, GameEventCache>();

	protected override void OnShow() {
		opponentsAnimation.Play();
		attemptsAnimation.Play();
	}

	public override void OnBackPressed() {
		if (SceneExtensions.IsLobbyScene())
			CloseScreen(() => uiManager.Open<EventBriefingUndergroundChallengeController>());
		else
			CloseScreen(() => uiManager.LoadScene(SceneName.Lobby));
	}

	private void SetUndergroundStage(NDataUndergroundStage us, int stage, Prize prize) {
		us.PrizeAmount = prize.Funds;
		bool hasPrize = (prize.Cards != null && (prize.Cards.Count > 0));
		if (hasPrize) {
			// Only the first card picks the image, and an unlisted card type throws.
			switch (prize.Cards[0]) {
				case PrizeCardType.BLACK_CARD:
					us.PrizeCardImage = "MagicBox-black-mini";
					break;
				case PrizeCardType.BLUE_CARD:
					us.PrizeCardImage = "MagicBox-blue-mini";
					break;
				case PrizeCardType.YELLOW_CARD:
					us.PrizeCardImage = "MagicBox-yellow-mini";
					break;
				default:
					throw new NotImplementedException("unknow prize card " + prize.Cards[0]);
			}
		}
		else
			us.PrizeCardImage = null;

		us.HasPrize	 = hasPrize;

		// Stage 0 gives PinNum-1.
		us.StageImage = "PinNum-" + (stage + 1).ToString("0");
	}

	private void SetAttempts(GameEvent gameEvent) {
		ContextReadyRoom.AttemptsLeft = gameEvent.AttemptsLeft;

		attemptsAnimation.attemptsCount = gameEvent.AttemptsLeft;
		// On a first visit the previous count equals the current one, so there is no change to
		// animate.
		attemptsAnimation.previousAttemptsCount = cachedOpponents.ContainsKey(gameEvent) ? cachedOpponents[gameEvent].attemptsLeft : gameEvent.AttemptsLeft;
		attemptsAnimation.ResetAttempts();
	}

	private void SetOpponents(GameEvent gameEvent) {
		if (cachedOpponents.ContainsKey(gameEvent)) {
			ShortOpponentGame[] cache = cachedOpponents[gameEvent].opponents;
			// The old opponents are shown first, and the callback passed to PlayReplace then
			// switches the slots to the current ones.
			SetOpponent(cache[0], ContextReadyRoom.Opponent1);
			SetOpponent(cache[1], ContextReadyRoom.Opponent2);
			SetOpponent(cache[2], ContextReadyRoom.Opponent3);
			SetOpponent(cache[3], ContextReadyRoom.Opponent4);

			bool[] replacedOpponents = CalcReplacedOpponents(gameEvent, cache);
			// Without statistics, the player counts as not the winner.
			bool playerWinner = playerStats != null && playerStats.Winner;
			opponentsAnimation.PlayReplace(replacedOpponents, playerWinner, () => SetCurrentOpponents(gameEvent));
		}
		else
			SetCurrentOpponents(gameEvent);

		opponentsAnimation.ResetToStart();
	}

	private static bool[] CalcReplacedOpponents(GameEvent gameEvent, ShortOpponentGame[] cache) {
		var replacedOpponents = new bool[4];
		for (int i = 0; i < 4; i++)
			replacedOpponents[i] = !gameEvent.GetShortOpponentGame(i).Equals(cache[i]);

		return replacedOpponents;
	}

	private void SetCurrentOpponents(GameEvent gameEvent) {
		SetOpponent(gameEvent.GetShortOpponentGame(0), ContextReadyRoom.Opponent1);
		SetOpponent(gameEvent.GetShortOpponentGame(1), ContextReadyRoom.Opponent2);
		SetOpponent(gameEvent.GetShortOpponentGame(2), ContextReadyRoom.Opponent3);
		SetOpponent(gameEvent.GetShortOpponentGame(3), ContextReadyRoom.Opponent4);
	}

	private static void Cache(GameEvent gameEvent) {
		cachedOpponents[gameEvent] = new GameEventCache(new ShortOpponentGame[4], gameEvent.AttemptsLeft);
		// The array inside the stored struct is a reference, so filling it through the dictionary
		// entry writes into the cached array.
		for (int i = 0; i < 4; i++)
			cachedOpponents[gameEvent].opponents[i] = gameEvent.GetShortOpponentGame(i);
	}

	private void SetOpponent(ShortOpponentGame oppGame, NDataUndergroundOpponent opponentContext) {
		// Any missing part gives a placeholder row with a dash for the name, zero points and no
		// boosters.
		if (oppGame == null || oppGame.OpponentCar == null || oppGame.Opponent == null) {
			opponentContext.PlayerName 			= "--";
			opponentContext.CarImage			= null;
			opponentContext.CarBrandImage		= null;
			opponentContext.CarClassIcon 		= new CarClassTier {
				CarClass 		= CarClass.COMPACT_SPORTS,
				Tier		= Tier.STREET
			};
			opponentContext.CarPoints			= 0;
			opponentContext.BoostersActivity 	= new List<CarBooster>();
		}
		else {

            EVTELIX.Cars.Car oppcar 				= settings.Cars[oppGame.OpponentCar.CarId];
			opponentContext.PlayerName 			= oppGame.Opponent.Name;
            opponentContext.CarImage			= carAssetManager.GetCarThumbnail(oppcar);
            opponentContext.CarBrandImage		= carAssetManager.GetBrandLogo(oppcar.BrandName);
            opponentContext.CarClassIcon		= new CarClassTier() {
                CarClass 	= oppcar.Class,
                Tier 		= oppcar.Tier
            };
			opponentContext.CarPoints			= oppGame.OpponentCar.PotentialRank;
			opponentContext.BoostersActivity 	= oppGame.OpponentCar.CarBoosters;
		}
	}

	public void OnOpponent1Clicked() {
		ContextReadyRoom.Selected = 0;
		OnRace();
	}

	public void OnOpponent2Clicked() {
		ContextReadyRoom.Selected = 1;
		OnRace();
	}

	public void OnOpponent3Clicked() {
		ContextReadyRoom.Selected = 2;
		OnRace();
	}

	public void OnOpponent4Clicked() {
		ContextReadyRoom.Selected = 3;
		OnRace();
	}

	public void OnRace() {
		if (ContextReadyRoom.Selected < 0) {
			tickersManager.ShowMessage("labelUCChooseRival");
			return;
		}

		// A blown engine opens the repair choice instead of the race.
		if (settings.Profile.PlayerCars.CurrentCar.EngineBlown) {
			uiManager.Open<RepairChoiceScreen>().Init(null);
			return;
		}

		GameEvent gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.UNDERGROUND_CHALLENGE);

		// When the prepared race response is no longer valid, closing the alert reloads the car's
		// events and then returns to the briefing screen.
		if (!gameEvent.IsRacePrepareResponseValid()) {
			Alert alert = uiManager.Alert.Message("SYNCHRONIZATION_LOST", "buttonLabelOk");
			alert.OnClosed += () => {
				gameEventManager.ForceReloadEventsForCurrentCar(() =>
						CloseScreen(() => uiManager.Open<EventBriefingUndergroundChallengeController>()));
			};
			return;
		}

		// The chosen slot is stored on the event before the boosters screen opens.
		gameEvent.OpponentIndex 						= ContextReadyRoom.Selected;
		settings.Profile.CrossSessionData.LastPlayedEventType 	= (int)EventType.UNDERGROUND_CHALLENGE;
		CloseScreen(() => uiManager.Open<VMUndergroundBoosters>());
	}
}
