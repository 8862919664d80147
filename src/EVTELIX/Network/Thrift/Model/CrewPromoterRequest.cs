using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class CrewPromoterRequest : TBase
	{
		/// <summary>
		/// Price struct under ID 1, pricelist id as I32 under ID 2, and an EventType enum as I32
		/// under ID 3.
		/// </summary>
		private Price _price;
		private int _itemPricelistId;
		private EventType _createEventType;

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

		public int ItemPricelistId
		{
			get
			{
				return _itemPricelistId;
			}
			set
			{
				__isset.itemPricelistId = true;
				this._itemPricelistId = value;
			}
		}

		public EventType CreateEventType
		{
			get
			{
				return _createEventType;
			}
			set
			{
				__isset.createEventType = true;
				this._createEventType = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool price;
			public bool itemPricelistId;
			public bool createEventType;
		}

		public CrewPromoterRequest() {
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
							// Price is rebuilt on every read, so earlier references keep the old
							// object.
							Price = new Price();
							Price.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							ItemPricelistId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							// The cast is not validated, so unknown numbers stay as raw EventType
							// values.
							CreateEventType = (EventType)iprot.ReadI32();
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
			TStruct struc = new TStruct("CrewPromoterRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Because of the null check, a flagged null Price is dropped from the message.
			if (Price != null && __isset.price) {
				field.Name = "price";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Price.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.itemPricelistId) {
				field.Name = "itemPricelistId";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ItemPricelistId);
				oprot.WriteFieldEnd();
			}
			if (__isset.createEventType) {
				field.Name = "createEventType";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)CreateEventType);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CrewPromoterRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Two instances are equal only when each field's flag matches and every flagged value
			// matches. Price is compared with its own Equals.
			return ((__isset.price == other.__isset.price) && ((!__isset.price) || (System.Object.Equals(Price, other.Price))))
				&& ((__isset.itemPricelistId == other.__isset.itemPricelistId) && ((!__isset.itemPricelistId) || (System.Object.Equals(ItemPricelistId, other.ItemPricelistId))))
				&& ((__isset.createEventType == other.__isset.createEventType) && ((!__isset.createEventType) || (System.Object.Equals(CreateEventType, other.CreateEventType))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.price) ? 0 : (Price == null ? 0 : Price.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.itemPricelistId) ? 0 : ItemPricelistId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.createEventType) ? 0 : CreateEventType.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("CrewPromoterRequest(");
			bool __first = true;
			if (Price != null && __isset.price) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Price: ");
				__sb.Append(Price);
			}
			if (__isset.itemPricelistId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ItemPricelistId: ");
				__sb.Append(ItemPricelistId);
			}
			if (__isset.createEventType) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CreateEventType: ");
				__sb.Append(CreateEventType);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
