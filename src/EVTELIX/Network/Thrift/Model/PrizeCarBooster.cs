using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PrizeCarBooster : TBase
	{
		/// <summary>
		/// A booster prize: the CarBooster travels as i32 field 1 and the count as i32 field 2.
		/// </summary>
		private CarBooster _carBooster;
		private int _amount;

		public CarBooster CarBooster
		{
			get
			{
				return _carBooster;
			}
			set
			{
				__isset.carBooster = true;
				this._carBooster = value;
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

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool carBooster;
			public bool amount;
		}

		public PrizeCarBooster() {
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
							// The cast does not validate, so an unknown number from the peer is
							// kept and written back unchanged.
							CarBooster = (CarBooster)iprot.ReadI32();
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
			TStruct struc = new TStruct("PrizeCarBooster");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.carBooster) {
				field.Name = "carBooster";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)CarBooster);
				oprot.WriteFieldEnd();
			}
			// Amount is written whenever it is set, including zero or negative values. No range is
			// enforced here.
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
			var other = that as PrizeCarBooster;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Matching values do not make two instances equal unless their set flags also match.
			return ((__isset.carBooster == other.__isset.carBooster) && ((!__isset.carBooster) || (System.Object.Equals(CarBooster, other.CarBooster))))
				&& ((__isset.amount == other.__isset.amount) && ((!__isset.amount) || (System.Object.Equals(Amount, other.Amount))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// With only Amount 3 set: 0*397^0 = 0, then 0*397^3 = 3.
				hashcode = (hashcode * 397) ^ ((!__isset.carBooster) ? 0 : CarBooster.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.amount) ? 0 : Amount.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PrizeCarBooster(");
			bool __first = true;
			if (__isset.carBooster) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarBooster: ");
				__sb.Append(CarBooster);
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
