using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class VipStatus : TBase
	{
		private UnixTimeInterval _activeInterval;

		public UnixTimeInterval ActiveInterval
		{
			get
			{
				return _activeInterval;
			}
			set
			{
				// Assigning null still marks the interval as set, and Write then leaves it out.
				__isset.activeInterval = true;
				this._activeInterval = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool activeInterval;
		}

		public VipStatus() {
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
							// A repeated field replaces the interval with a new object.
							ActiveInterval = new UnixTimeInterval();
							ActiveInterval.Read(iprot);
						} else { 
							// A field with the wrong wire type is skipped, and the interval stays
							// unset or as it was.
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
			TStruct struc = new TStruct("VipStatus");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Needs both the flag and a non-null interval, otherwise the struct goes out with no
			// fields.
			if (ActiveInterval != null && __isset.activeInterval) {
				field.Name = "activeInterval";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				ActiveInterval.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as VipStatus;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A null that was assigned and an unset interval are unequal, though both read as
			// null.
			return ((__isset.activeInterval == other.__isset.activeInterval) && ((!__isset.activeInterval) || (System.Object.Equals(ActiveInterval, other.ActiveInterval))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.activeInterval) ? 0 : (ActiveInterval == null ? 0 : ActiveInterval.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("VipStatus(");
			bool __first = true;
			if (ActiveInterval != null && __isset.activeInterval) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ActiveInterval: ");
				__sb.Append(ActiveInterval);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
