using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class TorqueCurveSample : TBase
	{
		/// <summary>
		/// Both values are 16-bit, from -32768 to 32767, and travel as I16.
		/// </summary>
		private short _rpm;
		private short _torque;

		public short Rpm
		{
			get
			{
				return _rpm;
			}
			set
			{
				__isset.rpm = true;
				this._rpm = value;
			}
		}

		public short Torque
		{
			get
			{
				return _torque;
			}
			set
			{
				__isset.torque = true;
				this._torque = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool rpm;
			public bool torque;
		}

		public TorqueCurveSample() {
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
						// Only an I16 field is accepted. An I32 with the same id is skipped, and
						// Rpm stays unset.
						if (field.Type == TType.I16) {
							Rpm = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I16) {
							Torque = iprot.ReadI16();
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
			TStruct struc = new TStruct("TorqueCurveSample");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Zero is written whenever the flag is set. The flag, not the value, decides.
			if (__isset.rpm) {
				field.Name = "rpm";
				field.Type = TType.I16;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(Rpm);
				oprot.WriteFieldEnd();
			}
			if (__isset.torque) {
				field.Name = "torque";
				field.Type = TType.I16;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(Torque);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TorqueCurveSample;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// An Rpm set to 0 is not equal to an Rpm that was never set.
			return ((__isset.rpm == other.__isset.rpm) && ((!__isset.rpm) || (System.Object.Equals(Rpm, other.Rpm))))
				&& ((__isset.torque == other.__isset.torque) && ((!__isset.torque) || (System.Object.Equals(Torque, other.Torque))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// An unset field contributes 0 but still shifts the field before it by the factor
				// 397.
				hashcode = (hashcode * 397) ^ ((!__isset.rpm) ? 0 : Rpm.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.torque) ? 0 : Torque.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TorqueCurveSample(");
			bool __first = true;
			if (__isset.rpm) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Rpm: ");
				__sb.Append(Rpm);
			}
			if (__isset.torque) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Torque: ");
				__sb.Append(Torque);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
