using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class CarCustomBuild : TBase
	{
		private string _id;
		private string _name;
		private CarShopStats _shopStats;
		private Price _price;
		private bool _premiumOnly;
		private int _potentialRank;

		public string Id
		{
			get
			{
				return _id;
			}
			// Setting null still turns the flag on. Write then omits the field, so a read-back
			// copy has the flag off and is not Equal to this one.
			set
			{
				__isset.id = true;
				this._id = value;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				__isset.name = true;
				this._name = value;
			}
		}

		public CarShopStats ShopStats
		{
			get
			{
				return _shopStats;
			}
			set
			{
				__isset.shopStats = true;
				this._shopStats = value;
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

		public bool PremiumOnly
		{
			get
			{
				return _premiumOnly;
			}
			set
			{
				__isset.premiumOnly = true;
				this._premiumOnly = value;
			}
		}

		public int PotentialRank
		{
			get
			{
				return _potentialRank;
			}
			set
			{
				__isset.potentialRank = true;
				this._potentialRank = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool id;
			public bool name;
			public bool shopStats;
			public bool price;
			public bool premiumOnly;
			public bool potentialRank;
		}

		public CarCustomBuild() {
		}

		/// <summary>
		/// An unknown ID or a wire type that does not match is skipped, so newer senders with extra
		/// fields can still be read.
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
						if (field.Type == TType.String) {
							Id = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.String) {
							Name = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							// A new instance is filled on each occurrence, so a repeated field 3
							// replaces the earlier value rather than merging into it.
							ShopStats = new CarShopStats();
							ShopStats.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Struct) {
							Price = new Price();
							Price.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						// A value read as false still sets the flag, so it is written back and not
						// lost.
						if (field.Type == TType.Bool) {
							PremiumOnly = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.I32) {
							PotentialRank = iprot.ReadI32();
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

		/// <summary>
		/// Fields go out in ID order 1 to 6. The stop marker ends the struct for readers that loop
		/// until TType.Stop.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("CarCustomBuild");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Reference fields need both a set flag and a non-null value. The value types need
			// only the flag.
			if (Id != null && __isset.id) {
				field.Name = "id";
				field.Type = TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Id);
				oprot.WriteFieldEnd();
			}
			if (Name != null && __isset.name) {
				field.Name = "name";
				field.Type = TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Name);
				oprot.WriteFieldEnd();
			}
			if (ShopStats != null && __isset.shopStats) {
				field.Name = "shopStats";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				ShopStats.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Price != null && __isset.price) {
				field.Name = "price";
				field.Type = TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				Price.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.premiumOnly) {
				field.Name = "premiumOnly";
				field.Type = TType.Bool;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(PremiumOnly);
				oprot.WriteFieldEnd();
			}
			if (__isset.potentialRank) {
				field.Name = "potentialRank";
				field.Type = TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PotentialRank);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CarCustomBuild;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Nested ShopStats and Price are compared with their own Equals, not by reference.
			return ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.name == other.__isset.name) && ((!__isset.name) || (System.Object.Equals(Name, other.Name))))
				&& ((__isset.shopStats == other.__isset.shopStats) && ((!__isset.shopStats) || (System.Object.Equals(ShopStats, other.ShopStats))))
				&& ((__isset.price == other.__isset.price) && ((!__isset.price) || (System.Object.Equals(Price, other.Price))))
				&& ((__isset.premiumOnly == other.__isset.premiumOnly) && ((!__isset.premiumOnly) || (System.Object.Equals(PremiumOnly, other.PremiumOnly))))
				&& ((__isset.potentialRank == other.__isset.potentialRank) && ((!__isset.potentialRank) || (System.Object.Equals(PotentialRank, other.PotentialRank))));
		}

		/// <summary>
		/// Multiplying by 397 before each XOR makes the hash depend on field order. With unchecked,
		/// overflow wraps instead of throwing.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// A field that is set but null adds 0, the same as an unset one.
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : (Id == null ? 0 : Id.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.name) ? 0 : (Name == null ? 0 : Name.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.shopStats) ? 0 : (ShopStats == null ? 0 : ShopStats.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.price) ? 0 : (Price == null ? 0 : Price.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.premiumOnly) ? 0 : PremiumOnly.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.potentialRank) ? 0 : PotentialRank.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("CarCustomBuild(");
			bool __first = true;
			// Null reference fields are left out even when flagged, matching what Write sends.
			if (Id != null && __isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (Name != null && __isset.name) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Name: ");
				__sb.Append(Name);
			}
			if (ShopStats != null && __isset.shopStats) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ShopStats: ");
				__sb.Append(ShopStats);
			}
			if (Price != null && __isset.price) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Price: ");
				__sb.Append(Price);
			}
			if (__isset.premiumOnly) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PremiumOnly: ");
				__sb.Append(PremiumOnly);
			}
			if (__isset.potentialRank) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PotentialRank: ");
				__sb.Append(PotentialRank);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
