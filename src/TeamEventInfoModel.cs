using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The team tournament as its map briefing shows it: whether the player's car is entered
/// (assigned) and the day has begun, the day's figures and what the event asks of the car.
/// </summary>
public class TeamEventInfoModel
{
	public string Name { get; set; }

	/// <summary>
	/// The server is between two tournament days and takes no races.
	/// </summary>
	public bool IsServerInProgress { get; set; }

	public bool IsAssigned { get; set; }

	public bool IsStarted { get; set; }

	/// <summary>
	/// The team has events to enter the car in.
	/// </summary>
	public bool Assignable { get; set; }

	/// <summary>
	/// The classes and tiers the event admits; null when it names none.
	/// </summary>
	public List<CarClassTier> RequireClasses { get; set; }

	/// <summary>
	/// The stock car the event is restricted to; 0 for none.
	/// </summary>
	public int RequireCarId { get; set; }

	/// <summary>
	/// The server time (Unix seconds) the briefing's timer counts down to: the day's start before
	/// it begins, the next day's after; 0 for none.
	/// </summary>
	public int StartTime { get; set; }

	/// <summary>
	/// The tournament day, counted from 1.
	/// </summary>
	public int CurrentDay { get; set; }

	public int TeamsCount { get; set; }

	public int ParticipantsCount { get; set; }

	public int MembersCount { get; set; }

	public int PointsCollected { get; set; }

	public string RestRacesInfo { get; set; }

	public TeamEventInfoModel()
	{
		Name = string.Empty;
		RestRacesInfo = string.Empty;
		CurrentDay = 1;
	}
}
