using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Customization : TBase
	{
		private Underglow _underglow;

		public Underglow Underglow
		{
			get
			{
				return _underglow;
			}
			set
			{
				__isset.underglow = true;
				this._underglow = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool underglow;
		}

		public Customization() {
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
							Underglow = new Underglow();
							Underglow.Read(iprot);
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
			TStruct struc = new TStruct("Customization");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (Underglow != null && __isset.underglow) {
				field.Name = "underglow";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Underglow.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Customization;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.underglow == other.__isset.underglow) && ((!__isset.underglow) || (System.Object.Equals(Underglow, other.Underglow))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.underglow) ? 0 : (Underglow == null ? 0 : Underglow.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("Customization(");
			bool __first = true;
			if (Underglow != null && __isset.underglow) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Underglow: ");
				__sb.Append(Underglow);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
