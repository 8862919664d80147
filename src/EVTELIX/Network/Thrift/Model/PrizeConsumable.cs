using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PrizeConsumable : TBase
	{
		/// <summary>
		/// A consumable prize: the Consumable value as i32 field 1 and the amount as i32 field 2.
		/// </summary>
		private Consumable _consumable;
		private int _amount;

		public Consumable Consumable
		{
			get
			{
				return _consumable;
			}
			set
			{
				__isset.consumable = true;
				this._consumable = value;
			}
		}

		public int Amount
		{
			get
			{
				return _amount;
			}
			set
			{
				__isset.amount = true;
				this._amount = value;
			}
		}

		/// <summary>Set on the client when several consumables are shown as one group; not sent.</summary>
		public bool isGrouped;

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool consumable;
			public bool amount;
		}

		public PrizeConsumable() {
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
							// The cast does not validate, so an unknown number is kept and written
							// back unchanged.
							Consumable = (Consumable)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Amount = iprot.ReadI32();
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
			TStruct struc = new TStruct("PrizeConsumable");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.consumable) {
				field.Name = "consumable";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Consumable);
				oprot.WriteFieldEnd();
			}
			// Amount is written whenever it is flagged, whatever its value. No range is checked
			// here.
			if (__isset.amount) {
				field.Name = "amount";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Amount);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PrizeConsumable;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// isGrouped plays no part in equality, hashing or ToString, so two instances that
			// differ only in it are equal.
			return ((__isset.consumable == other.__isset.consumable) && ((!__isset.consumable) || (System.Object.Equals(Consumable, other.Consumable))))
				&& ((__isset.amount == other.__isset.amount) && ((!__isset.amount) || (System.Object.Equals(Amount, other.Amount))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// With Consumable unset and Amount 10: 0*397^0 = 0, then 0*397^10 = 10.
				hashcode = (hashcode * 397) ^ ((!__isset.consumable) ? 0 : Consumable.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.amount) ? 0 : Amount.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PrizeConsumable(");
			bool __first = true;
			if (__isset.consumable) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Consumable: ");
				__sb.Append(Consumable);
			}
			if (__isset.amount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Amount: ");
				__sb.Append(Amount);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
