using System.Collections.Generic;
using EVTELIX.BinarySerialized;

namespace EVTELIX
{
	public partial class Profile
	{
		private readonly Dictionary<long, CarTuningTestRaces> tuningTestRaces = new Dictionary<long, CarTuningTestRaces>();

		/// <summary>
		/// The tuning test runs of a player car, by distance; a car with none gets an empty record
		/// that its first run fills. Kept for the session.
		/// </summary>
		public CarTuningTestRaces GetTuningTestRaces(long playerCarId)
		{
			CarTuningTestRaces races;
			if (!tuningTestRaces.TryGetValue(playerCarId, out races))
			{
				races = new CarTuningTestRaces(new List<TuningTestRaceData>(), new List<TuningTestRaceData>(), new List<TuningTestRaceData>(), new List<TuningTestRaceData>());
				tuningTestRaces[playerCarId] = races;
			}
			return races;
		}
	}
}
