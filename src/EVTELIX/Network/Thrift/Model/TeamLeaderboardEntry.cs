using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>A team's place on the team leaderboard.</summary>
	[Serializable]
	public partial class TeamLeaderboardEntry : TBase
	{
		/// <summary>
		/// Both fields are optional. Position has no range check, and when unset it reads as 0 but
		/// is not written or compared.
		/// </summary>
		private ShortTeam _team;
		private int _position;

		public ShortTeam Team
		{
			get
			{
				return _team;
			}
			set
			{
				__isset.team = true;
				this._team = value;
			}
		}

		public int Position
		{
			get
			{
				return _position;
			}
			set
			{
				__isset.position = true;
				this._position = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool team;
			public bool position;
		}

		public TeamLeaderboardEntry() {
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
						// Team is replaced by a newly read ShortTeam. A wrong wire type skips it
						// and leaves any earlier Team in place.
						if (field.Type == TType.Struct) {
							Team = new ShortTeam();
							Team.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Position = iprot.ReadI32();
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
			TStruct struc = new TStruct("TeamLeaderboardEntry");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A Team flagged but null is omitted, so it arrives unset.
			if (Team != null && __isset.team) {
				field.Name = "team";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Team.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.position) {
				field.Name = "position";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Position);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamLeaderboardEntry;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Presence must match first. An unset Position of 0 differs from a set Position of 0.
			return ((__isset.team == other.__isset.team) && ((!__isset.team) || (System.Object.Equals(Team, other.Team))))
				&& ((__isset.position == other.__isset.position) && ((!__isset.position) || (System.Object.Equals(Position, other.Position))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// With only Position = 3 set, the hash steps give 0 and then 3. A set but null
				// Team also adds 0.
				hashcode = (hashcode * 397) ^ ((!__isset.team) ? 0 : (Team == null ? 0 : Team.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.position) ? 0 : Position.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamLeaderboardEntry(");
			bool __first = true;
			if (Team != null && __isset.team) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Team: ");
				__sb.Append(Team);
			}
			if (__isset.position) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Position: ");
				__sb.Append(Position);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
