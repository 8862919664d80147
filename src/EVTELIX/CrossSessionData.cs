using System.Collections.Generic;
using System.IO;
using EVTELIX.Network.Thrift.Model;
using N2O.Util;

namespace EVTELIX
{
	/// <summary>
	/// What the client remembers for a profile from one session to the next: marks the crew screen
	/// shows, race counts already announced, and tickers already seen. Saved with the profile.
	/// </summary>
	public class CrossSessionData : IBinarySerializable
	{
		/// <summary>
		/// The car shown as out of stock in the shop (set by the shop's tests).
		/// </summary>
		public static int RocketbunnyCarId { get; set; }

		public bool ThumzupHelpEnabled = true;
		public int LastSeenVipLevelPopup;
		public int ManagerRacesMaximum;
		public int PromoterRacesMaximum;
		public bool CrewMemberRacerReadyMark;
		public bool CrewMemberManagerReadyMark;
		public bool CrewMemberPromoterReadyMark;
		public bool CrewMemberRacerSleepOnLastCheck;
		public bool CrewMemberManagerSleepOnLastCheck;
		public bool CrewMemberPromoterSleepOnLastCheck;
		public readonly List<int> CarSeriesNewSeries = new List<int>();
		public readonly List<long> ShortTermFinalStatsNotInTopTickersShownEventIds = new List<long>();

		/// <summary>
		/// The short-term leaderboard event whose final standings were last shown (0: none).
		/// </summary>
		public int ShortTermFinalStatsShownEventId;

		/// <summary>
		/// The distance last chosen on the tuning stats and on the rating ladder.
		/// </summary>
		public Distance LastDistance;
		public Distance LastRatingLadderDistance;

		/// <summary>
		/// The type (EventType, as a number) of the event the player last went racing in.
		/// </summary>
		public int LastPlayedEventType;

		public CrossSessionData()
		{
		}

		public CrossSessionData(BinaryReader reader)
		{
			ThumzupHelpEnabled = reader.ReadBoolean();
			LastSeenVipLevelPopup = reader.ReadInt32();
			ManagerRacesMaximum = reader.ReadInt32();
			PromoterRacesMaximum = reader.ReadInt32();
			CrewMemberRacerReadyMark = reader.ReadBoolean();
			CrewMemberManagerReadyMark = reader.ReadBoolean();
			CrewMemberPromoterReadyMark = reader.ReadBoolean();
			CrewMemberRacerSleepOnLastCheck = reader.ReadBoolean();
			CrewMemberManagerSleepOnLastCheck = reader.ReadBoolean();
			CrewMemberPromoterSleepOnLastCheck = reader.ReadBoolean();
			for (int i = reader.ReadInt32(); i > 0; i--)
				CarSeriesNewSeries.Add(reader.ReadInt32());
			for (int i = reader.ReadInt32(); i > 0; i--)
				ShortTermFinalStatsNotInTopTickersShownEventIds.Add(reader.ReadInt64());
			ShortTermFinalStatsShownEventId = reader.ReadInt32();
			LastDistance = (Distance)reader.ReadInt32();
			LastRatingLadderDistance = (Distance)reader.ReadInt32();
			LastPlayedEventType = reader.ReadInt32();
		}

		public void GetBinaryData(BinaryWriter writer)
		{
			writer.Write(ThumzupHelpEnabled);
			writer.Write(LastSeenVipLevelPopup);
			writer.Write(ManagerRacesMaximum);
			writer.Write(PromoterRacesMaximum);
			writer.Write(CrewMemberRacerReadyMark);
			writer.Write(CrewMemberManagerReadyMark);
			writer.Write(CrewMemberPromoterReadyMark);
			writer.Write(CrewMemberRacerSleepOnLastCheck);
			writer.Write(CrewMemberManagerSleepOnLastCheck);
			writer.Write(CrewMemberPromoterSleepOnLastCheck);
			writer.Write(CarSeriesNewSeries.Count);
			foreach (int id in CarSeriesNewSeries)
				writer.Write(id);
			writer.Write(ShortTermFinalStatsNotInTopTickersShownEventIds.Count);
			foreach (long id in ShortTermFinalStatsNotInTopTickersShownEventIds)
				writer.Write(id);
			writer.Write(ShortTermFinalStatsShownEventId);
			writer.Write((int)LastDistance);
			writer.Write((int)LastRatingLadderDistance);
			writer.Write(LastPlayedEventType);
		}

		/// <summary>
		/// Notes that the new-series mark of this car series has been seen.
		/// </summary>
		public void AddCarSeriesNewSeriesShown(int series)
		{
			if (!CarSeriesNewSeries.Contains(series))
				CarSeriesNewSeries.Add(series);
		}

		/// <summary>
		/// Notes that the not-in-top ticker of this short-term event's final standings has been
		/// shown, so it shows once.
		/// </summary>
		public void AddEventIdToShortTermNotInTopTickersShownEventIds(long eventId)
		{
			if (!ShortTermFinalStatsNotInTopTickersShownEventIds.Contains(eventId))
				ShortTermFinalStatsNotInTopTickersShownEventIds.Add(eventId);
		}

		public void AddEventIdToNotInTopTickersShownEventIds(long eventId)
		{
			AddEventIdToShortTermNotInTopTickersShownEventIds(eventId);
		}
	}
}
