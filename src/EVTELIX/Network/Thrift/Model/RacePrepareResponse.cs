using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RacePrepareResponse : TBase
	{
		/// <summary>
		/// Wire shape of the race-prepare reply, with nine optional fields using IDs 1 to 9. As
		/// with the other responses, a field counts only while its __isset flag is on.
		/// </summary>
		private ShortOpponentGames _shortOpponentGames;
		private ResponseError _error;
		private ChallengeEventSyncDetails _syncDetails;
		private RestrictionError _eventRestrictionCheckError;
		private LeaderboardEntry _playerLeaderboardEntry;
		private LeaderboardEntry _opponentLeaderboardEntry;
		private Profile _profile;
		private int _finalFundsAwardOnWin;
		private RaceCacheSigned _raceCacheSigned;

		public ShortOpponentGames ShortOpponentGames
		{
			get
			{
				return _shortOpponentGames;
			}
			set
			{
				// Assigning null still sets the flag. Write skips the null, but Equals then
				// differs from an instance where the field was never assigned.
				__isset.shortOpponentGames = true;
				this._shortOpponentGames = value;
			}
		}

		public ResponseError Error
		{
			get
			{
				return _error;
			}
			set
			{
				// Error is a value type, so once the flag is on it is always written, even when it
				// holds the enum's zero value.
				__isset.error = true;
				this._error = value;
			}
		}

		public ChallengeEventSyncDetails SyncDetails
		{
			get
			{
				return _syncDetails;
			}
			set
			{
				__isset.syncDetails = true;
				this._syncDetails = value;
			}
		}

		public RestrictionError EventRestrictionCheckError
		{
			get
			{
				return _eventRestrictionCheckError;
			}
			set
			{
				__isset.eventRestrictionCheckError = true;
				this._eventRestrictionCheckError = value;
			}
		}

		public LeaderboardEntry PlayerLeaderboardEntry
		{
			get
			{
				return _playerLeaderboardEntry;
			}
			set
			{
				__isset.playerLeaderboardEntry = true;
				this._playerLeaderboardEntry = value;
			}
		}

		public LeaderboardEntry OpponentLeaderboardEntry
		{
			get
			{
				return _opponentLeaderboardEntry;
			}
			set
			{
				__isset.opponentLeaderboardEntry = true;
				this._opponentLeaderboardEntry = value;
			}
		}

		public Profile Profile
		{
			get
			{
				return _profile;
			}
			set
			{
				__isset.profile = true;
				this._profile = value;
			}
		}

		public int FinalFundsAwardOnWin
		{
			get
			{
				return _finalFundsAwardOnWin;
			}
			set
			{
				__isset.finalFundsAwardOnWin = true;
				this._finalFundsAwardOnWin = value;
			}
		}

		public RaceCacheSigned RaceCacheSigned
		{
			get
			{
				return _raceCacheSigned;
			}
			set
			{
				__isset.raceCacheSigned = true;
				this._raceCacheSigned = value;
			}
		}

		/// <summary>The race record the server signed, decoded; null while none came with the response.</summary>
		public RaceCache RaceCacheObject { get { return RaceCacheSigned != null ? RaceCacheSigned.RaceCacheObject : null; } }
		/// <summary>The opponents offered for the race, in order; null while none came with the response.</summary>
		public List<ShortOpponentGame> ShortOpponentGamesList { get { return ShortOpponentGames != null ? ShortOpponentGames.Games : null; } }

		/// <summary>
		/// This is a public field, so clearing a flag hides that field from Write, Equals,
		/// GetHashCode and ToString without resetting its value.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool shortOpponentGames;
			public bool error;
			public bool syncDetails;
			public bool eventRestrictionCheckError;
			public bool playerLeaderboardEntry;
			public bool opponentLeaderboardEntry;
			public bool profile;
			public bool finalFundsAwardOnWin;
			public bool raceCacheSigned;
		}

		public RacePrepareResponse() {
		}

		/// <summary>
		/// Fields missing from the stream keep whatever value and flag this instance had before.
		/// Reading into a reused object therefore merges rather than replaces.
		/// </summary>
		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.Struct) {
							// ShortOpponentGamesList reads through this property, so that list
							// stays null when field 1 is missing or has the wrong type.
							ShortOpponentGames = new ShortOpponentGames();
							ShortOpponentGames.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							// The cast accepts any 32-bit number, so a code this enum does not
							// name is stored as received, and Write sends it back unchanged.
							Error = (ResponseError)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							SyncDetails = new ChallengeEventSyncDetails();
							SyncDetails.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Struct) {
							EventRestrictionCheckError = new RestrictionError();
							EventRestrictionCheckError.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.Struct) {
							// Player and opponent entries share one type and are told apart only
							// by IDs 5 and 6. Swapping the IDs would swap the two sides with no
							// error.
							PlayerLeaderboardEntry = new LeaderboardEntry();
							PlayerLeaderboardEntry.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.Struct) {
							OpponentLeaderboardEntry = new LeaderboardEntry();
							OpponentLeaderboardEntry.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.Struct) {
							Profile = new Profile();
							Profile.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.I32) {
							FinalFundsAwardOnWin = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.Struct) {
							// RaceCacheObject reads through this property, so it stays null when
							// field 9 is missing or has the wrong type.
							RaceCacheSigned = new RaceCacheSigned();
							RaceCacheSigned.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped whole so the remaining fields still parse.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// This runs after skipped fields as well, keeping each field's begin and end
				// paired.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		/// <summary>
		/// Fields are written in ID order with one reused TField. Struct fields need both the flag
		/// and a non-null value; Error and FinalFundsAwardOnWin need only the flag.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("RacePrepareResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (ShortOpponentGames != null && __isset.shortOpponentGames) {
				field.Name = "shortOpponentGames";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				ShortOpponentGames.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.error) {
				field.Name = "error";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Error);
				oprot.WriteFieldEnd();
			}
			if (SyncDetails != null && __isset.syncDetails) {
				field.Name = "syncDetails";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				SyncDetails.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (EventRestrictionCheckError != null && __isset.eventRestrictionCheckError) {
				field.Name = "eventRestrictionCheckError";
				field.Type = TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				EventRestrictionCheckError.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (PlayerLeaderboardEntry != null && __isset.playerLeaderboardEntry) {
				field.Name = "playerLeaderboardEntry";
				field.Type = TType.Struct;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				PlayerLeaderboardEntry.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (OpponentLeaderboardEntry != null && __isset.opponentLeaderboardEntry) {
				field.Name = "opponentLeaderboardEntry";
				field.Type = TType.Struct;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				OpponentLeaderboardEntry.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Profile != null && __isset.profile) {
				field.Name = "profile";
				field.Type = TType.Struct;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				Profile.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// Like Error, a set FinalFundsAwardOnWin of 0 is still sent, so the receiver sees an
			// explicit zero award rather than a missing one.
			if (__isset.finalFundsAwardOnWin) {
				field.Name = "finalFundsAwardOnWin";
				field.Type = TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(FinalFundsAwardOnWin);
				oprot.WriteFieldEnd();
			}
			if (RaceCacheSigned != null && __isset.raceCacheSigned) {
				field.Name = "raceCacheSigned";
				field.Type = TType.Struct;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				RaceCacheSigned.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// The Stop marker is what ends the reading loop on the other side, so it must follow
			// the last field.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// When a field is unset on both sides it matches whatever the stored values are. Values
		/// are compared only when both sides have the flag on.
		/// </summary>
		public override bool Equals(object that) {
			var other = that as RacePrepareResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.shortOpponentGames == other.__isset.shortOpponentGames) && ((!__isset.shortOpponentGames) || (System.Object.Equals(ShortOpponentGames, other.ShortOpponentGames))))
				&& ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
				&& ((__isset.syncDetails == other.__isset.syncDetails) && ((!__isset.syncDetails) || (System.Object.Equals(SyncDetails, other.SyncDetails))))
				&& ((__isset.eventRestrictionCheckError == other.__isset.eventRestrictionCheckError) && ((!__isset.eventRestrictionCheckError) || (System.Object.Equals(EventRestrictionCheckError, other.EventRestrictionCheckError))))
				&& ((__isset.playerLeaderboardEntry == other.__isset.playerLeaderboardEntry) && ((!__isset.playerLeaderboardEntry) || (System.Object.Equals(PlayerLeaderboardEntry, other.PlayerLeaderboardEntry))))
				&& ((__isset.opponentLeaderboardEntry == other.__isset.opponentLeaderboardEntry) && ((!__isset.opponentLeaderboardEntry) || (System.Object.Equals(OpponentLeaderboardEntry, other.OpponentLeaderboardEntry))))
				&& ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
				&& ((__isset.finalFundsAwardOnWin == other.__isset.finalFundsAwardOnWin) && ((!__isset.finalFundsAwardOnWin) || (System.Object.Equals(FinalFundsAwardOnWin, other.FinalFundsAwardOnWin))))
				&& ((__isset.raceCacheSigned == other.__isset.raceCacheSigned) && ((!__isset.raceCacheSigned) || (System.Object.Equals(RaceCacheSigned, other.RaceCacheSigned))));
		}

		/// <summary>
		/// Unset, null and zero fields all add 0. With only FinalFundsAwardOnWin = 100 set, fields
		/// 1 to 7 leave 0, field 8 gives 100, and field 9 gives 100*397 = 39700; unchecked lets
		/// bigger products wrap.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.shortOpponentGames) ? 0 : (ShortOpponentGames == null ? 0 : ShortOpponentGames.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.error) ? 0 : Error.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.syncDetails) ? 0 : (SyncDetails == null ? 0 : SyncDetails.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.eventRestrictionCheckError) ? 0 : (EventRestrictionCheckError == null ? 0 : EventRestrictionCheckError.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.playerLeaderboardEntry) ? 0 : (PlayerLeaderboardEntry == null ? 0 : PlayerLeaderboardEntry.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.opponentLeaderboardEntry) ? 0 : (OpponentLeaderboardEntry == null ? 0 : OpponentLeaderboardEntry.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.profile) ? 0 : (Profile == null ? 0 : Profile.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.finalFundsAwardOnWin) ? 0 : FinalFundsAwardOnWin.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.raceCacheSigned) ? 0 : (RaceCacheSigned == null ? 0 : RaceCacheSigned.GetHashCode()));
			}
			return hashcode;
		}

		/// <summary>
		/// Unset fields and null structs are left out, so an instance with nothing set prints as
		/// RacePrepareResponse().
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("RacePrepareResponse(");
			bool __first = true;
			if (ShortOpponentGames != null && __isset.shortOpponentGames) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ShortOpponentGames: ");
				__sb.Append(ShortOpponentGames);
			}
			if (__isset.error) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Error: ");
				__sb.Append(Error);
			}
			if (SyncDetails != null && __isset.syncDetails) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SyncDetails: ");
				__sb.Append(SyncDetails);
			}
			if (EventRestrictionCheckError != null && __isset.eventRestrictionCheckError) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("EventRestrictionCheckError: ");
				__sb.Append(EventRestrictionCheckError);
			}
			if (PlayerLeaderboardEntry != null && __isset.playerLeaderboardEntry) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerLeaderboardEntry: ");
				__sb.Append(PlayerLeaderboardEntry);
			}
			if (OpponentLeaderboardEntry != null && __isset.opponentLeaderboardEntry) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("OpponentLeaderboardEntry: ");
				__sb.Append(OpponentLeaderboardEntry);
			}
			if (Profile != null && __isset.profile) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Profile: ");
				__sb.Append(Profile);
			}
			if (__isset.finalFundsAwardOnWin) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("FinalFundsAwardOnWin: ");
				__sb.Append(FinalFundsAwardOnWin);
			}
			if (RaceCacheSigned != null && __isset.raceCacheSigned) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RaceCacheSigned: ");
				__sb.Append(RaceCacheSigned);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
