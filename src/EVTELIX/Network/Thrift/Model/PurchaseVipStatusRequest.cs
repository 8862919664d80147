using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PurchaseVipStatusRequest : TBase
	{
		private VipStatusPurchase _vipStatusPurchase;

		/// <summary>
		/// The setter marks the field present even for null. Write and ToString still omit a null
		/// value, but Equals counts it as set.
		/// </summary>
		public VipStatusPurchase VipStatusPurchase
		{
			get
			{
				return _vipStatusPurchase;
			}
			set
			{
				__isset.vipStatusPurchase = true;
				this._vipStatusPurchase = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool vipStatusPurchase;
		}

		public PurchaseVipStatusRequest() {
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
							// The nested struct reads from the same protocol. It consumes its own
							// fields up to its own Stop before this loop continues.
							VipStatusPurchase = new VipStatusPurchase();
							VipStatusPurchase.Read(iprot);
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
			TStruct struc = new TStruct("PurchaseVipStatusRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// The field is written only when it is both flagged and non-null.
			if (VipStatusPurchase != null && __isset.vipStatusPurchase) {
				field.Name = "vipStatusPurchase";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				VipStatusPurchase.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PurchaseVipStatusRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// System.Object.Equals defers to VipStatusPurchase's own Equals, and two nulls count
			// as equal.
			return ((__isset.vipStatusPurchase == other.__isset.vipStatusPurchase) && ((!__isset.vipStatusPurchase) || (System.Object.Equals(VipStatusPurchase, other.VipStatusPurchase))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// With a single field, the hash is just the nested hash, or 0 when the field is
				// unset or null.
				hashcode = (hashcode * 397) ^ ((!__isset.vipStatusPurchase) ? 0 : (VipStatusPurchase == null ? 0 : VipStatusPurchase.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PurchaseVipStatusRequest(");
			bool __first = true;
			if (VipStatusPurchase != null && __isset.vipStatusPurchase) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("VipStatusPurchase: ");
				__sb.Append(VipStatusPurchase);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
