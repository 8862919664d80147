using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class CrewMechanicRequest : TBase
	{
		/// <summary>
		/// Request with Thrift IDs 1 to 6: an enum type, two I32 ids, two I64 car fields and a
		/// nested Price struct.
		/// </summary>
		private CrewMechanicRequestType _type;
		private int _blueprintId;
		private int _blueprintImproverId;
		private long _playerCarId;
		private long _playerCarVersion;
		private Price _price;

		public CrewMechanicRequestType Type
		{
			get
			{
				return _type;
			}
			set
			{
				__isset.type = true;
				this._type = value;
			}
		}

		public int BlueprintId
		{
			get
			{
				return _blueprintId;
			}
			set
			{
				__isset.blueprintId = true;
				this._blueprintId = value;
			}
		}

		public int BlueprintImproverId
		{
			get
			{
				return _blueprintImproverId;
			}
			set
			{
				__isset.blueprintImproverId = true;
				this._blueprintImproverId = value;
			}
		}

		public long PlayerCarId
		{
			get
			{
				return _playerCarId;
			}
			set
			{
				__isset.playerCarId = true;
				this._playerCarId = value;
			}
		}

		public long PlayerCarVersion
		{
			get
			{
				return _playerCarVersion;
			}
			set
			{
				__isset.playerCarVersion = true;
				this._playerCarVersion = value;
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
			public bool type;
			public bool blueprintId;
			public bool blueprintImproverId;
			public bool playerCarId;
			public bool playerCarVersion;
			public bool price;
		}

		public CrewMechanicRequest() {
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
							// The I32 is cast without a range check, so numbers outside
							// CrewMechanicRequestType pass through as undeclared enum values.
							Type = (CrewMechanicRequestType)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							BlueprintId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							BlueprintImproverId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						// IDs 4 and 5 must arrive as I64. An I32 here is skipped, not widened.
						if (field.Type == TType.I64) {
							PlayerCarId = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I64) {
							PlayerCarVersion = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.Struct) {
							// A fresh Price replaces any earlier instance before reading, so a
							// repeated ID 6 keeps only the last one.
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
			TStruct struc = new TStruct("CrewMechanicRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.type) {
				field.Name = "type";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				// The enum is written as its underlying int, so its declared numbers are what the
				// peer sees.
				oprot.WriteI32((int)Type);
				oprot.WriteFieldEnd();
			}
			if (__isset.blueprintId) {
				field.Name = "blueprintId";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BlueprintId);
				oprot.WriteFieldEnd();
			}
			if (__isset.blueprintImproverId) {
				field.Name = "blueprintImproverId";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BlueprintImproverId);
				oprot.WriteFieldEnd();
			}
			if (__isset.playerCarId) {
				field.Name = "playerCarId";
				field.Type = TType.I64;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(PlayerCarId);
				oprot.WriteFieldEnd();
			}
			if (__isset.playerCarVersion) {
				field.Name = "playerCarVersion";
				field.Type = TType.I64;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(PlayerCarVersion);
				oprot.WriteFieldEnd();
			}
			// Both checks matter. Setting Price to null still flags it, but nothing is written,
			// and the receiver then reads it as unset.
			if (Price != null && __isset.price) {
				field.Name = "price";
				field.Type = TType.Struct;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				Price.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CrewMechanicRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Each field's flags must match. A flagged null Price equals another flagged null
			// Price, because Object.Equals(null, null) is true.
			return ((__isset.type == other.__isset.type) && ((!__isset.type) || (System.Object.Equals(Type, other.Type))))
				&& ((__isset.blueprintId == other.__isset.blueprintId) && ((!__isset.blueprintId) || (System.Object.Equals(BlueprintId, other.BlueprintId))))
				&& ((__isset.blueprintImproverId == other.__isset.blueprintImproverId) && ((!__isset.blueprintImproverId) || (System.Object.Equals(BlueprintImproverId, other.BlueprintImproverId))))
				&& ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))))
				&& ((__isset.playerCarVersion == other.__isset.playerCarVersion) && ((!__isset.playerCarVersion) || (System.Object.Equals(PlayerCarVersion, other.PlayerCarVersion))))
				&& ((__isset.price == other.__isset.price) && ((!__isset.price) || (System.Object.Equals(Price, other.Price))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.type) ? 0 : Type.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.blueprintId) ? 0 : BlueprintId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.blueprintImproverId) ? 0 : BlueprintImproverId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.playerCarId) ? 0 : PlayerCarId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.playerCarVersion) ? 0 : PlayerCarVersion.GetHashCode());
				// A flagged null Price hashes as 0, the same as an unset one, while Equals still
				// tells them apart.
				hashcode = (hashcode * 397) ^ ((!__isset.price) ? 0 : (Price == null ? 0 : Price.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("CrewMechanicRequest(");
			bool __first = true;
			if (__isset.type) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Type: ");
				__sb.Append(Type);
			}
			if (__isset.blueprintId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BlueprintId: ");
				__sb.Append(BlueprintId);
			}
			if (__isset.blueprintImproverId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BlueprintImproverId: ");
				__sb.Append(BlueprintImproverId);
			}
			if (__isset.playerCarId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarId: ");
				__sb.Append(PlayerCarId);
			}
			if (__isset.playerCarVersion) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarVersion: ");
				__sb.Append(PlayerCarVersion);
			}
			// A null Price is left out of the text even when it is flagged.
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
