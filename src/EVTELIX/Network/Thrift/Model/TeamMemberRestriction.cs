using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class TeamMemberRestriction : TBase
	{
		/// <summary>
		/// Each minimum is optional; an unset one is not sent at all, rather than being sent as 0.
		/// </summary>
		private CarClassLevel _minLevel;
		private PlayerLeague _minPlayerLeague;
		private PlayerLeagueLevel _minPlayerLeagueLevel;
		private int _minCarPotentialRank;

		public CarClassLevel MinLevel
		{
			get
			{
				return _minLevel;
			}
			set
			{
				__isset.minLevel = true;
				this._minLevel = value;
			}
		}

		public PlayerLeague MinPlayerLeague
		{
			get
			{
				return _minPlayerLeague;
			}
			set
			{
				__isset.minPlayerLeague = true;
				this._minPlayerLeague = value;
			}
		}

		public PlayerLeagueLevel MinPlayerLeagueLevel
		{
			get
			{
				return _minPlayerLeagueLevel;
			}
			set
			{
				__isset.minPlayerLeagueLevel = true;
				this._minPlayerLeagueLevel = value;
			}
		}

		public int MinCarPotentialRank
		{
			get
			{
				return _minCarPotentialRank;
			}
			set
			{
				__isset.minCarPotentialRank = true;
				this._minCarPotentialRank = value;
			}
		}

		/// <summary>A minimum player league and level is set.</summary>
		public bool HasUserRank { get { return __isset.minPlayerLeague && __isset.minPlayerLeagueLevel; } }

		/// <summary>
		/// HasUserRank is true only when both minPlayerLeague and minPlayerLeagueLevel are flagged;
		/// one on its own is not enough.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool minLevel;
			public bool minPlayerLeague;
			public bool minPlayerLeagueLevel;
			public bool minCarPotentialRank;
		}

		public TeamMemberRestriction() {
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
						if (field.Type == TType.I32) {
							// The enums arrive as plain i32 and are cast without a range check, so
							// unknown numbers pass through.
							MinLevel = (CarClassLevel)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							// If this arrives without field 3, HasUserRank stays false.
							MinPlayerLeague = (PlayerLeague)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							MinPlayerLeagueLevel = (PlayerLeagueLevel)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							// MinCarPotentialRank is a plain int with no range enforced here.
							MinCarPotentialRank = iprot.ReadI32();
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
			TStruct struc = new TStruct("TeamMemberRestriction");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Enums are written as their int values, so their numbers must agree with the other
			// side's.
			if (__isset.minLevel) {
				field.Name = "minLevel";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)MinLevel);
				oprot.WriteFieldEnd();
			}
			if (__isset.minPlayerLeague) {
				field.Name = "minPlayerLeague";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)MinPlayerLeague);
				oprot.WriteFieldEnd();
			}
			if (__isset.minPlayerLeagueLevel) {
				field.Name = "minPlayerLeagueLevel";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)MinPlayerLeagueLevel);
				oprot.WriteFieldEnd();
			}
			if (__isset.minCarPotentialRank) {
				field.Name = "minCarPotentialRank";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MinCarPotentialRank);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamMemberRestriction;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A restriction with no flags set equals any other with no flags set, whatever its
			// stored values.
			return ((__isset.minLevel == other.__isset.minLevel) && ((!__isset.minLevel) || (System.Object.Equals(MinLevel, other.MinLevel))))
				&& ((__isset.minPlayerLeague == other.__isset.minPlayerLeague) && ((!__isset.minPlayerLeague) || (System.Object.Equals(MinPlayerLeague, other.MinPlayerLeague))))
				&& ((__isset.minPlayerLeagueLevel == other.__isset.minPlayerLeagueLevel) && ((!__isset.minPlayerLeagueLevel) || (System.Object.Equals(MinPlayerLeagueLevel, other.MinPlayerLeagueLevel))))
				&& ((__isset.minCarPotentialRank == other.__isset.minCarPotentialRank) && ((!__isset.minCarPotentialRank) || (System.Object.Equals(MinCarPotentialRank, other.MinCarPotentialRank))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Enum hashes come from their underlying ints; unset fields add 0.
				hashcode = (hashcode * 397) ^ ((!__isset.minLevel) ? 0 : MinLevel.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.minPlayerLeague) ? 0 : MinPlayerLeague.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.minPlayerLeagueLevel) ? 0 : MinPlayerLeagueLevel.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.minCarPotentialRank) ? 0 : MinCarPotentialRank.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamMemberRestriction(");
			bool __first = true;
			if (__isset.minLevel) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MinLevel: ");
				__sb.Append(MinLevel);
			}
			if (__isset.minPlayerLeague) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MinPlayerLeague: ");
				__sb.Append(MinPlayerLeague);
			}
			if (__isset.minPlayerLeagueLevel) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MinPlayerLeagueLevel: ");
				__sb.Append(MinPlayerLeagueLevel);
			}
			if (__isset.minCarPotentialRank) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MinCarPotentialRank: ");
				__sb.Append(MinCarPotentialRank);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
