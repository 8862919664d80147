using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class MarketItem : TBase
	{
		/// <summary>
		/// All five fields are optional. InventoryItem, Price and Username are references, so Write
		/// and ToString skip them when null even if flagged.
		/// </summary>
		private InventoryItem _inventoryItem;
		private long _userId;
		private Price _price;
		private string _username;
		private bool _hiddenProfile;

		public InventoryItem InventoryItem
		{
			get
			{
				return _inventoryItem;
			}
			set
			{
				__isset.inventoryItem = true;
				this._inventoryItem = value;
			}
		}

		public long UserId
		{
			get
			{
				return _userId;
			}
			set
			{
				__isset.userId = true;
				this._userId = value;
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

		public string Username
		{
			get
			{
				return _username;
			}
			set
			{
				__isset.username = true;
				this._username = value;
			}
		}

		public bool HiddenProfile
		{
			get
			{
				return _hiddenProfile;
			}
			set
			{
				__isset.hiddenProfile = true;
				this._hiddenProfile = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool inventoryItem;
			public bool userId;
			public bool price;
			public bool username;
			public bool hiddenProfile;
		}

		public MarketItem() {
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
							// A new InventoryItem is created for each occurrence and fills itself
							// from the stream. Price below works the same way.
							InventoryItem = new InventoryItem();
							InventoryItem.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I64) {
							UserId = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							Price = new Price();
							Price.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.String) {
							Username = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						// An unset HiddenProfile reads false, the same as a sent false. Only
						// __isset.hiddenProfile tells them apart.
						if (field.Type == TType.Bool) {
							HiddenProfile = iprot.ReadBool();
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
			TStruct struc = new TStruct("MarketItem");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// The null check comes first, so a flagged null is left out instead of throwing in
			// Write.
			if (InventoryItem != null && __isset.inventoryItem) {
				field.Name = "inventoryItem";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				InventoryItem.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// UserId is written whenever it is flagged, including when it is 0.
			if (__isset.userId) {
				field.Name = "userId";
				field.Type = TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(UserId);
				oprot.WriteFieldEnd();
			}
			if (Price != null && __isset.price) {
				field.Name = "price";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				Price.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Username != null && __isset.username) {
				field.Name = "username";
				field.Type = TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Username);
				oprot.WriteFieldEnd();
			}
			if (__isset.hiddenProfile) {
				field.Name = "hiddenProfile";
				field.Type = TType.Bool;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(HiddenProfile);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as MarketItem;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Nested structs compare through System.Object.Equals. It treats two nulls as equal
			// and otherwise calls the left value's Equals.
			return ((__isset.inventoryItem == other.__isset.inventoryItem) && ((!__isset.inventoryItem) || (System.Object.Equals(InventoryItem, other.InventoryItem))))
				&& ((__isset.userId == other.__isset.userId) && ((!__isset.userId) || (System.Object.Equals(UserId, other.UserId))))
				&& ((__isset.price == other.__isset.price) && ((!__isset.price) || (System.Object.Equals(Price, other.Price))))
				&& ((__isset.username == other.__isset.username) && ((!__isset.username) || (System.Object.Equals(Username, other.Username))))
				&& ((__isset.hiddenProfile == other.__isset.hiddenProfile) && ((!__isset.hiddenProfile) || (System.Object.Equals(HiddenProfile, other.HiddenProfile))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// A flagged but null reference hashes as 0, just like an unset one.
				hashcode = (hashcode * 397) ^ ((!__isset.inventoryItem) ? 0 : (InventoryItem == null ? 0 : InventoryItem.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.userId) ? 0 : UserId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.price) ? 0 : (Price == null ? 0 : Price.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.username) ? 0 : (Username == null ? 0 : Username.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.hiddenProfile) ? 0 : HiddenProfile.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("MarketItem(");
			bool __first = true;
			if (InventoryItem != null && __isset.inventoryItem) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("InventoryItem: ");
				__sb.Append(InventoryItem);
			}
			if (__isset.userId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UserId: ");
				__sb.Append(UserId);
			}
			if (Price != null && __isset.price) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Price: ");
				__sb.Append(Price);
			}
			if (Username != null && __isset.username) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Username: ");
				__sb.Append(Username);
			}
			if (__isset.hiddenProfile) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("HiddenProfile: ");
				__sb.Append(HiddenProfile);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
