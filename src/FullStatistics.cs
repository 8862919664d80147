using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

/// <summary>
/// What one car did in a drag race, measured tick by tick: start, gear changes and nitro,
/// the time at each distance mark on the way, 0-60 mph and 0-100 km/h, top speed, the finish
/// time. The race keeps one for each car; the result screens read them.
/// </summary>
public class FullStatistics : MonoBehaviour
{
	public const float KMH_60_MPH = 96.5606f;

	public const float KMH_100 = 100f;

	protected CarRace Car;

	/// <summary>Metres from the start line to the finish.</summary>
	protected float TrackLength;

	private int lastGear;

	private bool started;

	public PlayerCar PlayerCar { get; protected set; }

	public long PlayerId { get; protected set; }

	public string PlayerName { get; protected set; }

	public OpponentGame OpponentGame { get; private set; }

	public Distance RaceDistance { get; set; }

	/// <summary>Launch, gear changes and nitro, in the order they happened.</summary>
	public List<SwitchData> SwitchDataList { get; } = new List<SwitchData>();

	/// <summary>The moment the car passed each timing mark on the way, and the finish's mark.</summary>
	public Dictionary<Distance, SwitchData> DistanceData { get; } = new Dictionary<Distance, SwitchData>();

	/// <summary>Race time as the server counts it; the measured time until the server answers.</summary>
	public float Time { get; set; }

	public float ServerTime => Time;

	/// <summary>Race time as measured here, at the finish.</summary>
	public float ClientTime { get; private set; }

	public float ReactionTime { get; set; } = -1f;

	public float TopSpeed { get; private set; }

	public float Time60 { get; private set; } = -1f;

	public float Time100 { get; private set; } = -1f;

	public bool Winner { get; set; }

	public bool Finished { get; private set; }

	public bool EngineBlown { get; set; }

	public bool EngineStalled { get; set; }

	public bool DNF { get; set; }

	/// <summary>The opponent's car wears a holiday look (its recorded game says which).</summary>
	public bool HasSpecialAppearance => OpponentGame != null && OpponentGame.OpponentCar != null && OpponentGame.OpponentCar.__isset.specialAppearance;

	public SpecialAppearance SpecialAppearance => OpponentGame.OpponentCar.SpecialAppearance;

	/// <summary>A test drive's statistics (shop test drive, the test driver's run).</summary>
	public bool IsTestDrive { get; set; }

	/// <summary>The opponent's team logo, as its recorded game names it; null for no team.</summary>
	public TeamLogo TeamLogo => OpponentGame != null && OpponentGame.Opponent != null && OpponentGame.Opponent.__isset.teamLogo ? OpponentGame.Opponent.TeamLogo : null;

	/// <summary>The opponent's clan, as its recorded game names it; -1 for none.</summary>
	public int ClanID => OpponentGame != null && OpponentGame.Opponent != null && OpponentGame.Opponent.__isset.clan ? OpponentGame.Opponent.Clan : -1;

	/// <summary>The racer's league rating as the result shows it.</summary>
	public LeagueLevelRating Rating { get; set; } = LeagueLevelRating.Initial();

	/// <summary>The rating before the race, when it changed with it; null when not known.</summary>
	public LeagueLevelRating PreviousRating { get; set; }

	public void InitOpponent(CarRace car, PlayerCar playerCar, string name, OpponentGame opponentGame)
	{
		Car = car;
		PlayerCar = playerCar;
		PlayerName = name;
		OpponentGame = opponentGame;
		if (opponentGame != null && opponentGame.Opponent != null && opponentGame.Opponent.__isset.racerRating)
			Rating = opponentGame.Opponent.RacerRating;
		if (opponentGame != null && opponentGame.RaceDetails != null)
			RaceDistance = opponentGame.RaceDetails.Distance;
	}

	/// <summary>The car leaves the line; trackPosition is how far the finish lies ahead of it.</summary>
	public virtual void CarStart(float trackPosition)
	{
		TrackLength = trackPosition;
		started = true;
		lastGear = Car != null ? Car.Gear : 0;
	}

	/// <summary>
	/// Once a physics tick after the start: trackPosition in metres from the start line,
	/// shiftGrade the grade of the car's last gear change, ticks since the start.
	/// </summary>
	public virtual void UpdateStatistics(float trackPosition, Grade shiftGrade, int ticks, bool finished)
	{
		if (!started || Finished || Car == null || ticks < 0)
			return;
		var time = ticks * UnityEngine.Time.fixedDeltaTime;
		var speedKmh = Car.SpeedKMH;
		TopSpeed = Mathf.Max(TopSpeed, Car.Speed);
		if (Time60 < 0f && speedKmh >= KMH_60_MPH)
			Time60 = time;
		if (Time100 < 0f && speedKmh >= KMH_100)
			Time100 = time;
		var gear = Car.Gear;
		if (gear > lastGear && lastGear > 0)
			SwitchDataList.Add(NewSwitch(SwitchType.GEAR, shiftGrade, time, trackPosition));
		lastGear = gear;
		foreach (Distance mark in Enum.GetValues(typeof(Distance)))
		{
			var meters = mark.Meters();
			if (meters > 0f && meters < TrackLength && trackPosition >= meters && !DistanceData.ContainsKey(mark))
				DistanceData[mark] = NewSwitch(SwitchType.GEAR, shiftGrade, time, meters);
		}
	}

	/// <summary>Records the moment the car's nitro fires, and for how much of the track it lasts.</summary>
	public void NitroStart(float trackPosition, int ticks, float nitroSeconds)
	{
		var time = ticks * UnityEngine.Time.fixedDeltaTime;
		var nitro = NewSwitch(SwitchType.NITRO, Grade.NONE, time, trackPosition);
		if (TrackLength > 0f && Car != null)
			nitro.LengthPercents = Mathf.Clamp01(Car.SpeedKMH / 3.6f * nitroSeconds / TrackLength);
		SwitchDataList.Add(nitro);
	}

	protected SwitchData NewSwitch(SwitchType type, Grade grade, float time, float trackPosition)
	{
		var relative = TrackLength > 0f ? Mathf.Clamp01(trackPosition / TrackLength) : 0f;
		return new SwitchData(type, grade, time, Car != null ? Car.Speed : 0f, Car != null ? Mathf.RoundToInt(Car.Rpm) : 0, relative);
	}

	public virtual void CarFinish(float time)
	{
		if (Finished)
			return;
		Finished = true;
		ClientTime = time;
		Time = time;
		// The mark the track is long (the race's total time; the marks on the way are short of it).
		foreach (Distance mark in Enum.GetValues(typeof(Distance)))
			if (mark.Meters() > 0f && Mathf.Approximately(mark.Meters(), TrackLength))
				DistanceData[mark] = NewSwitch(SwitchType.GEAR, Grade.NONE, time, TrackLength);
	}

	/// <summary>The time at a timing mark, or "N/A" when the car never passed it.</summary>
	public string GetDistanceDataTimeString(Distance distance)
	{
		SwitchData data;
		return DistanceData.TryGetValue(distance, out data) ? data.Time.ToString("0.###") + " " + Localization.Get("labelSEC") : Localization.Get("labelNA");
	}

	public SwitchData FirstSwitch(SwitchType type)
	{
		return SwitchDataList.FirstOrDefault(s => s.Type == type);
	}
}
