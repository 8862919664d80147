using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class TeamRequest : TBase
	{
		/// <summary>
		/// ID 1 on the wire is a 64-bit value.
		/// </summary>
		private long _teamId;

		public long TeamId
		{
			get
			{
				return _teamId;
			}
			set
			{
				__isset.teamId = true;
				this._teamId = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool teamId;
		}

		public TeamRequest() {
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
						// A TeamId with any type other than I64 is skipped and stays unset.
						if (field.Type == TType.I64) {
							TeamId = iprot.ReadI64();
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
			TStruct struc = new TStruct("TeamRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A TeamId set to 0 is still sent; an unset one is left out, so the receiver can tell
			// the two apart.
			if (__isset.teamId) {
				field.Name = "teamId";
				field.Type = TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(TeamId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.teamId == other.__isset.teamId) && ((!__isset.teamId) || (System.Object.Equals(TeamId, other.TeamId))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// long.GetHashCode folds both 32-bit halves into one int.
				hashcode = (hashcode * 397) ^ ((!__isset.teamId) ? 0 : TeamId.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamRequest(");
			bool __first = true;
			if (__isset.teamId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamId: ");
				__sb.Append(TeamId);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
