using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class GearboxTuning : TBase
	{
		private int _finalDrive;

		public int FinalDrive
		{
			get
			{
				return _finalDrive;
			}
			set
			{
				__isset.finalDrive = true;
				this._finalDrive = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool finalDrive;
		}

		public GearboxTuning() {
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
							FinalDrive = iprot.ReadI32();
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
			TStruct struc = new TStruct("GearboxTuning");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.finalDrive) {
				field.Name = "finalDrive";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(FinalDrive);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as GearboxTuning;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.finalDrive == other.__isset.finalDrive) && ((!__isset.finalDrive) || (System.Object.Equals(FinalDrive, other.FinalDrive))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.finalDrive) ? 0 : FinalDrive.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("GearboxTuning(");
			bool __first = true;
			if (__isset.finalDrive) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("FinalDrive: ");
				__sb.Append(FinalDrive);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
