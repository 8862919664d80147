using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class TeamLeagueLevelConfig : TBase
	{
		private int _passiveBonusInPercent;

		public int PassiveBonusInPercent
		{
			get
			{
				return _passiveBonusInPercent;
			}
			set
			{
				__isset.passiveBonusInPercent = true;
				this._passiveBonusInPercent = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool passiveBonusInPercent;
		}

		public TeamLeagueLevelConfig() {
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
							PassiveBonusInPercent = iprot.ReadI32();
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
			TStruct struc = new TStruct("TeamLeagueLevelConfig");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.passiveBonusInPercent) {
				field.Name = "passiveBonusInPercent";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PassiveBonusInPercent);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamLeagueLevelConfig;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.passiveBonusInPercent == other.__isset.passiveBonusInPercent) && ((!__isset.passiveBonusInPercent) || (System.Object.Equals(PassiveBonusInPercent, other.PassiveBonusInPercent))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.passiveBonusInPercent) ? 0 : PassiveBonusInPercent.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamLeagueLevelConfig(");
			bool __first = true;
			if (__isset.passiveBonusInPercent) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PassiveBonusInPercent: ");
				__sb.Append(PassiveBonusInPercent);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
