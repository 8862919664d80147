using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class EngineRepairRequest : TBase
	{
		/// <summary>
		/// Fields are Price (ID 1) and PlayerCarId (ID 2, 64-bit).
		/// </summary>
		private Price _price;
		private long _playerCarId;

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

		public long PlayerCarId
		{
			get
			{
				return _playerCarId;
			}
			set
			{
				__isset.playerCarId = true;
				// The flag is what sends the ID. A car ID of 0 is written only after an explicit
				// assignment.
				this._playerCarId = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool price;
			public bool playerCarId;
		}

		public EngineRepairRequest() {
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
							Price = new Price();
							Price.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// Field 2 must arrive as I64. A 32-bit value under this ID is skipped and
						// PlayerCarId stays unset.
						if (field.Type == TType.I64) {
							PlayerCarId = iprot.ReadI64();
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
			TStruct struc = new TStruct("EngineRepairRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Price needs to be set and non-null to be written. PlayerCarId needs only its flag.
			if (Price != null && __isset.price) {
				field.Name = "price";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Price.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.playerCarId) {
				field.Name = "playerCarId";
				field.Type = TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(PlayerCarId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as EngineRepairRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Price is compared through its own Equals. Unset fields are ignored as long as both
			// sides leave them unset.
			return ((__isset.price == other.__isset.price) && ((!__isset.price) || (System.Object.Equals(Price, other.Price))))
				&& ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.price) ? 0 : (Price == null ? 0 : Price.GetHashCode()));
				// The long's hash folds its high and low halves together, so distinct IDs can
				// share a hash.
				hashcode = (hashcode * 397) ^ ((!__isset.playerCarId) ? 0 : PlayerCarId.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("EngineRepairRequest(");
			bool __first = true;
			if (Price != null && __isset.price) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Price: ");
				__sb.Append(Price);
			}
			if (__isset.playerCarId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarId: ");
				__sb.Append(PlayerCarId);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
