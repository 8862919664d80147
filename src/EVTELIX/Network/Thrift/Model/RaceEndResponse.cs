using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RaceEndResponse : TBase
	{
		/// <summary>
		/// Wire shape of the race-end reply. Each property maps to a numbered Thrift field, and
		/// only fields whose __isset flag is on are written, compared, hashed or printed.
		/// </summary>
		private Profile _profile;
		private RaceAwards _awards;
		private int _verifiedRaceTime;
		private long _newRankAfterRace;
		private PlayerCarModifications _playerCarModifications;

		public Profile Profile
		{
			get
			{
				return _profile;
			}
			set
			{
				// The flag turns on even when null is assigned. Write then leaves the field out,
				// but Equals still counts it as set, so a profile set to null does not equal one
				// never assigned.
				__isset.profile = true;
				this._profile = value;
			}
		}

		public RaceAwards Awards
		{
			get
			{
				return _awards;
			}
			set
			{
				__isset.awards = true;
				this._awards = value;
			}
		}

		public int VerifiedRaceTime
		{
			get
			{
				return _verifiedRaceTime;
			}
			set
			{
				// Once set, zero is a real value here: a time of 0 is written as field 3, while an
				// unset time is left out.
				__isset.verifiedRaceTime = true;
				this._verifiedRaceTime = value;
			}
		}

		public long NewRankAfterRace
		{
			get
			{
				return _newRankAfterRace;
			}
			set
			{
				__isset.newRankAfterRace = true;
				this._newRankAfterRace = value;
			}
		}

		public PlayerCarModifications PlayerCarModifications
		{
			get
			{
				return _playerCarModifications;
			}
			set
			{
				__isset.playerCarModifications = true;
				this._playerCarModifications = value;
			}
		}

		/// <summary>
		/// This is a public field, so clearing a flag drops that field from Write, Equals,
		/// GetHashCode and ToString while the stored value stays behind.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool profile;
			public bool awards;
			public bool verifiedRaceTime;
			public bool newRankAfterRace;
			public bool playerCarModifications;
		}

		public RaceEndResponse() {
		}

		/// <summary>
		/// Only fields present on the wire are filled. Fields missing from the stream keep the
		/// value and flag this instance already had, and a repeated ID lets the later copy win.
		/// </summary>
		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				field = iprot.ReadFieldBegin();
				// Write ends every struct with Stop, and this loop depends on it to finish.
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.Struct) {
							Profile = new Profile();
							Profile.Read(iprot);
						} else { 
							// If a known ID arrives with the wrong wire type, its value is skipped
							// and the field stays as it was instead of failing the read.
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							Awards = new RaceAwards();
							Awards.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							VerifiedRaceTime = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I64) {
							NewRankAfterRace = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Fields are matched by ID, not by position, so this must stay 240 on both
					// ends even though it sits far above 1 to 4.
					case 240:
						if (field.Type == TType.Struct) {
							PlayerCarModifications = new PlayerCarModifications();
							PlayerCarModifications.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped whole so the fields after them still parse.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// This also runs for skipped fields, which keeps the field framing balanced.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			// Fields go out in ascending ID order through one reused TField, and only those that
			// are set and, for structs, not null.
			TStruct struc = new TStruct("RaceEndResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (Profile != null && __isset.profile) {
				field.Name = "profile";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Profile.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Awards != null && __isset.awards) {
				field.Name = "awards";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Awards.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.verifiedRaceTime) {
				field.Name = "verifiedRaceTime";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(VerifiedRaceTime);
				oprot.WriteFieldEnd();
			}
			if (__isset.newRankAfterRace) {
				field.Name = "newRankAfterRace";
				field.Type = TType.I64;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(NewRankAfterRace);
				oprot.WriteFieldEnd();
			}
			if (PlayerCarModifications != null && __isset.playerCarModifications) {
				field.Name = "playerCarModifications";
				field.Type = TType.Struct;
				field.ID = 240;
				oprot.WriteFieldBegin(field);
				PlayerCarModifications.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RaceEndResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
				&& ((__isset.awards == other.__isset.awards) && ((!__isset.awards) || (System.Object.Equals(Awards, other.Awards))))
				&& ((__isset.verifiedRaceTime == other.__isset.verifiedRaceTime) && ((!__isset.verifiedRaceTime) || (System.Object.Equals(VerifiedRaceTime, other.VerifiedRaceTime))))
				&& ((__isset.newRankAfterRace == other.__isset.newRankAfterRace) && ((!__isset.newRankAfterRace) || (System.Object.Equals(NewRankAfterRace, other.NewRankAfterRace))))
				&& ((__isset.playerCarModifications == other.__isset.playerCarModifications) && ((!__isset.playerCarModifications) || (System.Object.Equals(PlayerCarModifications, other.PlayerCarModifications))));
		}

		/// <summary>
		/// Unset, null and zero fields all add 0. With only VerifiedRaceTime = 5 set, the steps
		/// give 0, 0, 5, 5*397 = 1985, then 1985*397 = 788045; unchecked lets larger products wrap
		/// instead of throwing.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.profile) ? 0 : (Profile == null ? 0 : Profile.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.awards) ? 0 : (Awards == null ? 0 : Awards.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.verifiedRaceTime) ? 0 : VerifiedRaceTime.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.newRankAfterRace) ? 0 : NewRankAfterRace.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.playerCarModifications) ? 0 : (PlayerCarModifications == null ? 0 : PlayerCarModifications.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RaceEndResponse(");
			bool __first = true;
			if (Profile != null && __isset.profile) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Profile: ");
				__sb.Append(Profile);
			}
			if (Awards != null && __isset.awards) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Awards: ");
				__sb.Append(Awards);
			}
			if (__isset.verifiedRaceTime) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("VerifiedRaceTime: ");
				__sb.Append(VerifiedRaceTime);
			}
			if (__isset.newRankAfterRace) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("NewRankAfterRace: ");
				__sb.Append(NewRankAfterRace);
			}
			if (PlayerCarModifications != null && __isset.playerCarModifications) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarModifications: ");
				__sb.Append(PlayerCarModifications);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
