using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The rumble server's part in offline mode: the sets are served when the rumble screen asks,
/// entries are paid and given back from the profile's funds, a racer joins the entered group at
/// each status request until it is full or its preparation time is over, and the race's end
/// places the group by time and pays the player's share of the bank (each change of the funds
/// told, as an answer's profile is). Once the game's UI tests steer the status (the Set*
/// members), it is the one set last.
/// </summary>
public class OfflineRumbleEventManager : RumbleEventManager
{
	private const int DefaultPreparationSeconds = 30;
	private const int DefaultMaxParticipants = 10;
	private const int CommissionPercent = 10;
	/// <summary>
	/// The time a racer who did not finish is listed with (the result row shows DNF).
	/// </summary>
	private const int RaceTimeDnf = 2147483646;

	[Inject]
	private ApplicationEventDispatcher applicationEventDispatcher;

	private int nextRumbleId = 1;
	private RumbleState state = RumbleState.PREPARATION;
	private int countdownInSeconds = DefaultPreparationSeconds;
	private RumbleLeaderboard leaderboard;
	private bool questCompleted;
	private bool enterWithQuest;
	private int questProgress;
	private int questMaxProgress;
	private ResponseError? responseError;
	private bool statusSet;
	private int groupSize;
	private float enteredAt;

	public OfflineRumbleEventManager()
	{
		RumbleConfig = new RumbleConfig { StatusRefreshIntervalInMillis = 1000 };
	}

	/// <summary>
	/// One set: a rumble for gold the player can pay, and one for more credits than a player has.
	/// </summary>
	public RumbleSets CreateRumblerSet()
	{
		var set = new RumbleSet
		{
			Rumbles = new List<Rumble>
			{
				CreateRumble(new Price { PremiumAmount = 10 }, DefaultMaxParticipants),
				CreateRumble(new Price { Amount = 1000000 }, DefaultMaxParticipants)
			}
		};
		return new RumbleSets { Sets = new List<RumbleSet> { set } };
	}

	/// <summary>
	/// The first three places share the bank 50, 30 and 20 percent.
	/// </summary>
	public Rumble CreateRumble(Price participationCost, int maxParticipants)
	{
		int id = nextRumbleId++;
		return new Rumble
		{
			Id = id,
			LocalizedName = new Variant { Value_string = "labelRumbleGroup" + id },
			MinParticipants = Math.Min(2, maxParticipants),
			MaxParticipants = maxParticipants,
			ParticipationCost = participationCost,
			CommissionPercent = CommissionPercent,
			PlacePrizes = new List<PlacePrize>
			{
				new PlacePrize { Place = 1, BankDistributionPercent = 50 },
				new PlacePrize { Place = 2, BankDistributionPercent = 30 },
				new PlacePrize { Place = 3, BankDistributionPercent = 20 }
			}
		};
	}

	/// <summary>
	/// The player in first place and other racers after; the player's entry gets the bank share
	/// when one is given.
	/// </summary>
	public RumbleLeaderboard CreateRumblerLeaderboard(int entriesCount, Price bankShare = null)
	{
		var entries = new List<RumbleLeaderboardEntry>();
		for (int i = 0; i < entriesCount; i++)
		{
			var entry = new RumbleLeaderboardEntry
			{
				Entry = new LeaderboardEntry
				{
					UserId = i == 0 ? settings.Profile.Id : -(i + 1),
					Rank = i + 1,
					Name = i == 0 ? settings.Profile.Username : "Racer " + (i + 1),
					CarId = settings.Profile.PlayerCars.CurrentCar != null ? settings.Profile.PlayerCars.CurrentCar.CarId : 0
				}
			};
			if (i == 0 && bankShare != null)
				entry.BankShare = bankShare;
			entries.Add(entry);
		}
		return new RumbleLeaderboard { TotalEntries = entriesCount, Entries = entries, Player = entries.FirstOrDefault() };
	}

	public void SetRumbleStatusResponse(RumbleState rumbleState, int? countdown = null, RumbleLeaderboard rumbleLeaderboard = null, bool isQuestCompleted = false)
	{
		statusSet = true;
		state = rumbleState;
		countdownInSeconds = countdown ?? DefaultPreparationSeconds;
		leaderboard = rumbleLeaderboard;
		questCompleted = isQuestCompleted;
	}

	public void SetEnterRumblerResponse(bool withQuest, int currentProgress = 0, int maxProgress = 0)
	{
		enterWithQuest = withQuest;
		questProgress = currentProgress;
		questMaxProgress = maxProgress;
	}

	public void SetResponseError(ResponseError error)
	{
		responseError = error;
	}

	public void ClearResponseError()
	{
		responseError = null;
	}

	protected override void RequestEnter(Rumble rumble, Action<RumbleEnterResponse> onSuccess, Action<Exception> onFailure)
	{
		Price cost = rumble.ParticipationCost;
		if (settings.Profile.Funds < cost.Amount || settings.Profile.PremiumFunds < cost.PremiumAmount)
		{
			onFailure.Fire(new ClientServerException(ResponseError.CLIENT_MISBEHAVE_ERROR));
			return;
		}
		settings.Profile.Funds -= cost.Amount;
		settings.Profile.PremiumFunds -= cost.PremiumAmount;
		applicationEventDispatcher.FireOnProfileUpdate(settings.Profile, settings.Profile.Thrift);
		applicationEventDispatcher.FireOnProfileAfterUpdate(settings.Profile);
		state = RumbleState.PREPARATION;
		if (!statusSet)
		{
			groupSize = 1;
			enteredAt = UnityEngine.Time.time;
			countdownInSeconds = DefaultPreparationSeconds;
			leaderboard = CreateRumblerLeaderboard(groupSize);
		}
		var response = new RumbleEnterResponse
		{
			PreparationTimeInSeconds = countdownInSeconds,
			Status = Status(0)
		};
		if (enterWithQuest)
			response.Quest = Quest();
		onSuccess.Fire(response);
	}

	public override void SendRumbleLeaveRequest(Action<RumbleLeaveResponse> onSuccess, Action onFailure)
	{
		var response = new RumbleLeaveResponse { Status = Status(0) };
		if (state != RumbleState.PREPARATION)
		{
			response.Error = ResponseError.INVALID_EVENT_STATE;
		}
		else if (CurrentRumbleInfo != null)
		{
			settings.Profile.Funds += CurrentRumbleInfo.Rumble.ParticipationCost.Amount;
			settings.Profile.PremiumFunds += CurrentRumbleInfo.Rumble.ParticipationCost.PremiumAmount;
			applicationEventDispatcher.FireOnProfileUpdate(settings.Profile, settings.Profile.Thrift);
			applicationEventDispatcher.FireOnProfileAfterUpdate(settings.Profile);
			CurrentRumbleInfo = null;
		}
		onSuccess.Fire(response);
	}

	protected override void RequestStatus(int emoticonId, Action<RumbleStatusResponse> onSuccess, Action<Exception> onFailure)
	{
		if (!statusSet && state == RumbleState.PREPARATION && CurrentRumbleInfo != null)
			FillGroup(CurrentRumbleInfo.Rumble);
		var response = new RumbleStatusResponse();
		if (responseError.HasValue)
			response.Error = responseError.Value;
		else
			response.Status = Status(emoticonId);
		if (!responseError.HasValue && CurrentRumbleInfo != null && CurrentRumbleInfo.IsQuestActive)
		{
			response.Quest = Quest();
			if (questCompleted)
				response.Quest.CurrentProgress = response.Quest.MaxProgress;
		}
		onSuccess.Fire(response);
	}

	protected override void RequestRaceEnd(RaceDetails raceDetails, Action<RumbleRaceEndResponse> onSuccess, Action<Exception> onFailure)
	{
		if (responseError.HasValue)
		{
			onFailure.Fire(new ClientServerException(responseError.Value));
			return;
		}
		if (!statusSet && state == RumbleState.STARTED && CurrentRumbleInfo != null)
			PlaceGroup(CurrentRumbleInfo.Rumble, raceDetails);
		onSuccess.Fire(new RumbleRaceEndResponse());
	}

	protected override RumbleSets RequestSets()
	{
		return CreateRumblerSet();
	}

	/// <summary>
	/// One more racer joins; the group starts once full, or once the preparation time is over with
	/// its minimum in.
	/// </summary>
	private void FillGroup(Rumble rumble)
	{
		groupSize = Math.Min(groupSize + 1, rumble.MaxParticipants);
		countdownInSeconds = Math.Max(0, DefaultPreparationSeconds - (int)(UnityEngine.Time.time - enteredAt));
		leaderboard = CreateRumblerLeaderboard(groupSize);
		if (groupSize == rumble.MaxParticipants || (countdownInSeconds == 0 && groupSize >= rumble.MinParticipants))
		{
			state = RumbleState.STARTED;
			countdownInSeconds = CompetitionTimeInSeconds;
		}
	}

	/// <summary>
	/// The other racers' times fall within a tenth of the player's (a DNF is last); the places with
	/// a prize share the bank, the entries less the commission, and the player's share is paid.
	/// </summary>
	private void PlaceGroup(Rumble rumble, RaceDetails raceDetails)
	{
		int playerTime = raceDetails == null || raceDetails.Dnf || raceDetails.RaceTime <= 0 ? RaceTimeDnf : raceDetails.RaceTime;
		int typicalTime = playerTime == RaceTimeDnf ? 20000 : playerTime;
		RumbleLeaderboard board = CreateRumblerLeaderboard(groupSize);
		foreach (RumbleLeaderboardEntry entry in board.Entries)
			entry.Entry.TimeInMillis = entry.Entry.UserId == settings.Profile.Id ? playerTime : (int)(typicalTime * UnityEngine.Random.Range(0.9f, 1.1f));
		board.Entries = board.Entries.OrderBy(e => e.Entry.TimeInMillis).ToList();
		Price cost = rumble.ParticipationCost;
		int bankPercent = groupSize * (100 - rumble.CommissionPercent);
		for (int i = 0; i < board.Entries.Count; i++)
		{
			LeaderboardEntry entry = board.Entries[i].Entry;
			entry.Rank = i + 1;
			PlacePrize prize = GetRumblePlacePrize(rumble, entry.Rank);
			if (prize == null)
				continue;
			var share = new Price
			{
				Amount = cost.Amount * bankPercent / 100 * prize.BankDistributionPercent / 100,
				PremiumAmount = cost.PremiumAmount * bankPercent / 100 * prize.BankDistributionPercent / 100
			};
			board.Entries[i].BankShare = share;
			if (entry.UserId == settings.Profile.Id)
			{
				settings.Profile.Funds += share.Amount;
				settings.Profile.PremiumFunds += share.PremiumAmount;
				applicationEventDispatcher.FireOnProfileUpdate(settings.Profile, settings.Profile.Thrift);
				applicationEventDispatcher.FireOnProfileAfterUpdate(settings.Profile);
			}
		}
		board.Player = board.Entries.First(e => e.Entry.UserId == settings.Profile.Id);
		leaderboard = board;
		state = RumbleState.COMPLETED;
		countdownInSeconds = 0;
	}

	private RumbleStatus Status(int emoticonId)
	{
		RumbleLeaderboard board = leaderboard ?? CreateRumblerLeaderboard(1);
		if (board.Player != null)
			board.Player.EmoticonId = emoticonId;
		return new RumbleStatus { State = state, CountdownInSeconds = countdownInSeconds, Leaderboard = board };
	}

	private RumbleQuest Quest()
	{
		return new RumbleQuest
		{
			StartProgress = questProgress,
			CurrentProgress = questProgress,
			MaxProgress = questMaxProgress,
			Prize = new Prize { Funds = 1000 }
		};
	}
}
