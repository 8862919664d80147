using System;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// Rumbles: races where a group of players who paid the same entry race the same quarter mile,
/// the entries make the bank and the places share it. The manager enters the player's current
/// car, asks for the group's status while it fills, races and ends. Entering, leaving, the status
/// and the race end are the server's part: OfflineRumbleEventManager answers it in offline mode.
/// </summary>
public abstract class RumbleEventManager
{
	/// <summary>
	/// Seconds a rumble's race runs before its results.
	/// </summary>
	public const int CompetitionTimeInSeconds = 60;

	[Inject]
	protected EVTELIX.Settings settings;

	/// <summary>
	/// The rumble the player has entered, kept in the profile's session.
	/// </summary>
	public RumbleInfo CurrentRumbleInfo
	{
		get { return settings.Profile.Session.RumbleInfo; }
		protected set { settings.Profile.Session.RumbleInfo = value; }
	}

	public RumbleConfig RumbleConfig { get; protected set; }

	/// <summary>
	/// Which of the profile's rumble sets the rumble screen shows; the sets are asked for when the
	/// session has none yet.
	/// </summary>
	public int CurrentRumbleSetIndex { get; set; }

	public RumbleSet CurrentRumbleSet
	{
		get
		{
			RumbleSets sets = settings.Profile.Session.RumbleSets ?? (settings.Profile.Session.RumbleSets = RequestSets());
			return sets != null && sets.Sets != null && CurrentRumbleSetIndex < sets.Sets.Count ? sets.Sets[CurrentRumbleSetIndex] : null;
		}
	}

	/// <summary>
	/// Enters the rumble with the current car; the reply opens its lobby. A failed entry changes
	/// nothing.
	/// </summary>
	public void SendEnterRumbleRequest(Rumble rumble, Action<RumbleEnterResponse> onSuccess)
	{
		RequestEnter(rumble, response =>
		{
			CurrentRumbleInfo = new RumbleInfo
			{
				Rumble = rumble,
				Car = settings.Profile.PlayerCars.CurrentCar.ThriftPlayerCar,
				Track = RaceTrack.DragStripV2Day,
				Distance = Distance.DISTANCE_1_4,
				Quest = response.Quest,
				CompetitionTime = CompetitionTimeInSeconds
			};
			onSuccess.Fire(response);
		}, exception => UnityEngine.Debug.LogWarning("Rumble entry failed: " + exception.Message));
	}

	/// <summary>
	/// Leaves the rumble while its group fills; the entry is given back. Once it has started the
	/// reply says so (INVALID_EVENT_STATE) and the player races.
	/// </summary>
	public abstract void SendRumbleLeaveRequest(Action<RumbleLeaveResponse> onSuccess, Action onFailure);

	/// <summary>
	/// The group's status, sending the player's emoticon (SmileType, 0 for none). A response error
	/// comes as a ClientServerException.
	/// </summary>
	public void SendRumbleStatusRequest(int emoticonId, Action<RumbleStatusResponse> onSuccess, Action<Exception> onFailure)
	{
		RequestStatus(emoticonId, response =>
		{
			if (response.__isset.error)
				onFailure.Fire(new ClientServerException(response.Error));
			else
				onSuccess.Fire(response);
		}, onFailure);
	}

	public void SendRaceEndRequest(RaceDetails raceDetails, Action<RumbleRaceEndResponse> onSuccess, Action<Exception> onFailure)
	{
		RequestRaceEnd(raceDetails, onSuccess, onFailure);
	}

	/// <summary>
	/// The prize of a place (from 1); null for places without one.
	/// </summary>
	public PlacePrize GetRumblePlacePrize(Rumble rumble, int rank)
	{
		return rumble.PlacePrizes != null ? rumble.PlacePrizes.FirstOrDefault(p => p.Place == rank) : null;
	}

	protected abstract RumbleSets RequestSets();

	protected abstract void RequestEnter(Rumble rumble, Action<RumbleEnterResponse> onSuccess, Action<Exception> onFailure);

	protected abstract void RequestStatus(int emoticonId, Action<RumbleStatusResponse> onSuccess, Action<Exception> onFailure);

	protected abstract void RequestRaceEnd(RaceDetails raceDetails, Action<RumbleRaceEndResponse> onSuccess, Action<Exception> onFailure);
}
