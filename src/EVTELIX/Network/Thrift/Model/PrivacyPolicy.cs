using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PrivacyPolicy : TBase
	{
		/// <summary>
		/// Timestamp counts as present only once assigned. A fresh instance and one with Timestamp
		/// = 0 differ in Equals and in what Write emits.
		/// </summary>
		private int _timestamp;

		public int Timestamp
		{
			get
			{
				return _timestamp;
			}
			set
			{
				__isset.timestamp = true;
				this._timestamp = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool timestamp;
		}

		public PrivacyPolicy() {
		}

		/// <summary>
		/// Only field 1 with an i32 wire type is taken. Any other field is skipped and leaves
		/// Timestamp and its flag unchanged.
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
						if (field.Type == TType.I32) {
							Timestamp = iprot.ReadI32();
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
			TStruct struc = new TStruct("PrivacyPolicy");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// With the flag unset, the struct is written as the stop marker alone.
			if (__isset.timestamp) {
				field.Name = "timestamp";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Timestamp);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PrivacyPolicy;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.timestamp == other.__isset.timestamp) && ((!__isset.timestamp) || (System.Object.Equals(Timestamp, other.Timestamp))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.timestamp) ? 0 : Timestamp.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PrivacyPolicy(");
			bool __first = true;
			if (__isset.timestamp) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Timestamp: ");
				__sb.Append(Timestamp);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
