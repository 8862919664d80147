using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RealtimeLeagueIWantMyPrizeResponse : TBase
	{
		private PrizeAwardResult _prize;

		public PrizeAwardResult Prize
		{
			get
			{
				return _prize;
			}
			set
			{
				// Assigning the property marks the field present even when the value is null.
				// Write still leaves out a null Prize because it also checks the reference.
				__isset.prize = true;
				this._prize = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool prize;
		}

		public RealtimeLeagueIWantMyPrizeResponse() {
		}

		/// <summary>
		/// Fields may come in any order until the Stop marker. If ID 1 arrives with a type other
		/// than Struct, it is skipped rather than treated as an error, and Prize stays unset.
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
							Prize = new PrizeAwardResult();
							Prize.Read(iprot);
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
			TStruct struc = new TStruct("RealtimeLeagueIWantMyPrizeResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (Prize != null && __isset.prize) {
				field.Name = "prize";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Prize.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RealtimeLeagueIWantMyPrizeResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Two instances are equal only when both have Prize set or both lack it. Values are
			// compared only when the flag is set.
			return ((__isset.prize == other.__isset.prize) && ((!__isset.prize) || (System.Object.Equals(Prize, other.Prize))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.prize) ? 0 : (Prize == null ? 0 : Prize.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RealtimeLeagueIWantMyPrizeResponse(");
			bool __first = true;
			if (Prize != null && __isset.prize) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Prize: ");
				__sb.Append(Prize);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
