using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class UpgradeResponse : TBase
	{
		private int _upgradeId;

		public int UpgradeId
		{
			get
			{
				return _upgradeId;
			}
			set
			{
				__isset.upgradeId = true;
				this._upgradeId = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool upgradeId;
		}

		public UpgradeResponse() {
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
							UpgradeId = iprot.ReadI32();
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
			TStruct struc = new TStruct("UpgradeResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.upgradeId) {
				field.Name = "upgradeId";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(UpgradeId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as UpgradeResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.upgradeId == other.__isset.upgradeId) && ((!__isset.upgradeId) || (System.Object.Equals(UpgradeId, other.UpgradeId))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.upgradeId) ? 0 : UpgradeId.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("UpgradeResponse(");
			bool __first = true;
			if (__isset.upgradeId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UpgradeId: ");
				__sb.Append(UpgradeId);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
