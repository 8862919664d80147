using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class TeamResponse : TBase
	{
		/// <summary>
		/// Null until assigned or read.
		/// </summary>
		private Team _team;

		public Team Team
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

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool team;
		}

		public TeamResponse() {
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
						if (field.Type == TType.Struct) {
							// A new Team replaces any earlier one, and Team.Read consumes the
							// nested struct up to its stop marker.
							Team = new Team();
							Team.Read(iprot);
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
			TStruct struc = new TStruct("TeamResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A flagged but null Team is not written, so the reader sees the field as unset.
			if (Team != null && __isset.team) {
				field.Name = "team";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Team.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Team instances are compared with Team's own Equals.
			return ((__isset.team == other.__isset.team) && ((!__isset.team) || (System.Object.Equals(Team, other.Team))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// A flagged null Team hashes as 0, the same as an unset one.
				hashcode = (hashcode * 397) ^ ((!__isset.team) ? 0 : (Team == null ? 0 : Team.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamResponse(");
			bool __first = true;
			// A null Team is left out of the text even when flagged.
			if (Team != null && __isset.team) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Team: ");
				__sb.Append(Team);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
