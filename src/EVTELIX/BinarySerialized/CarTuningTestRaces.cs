/*
 * Keeps up to ten recent tuning test races for one car in four lists, one per Distance value
 * DISTANCE_1, DISTANCE_1_2, DISTANCE_1_4 and DISTANCE_1_8. The lists come from a binary stream, a
 * Thrift TuningTestRacesData or given lists, and can be written back out to either form.
 * AddRaceData pushes each new race to the front of its list, and GetBest picks the lowest time
 * from one list. The binary reader and writer must walk the lists in the same order.
 */
using System.IO;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Client.Thrift.Model;
using EVTELIX.Network.Thrift.Model;
using N2O.Util;

namespace EVTELIX.BinarySerialized
{
	public class CarTuningTestRaces : IBinarySerializable
	{
		/// <summary>
		/// Shared instance with four empty lists. GetRacesList hands out its first list for any
		/// distance it does not handle, so callers get a list rather than null.
		/// </summary>
		public static readonly CarTuningTestRaces Empty = new CarTuningTestRaces(new List<TuningTestRaceData>(), new List<TuningTestRaceData>(), 
			new List<TuningTestRaceData>(), new List<TuningTestRaceData>());

		public readonly List<TuningTestRaceData> racesDistance1 = new List<TuningTestRaceData>();
		public readonly List<TuningTestRaceData> racesDistance12 = new List<TuningTestRaceData>();
		public readonly List<TuningTestRaceData> racesDistance14 = new List<TuningTestRaceData>();
		public readonly List<TuningTestRaceData> racesDistance18 = new List<TuningTestRaceData>();

		/// <summary>
		/// Keeps the given lists themselves, not copies, so a change made through either reference
		/// is seen by both.
		/// </summary>
		public CarTuningTestRaces(List<TuningTestRaceData> racesDistance1_, List<TuningTestRaceData> racesDistance12_,
			List<TuningTestRaceData> racesDistance14_, List<TuningTestRaceData> racesDistance18_)
		{
			racesDistance1 = racesDistance1_;
			racesDistance12 = racesDistance12_;
			racesDistance14 = racesDistance14_;
			racesDistance18 = racesDistance18_;
		}

		/// <summary>
		/// Reads the lists in the order 1, 12, 14, 18, which is the order GetBinaryData writes
		/// them; changing only one of the two orders puts races under the wrong distance.
		/// </summary>
		public CarTuningTestRaces(BinaryReader reader)
		{
			racesDistance1 = Serialization.ReadList<TuningTestRaceData>(reader);
			racesDistance12 = Serialization.ReadList<TuningTestRaceData>(reader);
			racesDistance14 = Serialization.ReadList<TuningTestRaceData>(reader);
			racesDistance18 = Serialization.ReadList<TuningTestRaceData>(reader);
		}

		public CarTuningTestRaces(TuningTestRacesData tuningTestRacesData)
		{	
			// Converts each Thrift entry and keeps the order of its source list.
			racesDistance1 = tuningTestRacesData.ObsoleteRacesDistance1.Select((a) => new TuningTestRaceData(a)).ToList();
			racesDistance12 = tuningTestRacesData.ObsoleteRacesDistance12.Select((a) => new TuningTestRaceData(a)).ToList();
			racesDistance14 = tuningTestRacesData.ObsoleteRacesDistance14.Select((a) => new TuningTestRaceData(a)).ToList();
			racesDistance18 = tuningTestRacesData.ObsoleteRacesDistance18.Select((a) => new TuningTestRaceData(a)).ToList();
		}

		public void GetBinaryData (BinaryWriter writer)
		{
			writer.WriteCollection(racesDistance1);
			writer.WriteCollection(racesDistance12);
			writer.WriteCollection(racesDistance14);
			writer.WriteCollection(racesDistance18);
		}

		public TuningTestRacesData GetThriftData(long carId)
		{
			return new TuningTestRacesData{ 
				CarId = carId, 
				ObsoleteRacesDistance1 = racesDistance1.Select((a) => a.GetThriftData()).ToList(),
				ObsoleteRacesDistance12 = racesDistance12.Select((a) => a.GetThriftData()).ToList(),
				ObsoleteRacesDistance14 = racesDistance14.Select((a) => a.GetThriftData()).ToList(),
				ObsoleteRacesDistance18 = racesDistance18.Select((a) => a.GetThriftData()).ToList(),
			};
		}

		/// <summary>
		/// Returns the live list, so the caller's changes alter this object.
		/// </summary>
		public List<TuningTestRaceData> GetRacesList(Distance distance)
		{	
			if (distance == Distance.DISTANCE_1)
				return racesDistance1;
			if (distance == Distance.DISTANCE_1_2)
				return racesDistance12;
			if (distance == Distance.DISTANCE_1_4)
				return racesDistance14;
			if (distance == Distance.DISTANCE_1_8)
				return racesDistance18;
			return Empty.racesDistance1;
		}

		public void AddRaceData(Distance distance, TuningTestRaceData tuningTestRaceData)
		{
			// Each list keeps at most ten races, with the newest at index 0. With ten stored,
			// inserting an eleventh gives eleven, and the loop removes index 10, the oldest. Any
			// other distance is ignored.
			const int MaxRaces = 10;
			if (distance == Distance.DISTANCE_1)
			{
				racesDistance1.Insert (0, tuningTestRaceData);
				while (racesDistance1.Count > MaxRaces)
					racesDistance1.RemoveAt (racesDistance1.Count - 1);
			}
			else if (distance == Distance.DISTANCE_1_2)
			{
				racesDistance12.Insert (0, tuningTestRaceData);
				while (racesDistance12.Count > MaxRaces)
					racesDistance12.RemoveAt (racesDistance12.Count - 1);
			}
			else if (distance == Distance.DISTANCE_1_4)
			{
				racesDistance14.Insert (0, tuningTestRaceData);
				while (racesDistance14.Count > MaxRaces)
					racesDistance14.RemoveAt (racesDistance14.Count - 1);
			}
			else if (distance == Distance.DISTANCE_1_8)
			{
				racesDistance18.Insert (0, tuningTestRaceData);
				while (racesDistance18.Count > MaxRaces)
					racesDistance18.RemoveAt (racesDistance18.Count - 1);
			}
		}

		public TuningTestRaceData GetBest(Distance distance)
		{
			// Keeps the race with the smallest GetTime for the distance. The strict > means that
			// on a tie the earlier entry, the more recent race, wins.
			TuningTestRaceData ret = null;
			if (distance == Distance.DISTANCE_1)
			{
				foreach (var d in racesDistance1)
				{
					if (ret == null || ret.GetTime(Distance.DISTANCE_1) > d.GetTime(Distance.DISTANCE_1))
						ret = d;
				}
			}
			else if (distance == Distance.DISTANCE_1_2)
			{
				foreach (var d in racesDistance12)
				{
					if (ret == null || ret.GetTime(Distance.DISTANCE_1_2) > d.GetTime(Distance.DISTANCE_1_2))
						ret = d;
				}
			}
			else if (distance == Distance.DISTANCE_1_4)
			{
				foreach (var d in racesDistance14)
				{
					if (ret == null || ret.GetTime(Distance.DISTANCE_1_4) > d.GetTime(Distance.DISTANCE_1_4))
						ret = d;
				}
			}
			else if (distance == Distance.DISTANCE_1_8)
			{
				foreach (var d in racesDistance18)
				{
					if (ret == null || ret.GetTime(Distance.DISTANCE_1_8) > d.GetTime(Distance.DISTANCE_1_8))
						ret = d;
				}
			}
			// Null when the list is empty or the distance is not one of the four handled values.
			return ret;
		}
	}
}
