using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class EventsVersions : TBase
	{
		/// <summary>
		/// This is a 64-bit value on the wire (I64), and the type check in Read depends on it.
		/// </summary>
		private long _careerLastModified;

		public long CareerLastModified
		{
			get
			{
				return _careerLastModified;
			}
			set
			{
				__isset.careerLastModified = true;
				this._careerLastModified = value;
			}
		}

		/// <summary>
		/// The flag lets a value of 0 that was actually sent be told apart from one that was never
		/// received.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool careerLastModified;
		}

		public EventsVersions() {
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
						// Only an I64 is accepted; the same ID sent as I32 is skipped and leaves
						// the property unset.
						if (field.Type == TType.I64) {
							CareerLastModified = iprot.ReadI64();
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
			TStruct struc = new TStruct("EventsVersions");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Nothing but the stop marker is written while the flag is false, so an untouched
			// instance serializes as an empty struct.
			if (__isset.careerLastModified) {
				field.Name = "careerLastModified";
				field.Type = TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(CareerLastModified);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as EventsVersions;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Two instances that both lack the value are equal regardless of their backing fields.
			return ((__isset.careerLastModified == other.__isset.careerLastModified) && ((!__isset.careerLastModified) || (System.Object.Equals(CareerLastModified, other.CareerLastModified))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Int64.GetHashCode folds the high 32 bits into the low ones, so 1 and 4294967296
				// both hash to 1.
				hashcode = (hashcode * 397) ^ ((!__isset.careerLastModified) ? 0 : CareerLastModified.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("EventsVersions(");
			bool __first = true;
			if (__isset.careerLastModified) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CareerLastModified: ");
				__sb.Append(CareerLastModified);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
