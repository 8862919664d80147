using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class DriftLeaderboardResponse : TBase
	{
		/// <summary>
		/// Wraps a single leaderboard under field ID 1.
		/// </summary>
		private DriftLeadeboard _leaderboard;

		public DriftLeadeboard Leaderboard
		{
			get
			{
				return _leaderboard;
			}
			set
			{
				__isset.leaderboard = true;
				this._leaderboard = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool leaderboard;
		}

		public DriftLeaderboardResponse() {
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
						// The nested Read consumes the inner struct up to its own stop marker
						// before this loop resumes.
						if (field.Type == TType.Struct) {
							Leaderboard = new DriftLeadeboard();
							Leaderboard.Read(iprot);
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
			TStruct struc = new TStruct("DriftLeaderboardResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A Leaderboard that is set but null writes nothing, so the peer reads the response
			// with the field unset.
			if (Leaderboard != null && __isset.leaderboard) {
				field.Name = "leaderboard";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Leaderboard.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as DriftLeaderboardResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Two responses with the field unset are equal even if their stored values differ.
			return ((__isset.leaderboard == other.__isset.leaderboard) && ((!__isset.leaderboard) || (System.Object.Equals(Leaderboard, other.Leaderboard))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// The hash is 0 when the field is unset or null, otherwise the leaderboard's own
				// hash.
				hashcode = (hashcode * 397) ^ ((!__isset.leaderboard) ? 0 : (Leaderboard == null ? 0 : Leaderboard.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("DriftLeaderboardResponse(");
			bool __first = true;
			if (Leaderboard != null && __isset.leaderboard) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Leaderboard: ");
				__sb.Append(Leaderboard);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
