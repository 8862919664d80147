using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Price : TBase
	{
		/// <summary>
		/// Every field is optional. The matching flag in __isset, not the value, decides whether a
		/// field is written, compared, hashed or printed.
		/// </summary>
		private int _premiumAmount;
		private int _amount;
		private Dictionary<Consumable, int> _consumables;
		private Dictionary<Coupon, int> _coupons;

		public int PremiumAmount
		{
			get
			{
				return _premiumAmount;
			}
			set
			{
				// Assigning any value, including 0, marks the field present, so Write emits it and
				// Equals compares it from then on.
				__isset.premiumAmount = true;
				this._premiumAmount = value;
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

		public Dictionary<Consumable, int> Consumables
		{
			get
			{
				return _consumables;
			}
			set
			{
				__isset.consumables = true;
				this._consumables = value;
			}
		}

		public Dictionary<Coupon, int> Coupons
		{
			get
			{
				return _coupons;
			}
			set
			{
				__isset.coupons = true;
				this._coupons = value;
			}
		}

		/// <summary>
		/// This is a public struct field, so callers can clear a flag in place. Doing so hides the
		/// value from Write, Equals, GetHashCode and ToString without resetting it.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool premiumAmount;
			public bool amount;
			public bool consumables;
			public bool coupons;
		}

		public Price() {
		}

		/// <summary>
		/// Reads fields until the Stop marker. Unknown IDs and fields with an unexpected wire type
		/// are skipped. Fields absent from the input keep their earlier value and flag.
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
							PremiumAmount = iprot.ReadI32();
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
					case 3:
						if (field.Type == TType.Map) {
							{
								// A fresh dictionary replaces any earlier one. A key repeated on
								// the wire keeps its last value, because the indexer overwrites
								// where Add would throw.
								Consumables = new Dictionary<Consumable, int>();
								TMap _map53 = iprot.ReadMapBegin();
								for( int _i53 = 0; _i53 < _map53.Count; ++_i53)
								{
									Consumable _key53;
									int _val53;
									// The enum cast does no range check, so integers with no named
									// Consumable member are kept as they arrive.
									_key53 = (Consumable)iprot.ReadI32();
									_val53 = iprot.ReadI32();
									Consumables[_key53] = _val53;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Map) {
							{
								Coupons = new Dictionary<Coupon, int>();
								TMap _map54 = iprot.ReadMapBegin();
								for( int _i54 = 0; _i54 < _map54.Count; ++_i54)
								{
									Coupon _key54;
									int _val54;
									_key54 = (Coupon)iprot.ReadI32();
									_val54 = iprot.ReadI32();
									Coupons[_key54] = _val54;
								}
								iprot.ReadMapEnd();
							}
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
			TStruct struc = new TStruct("Price");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.premiumAmount) {
				field.Name = "premiumAmount";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PremiumAmount);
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
			// A flagged but null map is left out rather than written, so the flag alone does not
			// guarantee the field is sent.
			if (Consumables != null && __isset.consumables) {
				field.Name = "consumables";
				field.Type = TType.Map;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				{
					// The entry count goes out ahead of the entries, so the dictionary must not
					// change while it is being written.
					oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, Consumables.Count));
					foreach (Consumable _iter55 in Consumables.Keys)
					{
						oprot.WriteI32((int)_iter55);
						oprot.WriteI32(Consumables[_iter55]);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Coupons != null && __isset.coupons) {
				field.Name = "coupons";
				field.Type = TType.Map;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, Coupons.Count));
					foreach (Coupon _iter56 in Coupons.Keys)
					{
						oprot.WriteI32((int)_iter56);
						oprot.WriteI32(Coupons[_iter56]);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Price;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Flags must match pairwise. A field set to 0 is not equal to the same field left
			// unset, and unset values are never compared.
			return ((__isset.premiumAmount == other.__isset.premiumAmount) && ((!__isset.premiumAmount) || (System.Object.Equals(PremiumAmount, other.PremiumAmount))))
				&& ((__isset.amount == other.__isset.amount) && ((!__isset.amount) || (System.Object.Equals(Amount, other.Amount))))
				&& ((__isset.consumables == other.__isset.consumables) && ((!__isset.consumables) || (TCollections.Equals(Consumables, other.Consumables))))
				&& ((__isset.coupons == other.__isset.coupons) && ((!__isset.coupons) || (TCollections.Equals(Coupons, other.Coupons))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset fields contribute 0, which keeps the hash consistent with Equals. With
				// only PremiumAmount = 5 set, the result is 5·397³ = 312853865.
				hashcode = (hashcode * 397) ^ ((!__isset.premiumAmount) ? 0 : PremiumAmount.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.amount) ? 0 : Amount.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.consumables) ? 0 : TCollections.GetHashCode(Consumables));
				hashcode = (hashcode * 397) ^ ((!__isset.coupons) ? 0 : TCollections.GetHashCode(Coupons));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("Price(");
			bool __first = true;
			if (__isset.premiumAmount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PremiumAmount: ");
				__sb.Append(PremiumAmount);
			}
			if (__isset.amount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Amount: ");
				__sb.Append(Amount);
			}
			if (Consumables != null && __isset.consumables) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Consumables: ");
				__sb.Append(Consumables);
			}
			if (Coupons != null && __isset.coupons) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Coupons: ");
				__sb.Append(Coupons);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
