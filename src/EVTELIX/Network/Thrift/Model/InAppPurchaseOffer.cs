using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class InAppPurchaseOffer : TBase
	{
		/// <summary>
		/// BonusInPercent is taken as read, with no range check. An empty ProductIds list still
		/// counts as set and is written with a count of 0.
		/// </summary>
		private int _bonusInPercent;
		private List<string> _productIds;

		public int BonusInPercent
		{
			get
			{
				return _bonusInPercent;
			}
			set
			{
				__isset.bonusInPercent = true;
				this._bonusInPercent = value;
			}
		}

		public List<string> ProductIds
		{
			get
			{
				return _productIds;
			}
			set
			{
				__isset.productIds = true;
				this._productIds = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool bonusInPercent;
			public bool productIds;
		}

		public InAppPurchaseOffer() {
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
							BonusInPercent = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.List) {
							{
								// Every occurrence of field 2 starts a new list, so a repeated
								// field replaces the earlier ids.
								ProductIds = new List<string>();
								TList _list25 = iprot.ReadListBegin();
								for( int _i25 = 0; _i25 < _list25.Count; ++_i25)
								{
									string _elem25;
									_elem25 = iprot.ReadString();
									ProductIds.Add(_elem25);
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
			TStruct struc = new TStruct("InAppPurchaseOffer");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.bonusInPercent) {
				field.Name = "bonusInPercent";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BonusInPercent);
				oprot.WriteFieldEnd();
			}
			// A null list flagged as set is omitted rather than written as empty, so a reader sees
			// it the same as a list never assigned.
			if (ProductIds != null && __isset.productIds) {
				field.Name = "productIds";
				field.Type = TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.String, ProductIds.Count));
					foreach (string _iter26 in ProductIds)
					{
						oprot.WriteString(_iter26);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as InAppPurchaseOffer;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.bonusInPercent == other.__isset.bonusInPercent) && ((!__isset.bonusInPercent) || (System.Object.Equals(BonusInPercent, other.BonusInPercent))))
				&& ((__isset.productIds == other.__isset.productIds) && ((!__isset.productIds) || (TCollections.Equals(ProductIds, other.ProductIds))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.bonusInPercent) ? 0 : BonusInPercent.GetHashCode());
				// A set list is hashed through TCollections, in line with the TCollections.Equals
				// used in Equals. An unset list contributes 0.
				hashcode = (hashcode * 397) ^ ((!__isset.productIds) ? 0 : TCollections.GetHashCode(ProductIds));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("InAppPurchaseOffer(");
			bool __first = true;
			if (__isset.bonusInPercent) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BonusInPercent: ");
				__sb.Append(BonusInPercent);
			}
			if (ProductIds != null && __isset.productIds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ProductIds: ");
				__sb.Append(ProductIds);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
