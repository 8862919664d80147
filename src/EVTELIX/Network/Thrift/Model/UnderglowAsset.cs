using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class UnderglowAsset : TBase
	{
		private Underglow _underglow;
		private Price _price;

		public Underglow Underglow
		{
			get
			{
				return _underglow;
			}
			set
			{
				// Assigning null still sets the flag, but Write and ToString skip a null value,
				// while Equals still counts it as present.
				__isset.underglow = true;
				this._underglow = value;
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
			public bool underglow;
			public bool price;
		}

		public UnderglowAsset() {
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
							// A fresh instance is made for each occurrence, so a repeated field ID
							// replaces the earlier value instead of merging into it.
							Underglow = new Underglow();
							Underglow.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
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
			TStruct struc = new TStruct("UnderglowAsset");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Both the null check and the flag must pass. IDs 1 and 2 are what the reader matches
			// on, so they must stay fixed.
			if (Underglow != null && __isset.underglow) {
				field.Name = "underglow";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Underglow.Write(oprot);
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
			var other = that as UnderglowAsset;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Equal only when both sides have the same fields flagged; set values are compared
			// with their own Equals.
			return ((__isset.underglow == other.__isset.underglow) && ((!__isset.underglow) || (System.Object.Equals(Underglow, other.Underglow))))
				&& ((__isset.price == other.__isset.price) && ((!__isset.price) || (System.Object.Equals(Price, other.Price))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// unchecked lets the multiply by 397 wrap on overflow instead of throwing.
				// Swapping these two lines changes every result.
				hashcode = (hashcode * 397) ^ ((!__isset.underglow) ? 0 : (Underglow == null ? 0 : Underglow.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.price) ? 0 : (Price == null ? 0 : Price.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("UnderglowAsset(");
			bool __first = true;
			if (Underglow != null && __isset.underglow) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Underglow: ");
				__sb.Append(Underglow);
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
