/*
 * Carries the data a client sends when a car series race ends, and converts it to and from the
 * Thrift wire format. Each property setter also raises a matching flag in __isset. Read, Write,
 * Equals, GetHashCode and ToString all check those flags, so a field counts as present only once
 * it has been assigned, either by caller code or by Read. Read fills the object by field ID from a
 * protocol. Write sends only the flagged fields, in ID order 1 to 6, and then a stop marker.
 */
using System;

namespace EVTELIX.Network.Thrift.Model
{
	[System.Serializable]
	public class CarSeriesRaceEndRequest : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
	{
		/// <summary>
		/// The backing fields keep their type defaults (0, null, false) until they are assigned,
		/// and a stored value counts only while its __isset flag is true.
		/// </summary>
		private int _profileVersion;
		private long _playerCarsVersion;
		private long _playerCarId;
		private string _token;
		private RaceDetails _raceDetails;
		private bool _cheatWin;

		/// <summary>
		/// This field is public and mutable. Clearing a flag directly makes Write, Equals,
		/// GetHashCode and ToString treat that field as absent, although the stored value stays in
		/// place.
		/// </summary>
		public CarSeriesRaceEndRequest.Isset __isset;
		[System.Serializable]
		public struct Isset {
			public bool profileVersion;
			public bool playerCarsVersion;
			public bool playerCarId;
			public bool token;
			public bool raceDetails;
			public bool cheatWin;
		}

		public CarSeriesRaceEndRequest() {
		}

		public int ProfileVersion
		{
			get
			{
				return _profileVersion;
			}
			set
			{
				// The flag is raised even when the value equals the default, so assigning 0 still
				// makes Write send field 1.
				__isset.profileVersion = true;
				this._profileVersion = value;
			}
		}

		public long PlayerCarsVersion
		{
			get
			{
				return _playerCarsVersion;
			}
			set
			{
				__isset.playerCarsVersion = true;
				this._playerCarsVersion = value;
			}
		}

		public long PlayerCarId
		{
			get
			{
				return _playerCarId;
			}
			set
			{
				__isset.playerCarId = true;
				this._playerCarId = value;
			}
		}

		public string Token
		{
			get
			{
				return _token;
			}
			set
			{
				// Assigning null still raises the flag. Write and ToString skip a null Token, but
				// Equals still treats it as present.
				__isset.token = true;
				this._token = value;
			}
		}

		public RaceDetails RaceDetails
		{
			get
			{
				return _raceDetails;
			}
			set
			{
				__isset.raceDetails = true;
				this._raceDetails = value;
			}
		}

		public bool CheatWin
		{
			get
			{
				return _cheatWin;
			}
			set
			{
				__isset.cheatWin = true;
				this._cheatWin = value;
			}
		}

		/// <summary>
		/// Loops until the protocol returns a Stop field and dispatches on the field ID, so fields
		/// may arrive in any order. If a field's wire type does not match the expected one, the
		/// value is skipped and the property is left untouched. Unknown IDs are skipped, so extra
		/// fields do not break parsing. Fields missing from the input keep whatever value and flag
		/// the object already had.
		/// </summary>
		public void Read (global::Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				global::Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == global::Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == global::Thrift.Protocol.TType.I32) {
							ProfileVersion = iprot.ReadI32();
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == global::Thrift.Protocol.TType.I64) {
							PlayerCarsVersion = iprot.ReadI64();
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == global::Thrift.Protocol.TType.I64) {
							PlayerCarId = iprot.ReadI64();
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == global::Thrift.Protocol.TType.String) {
							Token = iprot.ReadString();
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == global::Thrift.Protocol.TType.Struct) {
							// A new RaceDetails is created before the nested read, so the nested
							// values never merge into an instance assigned earlier.
							RaceDetails = new RaceDetails();
							RaceDetails.Read(iprot);
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == global::Thrift.Protocol.TType.Bool) {
							CheatWin = iprot.ReadBool();
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// ReadFieldEnd runs after every field, including skipped ones, which keeps the
				// protocol's field framing balanced.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		/// <summary>
		/// One TField instance is reused for every field, and only its Name, Type and ID change
		/// between writes.
		/// </summary>
		public void Write(global::Thrift.Protocol.TProtocol oprot) {
			global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("CarSeriesRaceEndRequest");
			oprot.WriteStructBegin(struc);
			global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
			if (__isset.profileVersion) {
				field.Name = "profileVersion";
				field.Type = global::Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ProfileVersion);
				oprot.WriteFieldEnd();
			}
			if (__isset.playerCarsVersion) {
				field.Name = "playerCarsVersion";
				field.Type = global::Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(PlayerCarsVersion);
				oprot.WriteFieldEnd();
			}
			if (__isset.playerCarId) {
				field.Name = "playerCarId";
				field.Type = global::Thrift.Protocol.TType.I64;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(PlayerCarId);
				oprot.WriteFieldEnd();
			}
			// Reference fields need both a raised flag and a non-null value, because writing a
			// null would fail inside WriteString or the nested Write.
			if (Token != null && __isset.token) {
				field.Name = "token";
				field.Type = global::Thrift.Protocol.TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Token);
				oprot.WriteFieldEnd();
			}
			if (RaceDetails != null && __isset.raceDetails) {
				field.Name = "raceDetails";
				field.Type = global::Thrift.Protocol.TType.Struct;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				RaceDetails.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.cheatWin) {
				field.Name = "cheatWin";
				field.Type = global::Thrift.Protocol.TType.Bool;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(CheatWin);
				oprot.WriteFieldEnd();
			}
			// The stop marker is what ends the loop in Read. Without it, a reader would keep
			// reading past this struct.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// A field matches when it is unset on both sides, or set on both sides with equal values.
		/// The stored values of unset fields are ignored, so two objects that differ only in an
		/// unassigned backing value are still equal.
		/// </summary>
		public override bool Equals(object that) {
			var other = that as CarSeriesRaceEndRequest;
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			return ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (global::System.Object.Equals(ProfileVersion, other.ProfileVersion))))
				&& ((__isset.playerCarsVersion == other.__isset.playerCarsVersion) && ((!__isset.playerCarsVersion) || (global::System.Object.Equals(PlayerCarsVersion, other.PlayerCarsVersion))))
				&& ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (global::System.Object.Equals(PlayerCarId, other.PlayerCarId))))
				&& ((__isset.token == other.__isset.token) && ((!__isset.token) || (global::System.Object.Equals(Token, other.Token))))
				&& ((__isset.raceDetails == other.__isset.raceDetails) && ((!__isset.raceDetails) || (global::System.Object.Equals(RaceDetails, other.RaceDetails))))
				&& ((__isset.cheatWin == other.__isset.cheatWin) && ((!__isset.cheatWin) || (global::System.Object.Equals(CheatWin, other.CheatWin))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Each unset field contributes 0, which keeps the hash consistent with Equals
				// ignoring unset values. For example, if only ProfileVersion = 5 is set, the
				// result is 5 multiplied by 397 five more times, with overflow wrapping silently
				// in the unchecked block.
				hashcode = (hashcode * 397) ^ (!__isset.profileVersion ? 0 : ProfileVersion.GetHashCode());
				hashcode = (hashcode * 397) ^ (!__isset.playerCarsVersion ? 0 : PlayerCarsVersion.GetHashCode());
				hashcode = (hashcode * 397) ^ (!__isset.playerCarId ? 0 : PlayerCarId.GetHashCode());
				hashcode = (hashcode * 397) ^ (!__isset.token || Token == null ? 0 : Token.GetHashCode());
				hashcode = (hashcode * 397) ^ (!__isset.raceDetails || RaceDetails == null ? 0 : RaceDetails.GetHashCode());
				hashcode = (hashcode * 397) ^ (!__isset.cheatWin ? 0 : CheatWin.GetHashCode());
			}
			return hashcode;
		}

		/// <summary>
		/// Lists only the present fields, separated by commas. With ProfileVersion 3 and
		/// PlayerCarId 42 set, the output is "CarSeriesRaceEndRequest(ProfileVersion: 3,
		/// PlayerCarId: 42)". With nothing set, it is "CarSeriesRaceEndRequest()".
		/// </summary>
		public override string ToString() {
			var __sb = new global::Thrift.Collections.TStringBuilder("CarSeriesRaceEndRequest(");
			// __first suppresses the separator before the first field that is actually printed.
			bool __first = true;
			if (__isset.profileVersion) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ProfileVersion: ");
				__sb.Append(ProfileVersion);
			}
			if (__isset.playerCarsVersion) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarsVersion: ");
				__sb.Append(PlayerCarsVersion);
			}
			if (__isset.playerCarId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarId: ");
				__sb.Append(PlayerCarId);
			}
			if (Token != null && __isset.token) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Token: ");
				__sb.Append(Token);
			}
			if (RaceDetails != null && __isset.raceDetails) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RaceDetails: ");
				// The outer condition already excludes null, so the "<null>" branch is not reached
				// here.
				__sb.Append(RaceDetails == null ? "<null>" : RaceDetails.ToString());
			}
			if (__isset.cheatWin) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CheatWin: ");
				__sb.Append(CheatWin);
			}
			__sb.Append(")");
			return __sb.ToString();
		}
	}

}
