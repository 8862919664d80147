using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX
{
	/// <summary>
	/// The map events of the owned cars: each car keeps the events loaded for it.
	/// </summary>
	public partial class PlayerCars
	{
		public partial class PlayerCar
		{
			private readonly List<GameEvent> events = new List<GameEvent>();
			private readonly List<int> lockedEvents = new List<int>();

			/// <summary>
			/// The events last loaded for this car.
			/// </summary>
			public List<GameEvent> Events
			{
				get { return events; }
			}

			/// <summary>
			/// The event types (EventType values) the car can't enter yet.
			/// </summary>
			public List<int> LockedEvents
			{
				get { return lockedEvents; }
			}

			/// <summary>
			/// When the events were last loaded; null when never.
			/// </summary>
			public DateTime? LastEventsSync { get; set; }

			/// <summary>
			/// The final standings of the car's last clan tournament (team and own), until the map
			/// has shown them.
			/// </summary>
			public ClanRaceStats FinalClanRaceStats { get; set; }

			public ClanMemberStats FinalClanMemberStats { get; set; }

			/// <summary>
			/// The clan points the car has earned in the running clan tournament: the player's share
			/// of the team's current stats.
			/// </summary>
			public int EarnedClanPoints { get; set; }

			/// <summary>
			/// The event type last picked on the map for this car.
			/// </summary>
			public EventType? MapSelectedEventType { get; set; }

			/// <summary>
			/// Takes a new load of events in place of the held ones.
			/// </summary>
			public void SetEvents(IEnumerable<GameEvent> loaded, IEnumerable<int> locked)
			{
				events.Clear();
				events.AddRange(loaded);
				lockedEvents.Clear();
				lockedEvents.AddRange(locked);
				LastEventsSync = DateTime.Now;
			}

			/// <summary>
			/// Forgets the events, so the map loads them again.
			/// </summary>
			public void ClearEvents()
			{
				events.Clear();
				lockedEvents.Clear();
				LastEventsSync = null;
			}

			public GameEvent FindEventByType(EventType eventType)
			{
				return events.GetEvent(eventType);
			}

			public bool HaveEventWithType(EventType eventType)
			{
				return FindEventByType(eventType) != null;
			}

			public GameEvent GetGameEvent(int id)
			{
				return events.FirstOrDefault(e => e.Id == id);
			}

			/// <summary>
			/// The event of the type picked on the map, or null when none is picked or the car
			/// has none of it.
			/// </summary>
			public GameEvent GetMapSelectedGameEvent()
			{
				return MapSelectedEventType != null ? FindEventByType(MapSelectedEventType.Value) : null;
			}

			/// <summary>
			/// The soonest time one of the car's events opens again; null when none waits.
			/// </summary>
			public DateTime? NextEventActivationTime
			{
				get
				{
					return events.Where(e => !e.IsRaceable && e.NextActivationTime != null)
						.Select(e => e.NextActivationTime)
						.Min();
				}
			}
		}

		/// <summary>
		/// Forgets the events of every car.
		/// </summary>
		public void HardCleanAllEvents()
		{
			foreach (var car in items)
				car.ClearEvents();
		}
	}
}
