using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>A prize box sold for its price.</summary>
	[Serializable]
	public partial class PurchasePrizeBox : TBase
	{
		private PrizeBoxType _type;
		private Price _price;

		public PrizeBoxType Type
		{
			get
			{
				return _type;
			}
			set
			{
				__isset.type = true;
				this._type = value;
			}
		}

		public Price Price
		{
			get
			{
				return _price;
			}
			set
			{
				__isset.price = true;
				this._price = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool type;
			public bool price;
		}

		public PurchasePrizeBox() {
		}

		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				// Unknown IDs and mismatched wire types are skipped rather than rejected. A member
				// absent from the input keeps its previous value and flag.
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							// The cast keeps any i32, including numbers with no named PrizeBoxType
							// member, and Write sends such a number back unchanged.
							Type = (PrizeBoxType)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							// Price is assigned before it is read, so a throwing Price.Read leaves
							// a partial Price flagged as present.
							Price = new Price();
							Price.Read(iprot);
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
			TStruct struc = new TStruct("PurchasePrizeBox");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Type is written whenever its flag is set, even at the enum's zero value. Without the
			// flag it is left out.
			if (__isset.type) {
				field.Name = "type";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Type);
				oprot.WriteFieldEnd();
			}
			if (Price != null && __isset.price) {
				field.Name = "price";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Price.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PurchasePrizeBox;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Equality needs matching flags first. Values are compared only for members that are
			// set on both sides.
			return ((__isset.type == other.__isset.type) && ((!__isset.type) || (System.Object.Equals(Type, other.Type))))
				&& ((__isset.price == other.__isset.price) && ((!__isset.price) || (System.Object.Equals(Price, other.Price))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Example: if Type hashes to 2 and Price is unset, the result is 2*397 = 794. If
				// Type is unset and Price hashes to 7, the result is 7.
				hashcode = (hashcode * 397) ^ ((!__isset.type) ? 0 : Type.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.price) ? 0 : (Price == null ? 0 : Price.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PurchasePrizeBox(");
			bool __first = true;
			if (__isset.type) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Type: ");
				__sb.Append(Type);
			}
			if (Price != null && __isset.price) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Price: ");
				__sb.Append(Price);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
