using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PlayerCarRecords : TBase
	{
		private int _bestTime;
		private int _topSpeed;

		public int BestTime
		{
			get
			{
				return _bestTime;
			}
			set
			{
				// Only the setter raises the flag, so an assigned 0 is written while an untouched
				// 0 is not.
				__isset.bestTime = true;
				this._bestTime = value;
			}
		}

		public int TopSpeed
		{
			get
			{
				return _topSpeed;
			}
			set
			{
				__isset.topSpeed = true;
				this._topSpeed = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool bestTime;
			public bool topSpeed;
		}

		public PlayerCarRecords() {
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
				// Fields are matched by ID alone and names play no part in reading. Unknown IDs
				// are skipped, so peers with extra fields still parse.
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							BestTime = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							TopSpeed = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// This also runs for skipped fields, which keeps the protocol's nesting balanced.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("PlayerCarRecords");
			oprot.WriteStructBegin(struc);
			// The one TField is reused, so each block must set Name, Type and ID.
			TField field = new TField();
			if (__isset.bestTime) {
				field.Name = "bestTime";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BestTime);
				oprot.WriteFieldEnd();
			}
			if (__isset.topSpeed) {
				field.Name = "topSpeed";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TopSpeed);
				oprot.WriteFieldEnd();
			}
			// The stop marker is what ends the Read loop on the receiving side.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PlayerCarRecords;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.bestTime == other.__isset.bestTime) && ((!__isset.bestTime) || (System.Object.Equals(BestTime, other.BestTime))))
				&& ((__isset.topSpeed == other.__isset.topSpeed) && ((!__isset.topSpeed) || (System.Object.Equals(TopSpeed, other.TopSpeed))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset fields add 0 so the hash agrees with Equals. Example: BestTime 5 with
				// TopSpeed unset gives 5, then 5*397 ^ 0 = 1985.
				hashcode = (hashcode * 397) ^ ((!__isset.bestTime) ? 0 : BestTime.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.topSpeed) ? 0 : TopSpeed.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PlayerCarRecords(");
			bool __first = true;
			if (__isset.bestTime) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BestTime: ");
				__sb.Append(BestTime);
			}
			if (__isset.topSpeed) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TopSpeed: ");
				__sb.Append(TopSpeed);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
