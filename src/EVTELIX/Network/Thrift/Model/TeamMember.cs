using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class TeamMember : TBase
	{
		/// <summary>
		/// Every field is optional on the wire; each setter also raises its flag in __isset.
		/// </summary>
		private long _userId;
		private bool _hiddenProfile;
		private TeamPosition _teamPosition;
		private string _username;
		private CarClassLevel _level;
		private LeagueLevelRating _leagueLevelRating;
		private int _bonusPoints;

		public long UserId
		{
			get
			{
				return _userId;
			}
			set
			{
				__isset.userId = true;
				this._userId = value;
			}
		}

		public bool HiddenProfile
		{
			get
			{
				return _hiddenProfile;
			}
			set
			{
				// Assigning false still marks the field as set, so false is sent, whereas the
				// getter returns false for an unset field too.
				__isset.hiddenProfile = true;
				this._hiddenProfile = value;
			}
		}

		public TeamPosition TeamPosition
		{
			get
			{
				return _teamPosition;
			}
			set
			{
				__isset.teamPosition = true;
				this._teamPosition = value;
			}
		}

		public string Username
		{
			get
			{
				return _username;
			}
			set
			{
				__isset.username = true;
				this._username = value;
			}
		}

		public CarClassLevel Level
		{
			get
			{
				return _level;
			}
			set
			{
				__isset.level = true;
				this._level = value;
			}
		}

		public LeagueLevelRating LeagueLevelRating
		{
			get
			{
				return _leagueLevelRating;
			}
			set
			{
				__isset.leagueLevelRating = true;
				this._leagueLevelRating = value;
			}
		}

		public int BonusPoints
		{
			get
			{
				return _bonusPoints;
			}
			set
			{
				__isset.bonusPoints = true;
				this._bonusPoints = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool userId;
			public bool hiddenProfile;
			public bool teamPosition;
			public bool username;
			public bool level;
			public bool leagueLevelRating;
			public bool bonusPoints;
		}

		public TeamMember() {
		}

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
						if (field.Type == TType.I64) {
							// UserId is a 64-bit field, ID 1; an I32 sent under this ID is skipped
							// and the field stays unset.
							UserId = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Bool) {
							HiddenProfile = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							// The cast does no range check, so a number outside TeamPosition is
							// kept as is and can reach switch statements on this field.
							TeamPosition = (TeamPosition)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.String) {
							Username = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							// Unchecked cast as well; an unknown CarClassLevel number passes
							// through unchanged.
							Level = (CarClassLevel)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.Struct) {
							// A new object replaces any earlier rating, and the nested struct
							// reads its own fields up to its stop marker.
							LeagueLevelRating = new LeagueLevelRating();
							LeagueLevelRating.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.I32) {
							BonusPoints = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("TeamMember");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.userId) {
				field.Name = "userId";
				field.Type = TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(UserId);
				oprot.WriteFieldEnd();
			}
			if (__isset.hiddenProfile) {
				field.Name = "hiddenProfile";
				field.Type = TType.Bool;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(HiddenProfile);
				oprot.WriteFieldEnd();
			}
			if (__isset.teamPosition) {
				field.Name = "teamPosition";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)TeamPosition);
				oprot.WriteFieldEnd();
			}
			// Reference fields are written only when both flagged and not null; value-type fields
			// are written whenever flagged.
			if (Username != null && __isset.username) {
				field.Name = "username";
				field.Type = TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Username);
				oprot.WriteFieldEnd();
			}
			if (__isset.level) {
				field.Name = "level";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Level);
				oprot.WriteFieldEnd();
			}
			// A flagged but null rating is left out, so it comes back unset after a round trip.
			if (LeagueLevelRating != null && __isset.leagueLevelRating) {
				field.Name = "leagueLevelRating";
				field.Type = TType.Struct;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				LeagueLevelRating.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.bonusPoints) {
				field.Name = "bonusPoints";
				field.Type = TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BonusPoints);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamMember;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Each nested rating is compared with LeagueLevelRating's own Equals.
			return ((__isset.userId == other.__isset.userId) && ((!__isset.userId) || (System.Object.Equals(UserId, other.UserId))))
				&& ((__isset.hiddenProfile == other.__isset.hiddenProfile) && ((!__isset.hiddenProfile) || (System.Object.Equals(HiddenProfile, other.HiddenProfile))))
				&& ((__isset.teamPosition == other.__isset.teamPosition) && ((!__isset.teamPosition) || (System.Object.Equals(TeamPosition, other.TeamPosition))))
				&& ((__isset.username == other.__isset.username) && ((!__isset.username) || (System.Object.Equals(Username, other.Username))))
				&& ((__isset.level == other.__isset.level) && ((!__isset.level) || (System.Object.Equals(Level, other.Level))))
				&& ((__isset.leagueLevelRating == other.__isset.leagueLevelRating) && ((!__isset.leagueLevelRating) || (System.Object.Equals(LeagueLevelRating, other.LeagueLevelRating))))
				&& ((__isset.bonusPoints == other.__isset.bonusPoints) && ((!__isset.bonusPoints) || (System.Object.Equals(BonusPoints, other.BonusPoints))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.userId) ? 0 : UserId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.hiddenProfile) ? 0 : HiddenProfile.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.teamPosition) ? 0 : TeamPosition.GetHashCode());
				// A flagged null string hashes as 0, the same as an unset one.
				hashcode = (hashcode * 397) ^ ((!__isset.username) ? 0 : (Username == null ? 0 : Username.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.level) ? 0 : Level.GetHashCode());
				// Same rule for the nested rating: null and unset both add 0.
				hashcode = (hashcode * 397) ^ ((!__isset.leagueLevelRating) ? 0 : (LeagueLevelRating == null ? 0 : LeagueLevelRating.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.bonusPoints) ? 0 : BonusPoints.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamMember(");
			bool __first = true;
			if (__isset.userId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UserId: ");
				__sb.Append(UserId);
			}
			if (__isset.hiddenProfile) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("HiddenProfile: ");
				__sb.Append(HiddenProfile);
			}
			if (__isset.teamPosition) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamPosition: ");
				__sb.Append(TeamPosition);
			}
			// ToString follows Write in leaving out null reference fields.
			if (Username != null && __isset.username) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Username: ");
				__sb.Append(Username);
			}
			if (__isset.level) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Level: ");
				__sb.Append(Level);
			}
			if (LeagueLevelRating != null && __isset.leagueLevelRating) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("LeagueLevelRating: ");
				__sb.Append(LeagueLevelRating);
			}
			if (__isset.bonusPoints) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BonusPoints: ");
				__sb.Append(BonusPoints);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
