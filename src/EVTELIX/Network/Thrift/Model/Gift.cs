using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Gift : TBase
	{
		/// <summary>
		/// A 32-bit value. An assigned zero is still written, while a value that was never assigned
		/// is omitted.
		/// </summary>
		private int _openTime;

		public int OpenTime
		{
			get
			{
				return _openTime;
			}
			set
			{
				__isset.openTime = true;
				this._openTime = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool openTime;
		}

		public Gift() {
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
							OpenTime = iprot.ReadI32();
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
			TStruct struc = new TStruct("Gift");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.openTime) {
				field.Name = "openTime";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(OpenTime);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Gift;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Two gifts without OpenTime are equal. Otherwise both the flags and the values must
			// match.
			return ((__isset.openTime == other.__isset.openTime) && ((!__isset.openTime) || (System.Object.Equals(OpenTime, other.OpenTime))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// With OpenTime = 5 the hash is 0 * 397 ^ 5 = 5. When unset it is 0.
				hashcode = (hashcode * 397) ^ ((!__isset.openTime) ? 0 : OpenTime.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("Gift(");
			bool __first = true;
			if (__isset.openTime) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("OpenTime: ");
				__sb.Append(OpenTime);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
