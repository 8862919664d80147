using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PrizeCard : TBase
	{
		/// <summary>
		/// Here type is field 1 and id is field 2, the reverse of PrizeBox. Peers match fields by
		/// these IDs, not by declaration order.
		/// </summary>
		private PrizeCardType _type;
		private int _id;

		public PrizeCardType Type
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

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool type;
			public bool id;
		}

		public PrizeCard() {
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
							// The cast is unchecked, so a value outside PrizeCardType survives a
							// read and write round trip.
							Type = (PrizeCardType)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Id = iprot.ReadI32();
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
			TStruct struc = new TStruct("PrizeCard");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Fields are emitted in ID order and only when flagged. A fresh instance writes only
			// the stop marker.
			if (__isset.type) {
				field.Name = "type";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Type);
				oprot.WriteFieldEnd();
			}
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Id);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PrizeCard;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.type == other.__isset.type) && ((!__isset.type) || (System.Object.Equals(Type, other.Type))))
				&& ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Example with Type YELLOW_CARD (1) and Id 4: 0*397^1 = 1, then 1*397 = 397, and
				// 397^4 = 393.
				hashcode = (hashcode * 397) ^ ((!__isset.type) ? 0 : Type.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PrizeCard(");
			bool __first = true;
			if (__isset.type) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Type: ");
				__sb.Append(Type);
			}
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
