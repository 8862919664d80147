using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>How MacrosUsageDetecter looks for macro taps: data kept, check period (seconds) and the position tolerance.</summary>
	[Serializable]
	public partial class TuringTestConfig : TBase
	{
		private int _dataTTLInSeconds;
		private int _dataCheckPeriodInSeconds;
		private int _deltaPosition;

		public int DataTTLInSeconds
		{
			get
			{
				return _dataTTLInSeconds;
			}
			set
			{
				__isset.dataTTLInSeconds = true;
				this._dataTTLInSeconds = value;
			}
		}

		public int DataCheckPeriodInSeconds
		{
			get
			{
				return _dataCheckPeriodInSeconds;
			}
			set
			{
				__isset.dataCheckPeriodInSeconds = true;
				this._dataCheckPeriodInSeconds = value;
			}
		}

		public int DeltaPosition
		{
			get
			{
				return _deltaPosition;
			}
			set
			{
				__isset.deltaPosition = true;
				this._deltaPosition = value;
			}
		}

		/// <summary>
		/// While a flag is false, that field reads as 0 and is left out of Write, Equals,
		/// GetHashCode and ToString.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool dataTTLInSeconds;
			public bool dataCheckPeriodInSeconds;
			public bool deltaPosition;
		}

		public TuringTestConfig() {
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
							// The value is taken as it comes. Zero or negative periods are not
							// checked here.
							DataTTLInSeconds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							DataCheckPeriodInSeconds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							DeltaPosition = iprot.ReadI32();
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

		/// <summary>
		/// Unset fields are left out. A reader using this class then sees 0 for them, with the flag
		/// false.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("TuringTestConfig");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.dataTTLInSeconds) {
				field.Name = "dataTTLInSeconds";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(DataTTLInSeconds);
				oprot.WriteFieldEnd();
			}
			if (__isset.dataCheckPeriodInSeconds) {
				field.Name = "dataCheckPeriodInSeconds";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(DataCheckPeriodInSeconds);
				oprot.WriteFieldEnd();
			}
			if (__isset.deltaPosition) {
				field.Name = "deltaPosition";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(DeltaPosition);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TuringTestConfig;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A field set to 0 is not equal to one never set, even though both properties return
			// 0.
			return ((__isset.dataTTLInSeconds == other.__isset.dataTTLInSeconds) && ((!__isset.dataTTLInSeconds) || (System.Object.Equals(DataTTLInSeconds, other.DataTTLInSeconds))))
				&& ((__isset.dataCheckPeriodInSeconds == other.__isset.dataCheckPeriodInSeconds) && ((!__isset.dataCheckPeriodInSeconds) || (System.Object.Equals(DataCheckPeriodInSeconds, other.DataCheckPeriodInSeconds))))
				&& ((__isset.deltaPosition == other.__isset.deltaPosition) && ((!__isset.deltaPosition) || (System.Object.Equals(DeltaPosition, other.DeltaPosition))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Example, using ints that hash to themselves: TTL 1, period 2 and delta 3 give 1,
				// then 1 * 397 ^ 2 = 399, then 399 * 397 ^ 3 = 158403 ^ 3 = 158400.
				hashcode = (hashcode * 397) ^ ((!__isset.dataTTLInSeconds) ? 0 : DataTTLInSeconds.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.dataCheckPeriodInSeconds) ? 0 : DataCheckPeriodInSeconds.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.deltaPosition) ? 0 : DeltaPosition.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TuringTestConfig(");
			bool __first = true;
			// __first keeps the separator off the first field shown, whichever field that turns
			// out to be.
			if (__isset.dataTTLInSeconds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("DataTTLInSeconds: ");
				__sb.Append(DataTTLInSeconds);
			}
			if (__isset.dataCheckPeriodInSeconds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("DataCheckPeriodInSeconds: ");
				__sb.Append(DataCheckPeriodInSeconds);
			}
			if (__isset.deltaPosition) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("DeltaPosition: ");
				__sb.Append(DeltaPosition);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
