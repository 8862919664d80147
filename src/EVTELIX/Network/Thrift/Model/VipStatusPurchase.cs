using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class VipStatusPurchase : TBase
	{
		private int _gold;
		private int _days;
		/// <summary>
		/// Each purchase in this list is itself a VipStatusPurchase and may hold its own Purchases.
		/// </summary>
		private List<VipStatusPurchase> _purchases;

		public int Gold
		{
			get
			{
				return _gold;
			}
			set
			{
				// Setting 0 still marks the field as set, so a set 0 is sent and compared.
				__isset.gold = true;
				this._gold = value;
			}
		}

		public int Days
		{
			get
			{
				return _days;
			}
			set
			{
				__isset.days = true;
				this._days = value;
			}
		}

		public List<VipStatusPurchase> Purchases
		{
			get
			{
				return _purchases;
			}
			set
			{
				__isset.purchases = true;
				this._purchases = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool gold;
			public bool days;
			public bool purchases;
		}

		public VipStatusPurchase() {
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
							// Gold and Days are taken as sent; no range is checked here.
							Gold = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Days = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.List) {
							{
								Purchases = new List<VipStatusPurchase>();
								TList _list181 = iprot.ReadListBegin();
								// Read recurses into each element, so the depth follows the input;
								// no limit is applied here.
								for( int _i181 = 0; _i181 < _list181.Count; ++_i181)
								{
									VipStatusPurchase _elem181;
									_elem181 = new VipStatusPurchase();
									_elem181.Read(iprot);
									Purchases.Add(_elem181);
								}
								iprot.ReadListEnd();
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
			TStruct struc = new TStruct("VipStatusPurchase");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.gold) {
				field.Name = "gold";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Gold);
				oprot.WriteFieldEnd();
			}
			if (__isset.days) {
				field.Name = "days";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Days);
				oprot.WriteFieldEnd();
			}
			// An empty list is still written; only a null or unset list is left out.
			if (Purchases != null && __isset.purchases) {
				field.Name = "purchases";
				field.Type = TType.List;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Purchases.Count));
					// Purchases must not hold null elements or contain this instance at any depth,
					// or Write, Equals and GetHashCode would fail or never end.
					foreach (VipStatusPurchase _iter182 in Purchases)
					{
						_iter182.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as VipStatusPurchase;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// An unset Gold or Days differs from one set to 0. Nested purchases compare element by
			// element in order.
			return ((__isset.gold == other.__isset.gold) && ((!__isset.gold) || (System.Object.Equals(Gold, other.Gold))))
				&& ((__isset.days == other.__isset.days) && ((!__isset.days) || (System.Object.Equals(Days, other.Days))))
				&& ((__isset.purchases == other.__isset.purchases) && ((!__isset.purchases) || (TCollections.Equals(Purchases, other.Purchases))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.gold) ? 0 : Gold.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.days) ? 0 : Days.GetHashCode());
				// The list hash takes in every nested purchase, so its cost grows with the whole
				// tree.
				hashcode = (hashcode * 397) ^ ((!__isset.purchases) ? 0 : TCollections.GetHashCode(Purchases));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("VipStatusPurchase(");
			bool __first = true;
			if (__isset.gold) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Gold: ");
				__sb.Append(Gold);
			}
			if (__isset.days) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Days: ");
				__sb.Append(Days);
			}
			if (Purchases != null && __isset.purchases) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Purchases: ");
				__sb.Append(Purchases);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
