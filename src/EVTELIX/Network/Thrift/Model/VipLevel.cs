using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>A VIP level: the points that reach it, its prize, its bonuses and the VIP-only products it opens.</summary>
	[Serializable]
	public partial class VipLevel : TBase
	{
		private int _points;
		private Prize _prize;
		private List<VipBonus> _bonuses;
		private List<string> _productIds;

		public int Points
		{
			get
			{
				return _points;
			}
			set
			{
				// Setting 0 marks the threshold as set. An untouched Points is neither written nor
				// compared.
				__isset.points = true;
				this._points = value;
			}
		}

		public Prize Prize
		{
			get
			{
				return _prize;
			}
			set
			{
				__isset.prize = true;
				this._prize = value;
			}
		}

		public List<VipBonus> Bonuses
		{
			get
			{
				return _bonuses;
			}
			set
			{
				__isset.bonuses = true;
				this._bonuses = value;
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
			public bool points;
			public bool prize;
			public bool bonuses;
			public bool productIds;
		}

		public VipLevel() {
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
							Points = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							// A new Prize each time, so a repeated field replaces the earlier
							// prize.
							Prize = new Prize();
							Prize.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.List) {
							{
								// Replaces the whole list. Each bonus is read with its own
								// ProductIds list, separate from this level's list.
								Bonuses = new List<VipBonus>();
								TList _list177 = iprot.ReadListBegin();
								for( int _i177 = 0; _i177 < _list177.Count; ++_i177)
								{
									VipBonus _elem177;
									_elem177 = new VipBonus();
									_elem177.Read(iprot);
									Bonuses.Add(_elem177);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.List) {
							{
								// These product IDs belong to the level itself, apart from the IDs
								// inside each bonus. Order and duplicates are kept.
								ProductIds = new List<string>();
								TList _list178 = iprot.ReadListBegin();
								for( int _i178 = 0; _i178 < _list178.Count; ++_i178)
								{
									string _elem178;
									_elem178 = iprot.ReadString();
									ProductIds.Add(_elem178);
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
			TStruct struc = new TStruct("VipLevel");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Points needs only its flag, so a set 0 is still sent. Prize below also needs a
			// non-null value.
			if (__isset.points) {
				field.Name = "points";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Points);
				oprot.WriteFieldEnd();
			}
			if (Prize != null && __isset.prize) {
				field.Name = "prize";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Prize.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Bonuses != null && __isset.bonuses) {
				field.Name = "bonuses";
				field.Type = TType.List;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				{
					// Bonuses must not hold null elements, since each one is written through its
					// own Write.
					oprot.WriteListBegin(new TList(TType.Struct, Bonuses.Count));
					foreach (VipBonus _iter179 in Bonuses)
					{
						_iter179.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (ProductIds != null && __isset.productIds) {
				field.Name = "productIds";
				field.Type = TType.List;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.String, ProductIds.Count));
					foreach (string _iter180 in ProductIds)
					{
						oprot.WriteString(_iter180);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as VipLevel;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A field matches only if both sides agree on its flag. Lists compare element by
			// element in order.
			return ((__isset.points == other.__isset.points) && ((!__isset.points) || (System.Object.Equals(Points, other.Points))))
				&& ((__isset.prize == other.__isset.prize) && ((!__isset.prize) || (System.Object.Equals(Prize, other.Prize))))
				&& ((__isset.bonuses == other.__isset.bonuses) && ((!__isset.bonuses) || (TCollections.Equals(Bonuses, other.Bonuses))))
				&& ((__isset.productIds == other.__isset.productIds) && ((!__isset.productIds) || (TCollections.Equals(ProductIds, other.ProductIds))));
		}

		public override int GetHashCode() {
			// Example with only Points set to 100: the steps give 100, 39700 and 15760900, then
			// 15760900*397 = 6257077300, which wraps to 1962110004.
			int hashcode = 0;
			// unchecked keeps that wrap from throwing.
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.points) ? 0 : Points.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.prize) ? 0 : (Prize == null ? 0 : Prize.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.bonuses) ? 0 : TCollections.GetHashCode(Bonuses));
				hashcode = (hashcode * 397) ^ ((!__isset.productIds) ? 0 : TCollections.GetHashCode(ProductIds));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("VipLevel(");
			bool __first = true;
			// Unset fields are left out of the text, and a comma goes only between printed fields.
			if (__isset.points) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Points: ");
				__sb.Append(Points);
			}
			if (Prize != null && __isset.prize) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Prize: ");
				__sb.Append(Prize);
			}
			if (Bonuses != null && __isset.bonuses) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Bonuses: ");
				__sb.Append(Bonuses);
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
