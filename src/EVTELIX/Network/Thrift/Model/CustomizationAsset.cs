using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class CustomizationAsset : TBase
	{
		/// <summary>
		/// Id is a value type, so only its flag decides if it is written; AssetName and Price must
		/// also be non-null.
		/// </summary>
		private int _id;
		private string _assetName;
		private Price _price;

		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				__isset.id = true;
				this._id = value;
			}
		}

		public string AssetName
		{
			get
			{
				return _assetName;
			}
			set
			{
				// Even an empty string marks AssetName present and is written; only null is left
				// out.
				__isset.assetName = true;
				this._assetName = value;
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
			public bool id;
			public bool assetName;
			public bool price;
		}

		public CustomizationAsset() {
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
							Id = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.String) {
							// A received string sets the flag even when it is empty.
							AssetName = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							// A new Price is built on each read; the old reference is dropped, not
							// updated.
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
			TStruct struc = new TStruct("CustomizationAsset");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Id);
				oprot.WriteFieldEnd();
			}
			// A flagged but null name is left out, so it reads back as unset.
			if (AssetName != null && __isset.assetName) {
				field.Name = "assetName";
				field.Type = TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(AssetName);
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CustomizationAsset;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Strings compare by content and case; Price compares through its own Equals.
			return ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.assetName == other.__isset.assetName) && ((!__isset.assetName) || (System.Object.Equals(AssetName, other.AssetName))))
				&& ((__isset.price == other.__isset.price) && ((!__isset.price) || (System.Object.Equals(Price, other.Price))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
				// Null references add 0, so a flagged null and an unset field hash alike, though
				// Equals still tells them apart.
				hashcode = (hashcode * 397) ^ ((!__isset.assetName) ? 0 : (AssetName == null ? 0 : AssetName.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.price) ? 0 : (Price == null ? 0 : Price.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("CustomizationAsset(");
			bool __first = true;
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (AssetName != null && __isset.assetName) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("AssetName: ");
				__sb.Append(AssetName);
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
