using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class ClutchMapCurveSample : TBase
	{
		private int _clutchPedal;
		private int _clutchPedalRemap;

		public int ClutchPedal
		{
			get
			{
				return _clutchPedal;
			}
			set
			{
				__isset.clutchPedal = true;
				this._clutchPedal = value;
			}
		}

		public int ClutchPedalRemap
		{
			get
			{
				return _clutchPedalRemap;
			}
			set
			{
				__isset.clutchPedalRemap = true;
				this._clutchPedalRemap = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool clutchPedal;
			public bool clutchPedalRemap;
		}

		public ClutchMapCurveSample() {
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
					// Values reach their fields by IDs 1 and 2; changing an ID breaks agreement
					// with peers that use the old one.
					case 1:
						if (field.Type == TType.I32) {
							// Any int is kept as it is; neither pedal value is range-checked.
							ClutchPedal = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							ClutchPedalRemap = iprot.ReadI32();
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
			TStruct struc = new TStruct("ClutchMapCurveSample");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Either value may be left out; the reader then keeps it unset rather than 0.
			if (__isset.clutchPedal) {
				field.Name = "clutchPedal";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ClutchPedal);
				oprot.WriteFieldEnd();
			}
			if (__isset.clutchPedalRemap) {
				field.Name = "clutchPedalRemap";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ClutchPedalRemap);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as ClutchMapCurveSample;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A sample with only ClutchPedal set never equals one with both set, even when the
			// remap is 0.
			return ((__isset.clutchPedal == other.__isset.clutchPedal) && ((!__isset.clutchPedal) || (System.Object.Equals(ClutchPedal, other.ClutchPedal))))
				&& ((__isset.clutchPedalRemap == other.__isset.clutchPedalRemap) && ((!__isset.clutchPedalRemap) || (System.Object.Equals(ClutchPedalRemap, other.ClutchPedalRemap))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Example: ClutchPedal 20 and ClutchPedalRemap 40 give (20 * 397) ^ 40 = 7940 ^ 40
				// = 7980.
				hashcode = (hashcode * 397) ^ ((!__isset.clutchPedal) ? 0 : ClutchPedal.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.clutchPedalRemap) ? 0 : ClutchPedalRemap.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("ClutchMapCurveSample(");
			bool __first = true;
			if (__isset.clutchPedal) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ClutchPedal: ");
				__sb.Append(ClutchPedal);
			}
			if (__isset.clutchPedalRemap) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ClutchPedalRemap: ");
				__sb.Append(ClutchPedalRemap);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
