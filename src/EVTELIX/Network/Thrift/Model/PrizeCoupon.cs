using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>Coupons of one kind in a prize.</summary>
	[Serializable]
	public partial class PrizeCoupon : TBase
	{
		private Coupon _coupon;
		private int _amount;

		public Coupon Coupon
		{
			get
			{
				return _coupon;
			}
			set
			{
				__isset.coupon = true;
				this._coupon = value;
			}
		}

		public int Amount
		{
			get
			{
				return _amount;
			}
			set
			{
				__isset.amount = true;
				this._amount = value;
			}
		}

		/// <summary>
		/// Each flag turns true only through its property setter, and nothing here sets one back to
		/// false. Write, Equals, GetHashCode and ToString ignore a field whose flag is false, even
		/// when its backing field holds a value.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool coupon;
			public bool amount;
		}

		public PrizeCoupon() {
		}

		/// <summary>
		/// Nothing is cleared before reading, so a field absent from the stream keeps its earlier
		/// value and flag. An I32 that matches no Coupon member is still cast and kept, because a
		/// C# enum cast does no range check.
		/// </summary>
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
							Coupon = (Coupon)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Amount = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown field IDs are skipped, so a sender may add fields without breaking
					// this reader.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("PrizeCoupon");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.coupon) {
				field.Name = "coupon";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Coupon);
				oprot.WriteFieldEnd();
			}
			if (__isset.amount) {
				field.Name = "amount";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Amount);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PrizeCoupon;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A set field never equals an unset one, even when both backing values are 0.
			return ((__isset.coupon == other.__isset.coupon) && ((!__isset.coupon) || (System.Object.Equals(Coupon, other.Coupon))))
				&& ((__isset.amount == other.__isset.amount) && ((!__isset.amount) || (System.Object.Equals(Amount, other.Amount))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// With Coupon unset and Amount 5, the hash is (0 * 397 ^ 0) * 397 ^ 5 = 5.
				// unchecked lets the multiply wrap instead of throwing.
				hashcode = (hashcode * 397) ^ ((!__isset.coupon) ? 0 : Coupon.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.amount) ? 0 : Amount.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PrizeCoupon(");
			bool __first = true;
			if (__isset.coupon) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Coupon: ");
				__sb.Append(Coupon);
			}
			if (__isset.amount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Amount: ");
				__sb.Append(Amount);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
