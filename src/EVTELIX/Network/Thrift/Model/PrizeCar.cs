using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PrizeCar : TBase
	{
		/// <summary>
		/// Two optional i32 fields: carId is field 1 and potentialRank is field 2. The __isset
		/// flags, not the values, decide what is sent.
		/// </summary>
		private int _carId;
		private int _potentialRank;

		public int CarId
		{
			get
			{
				return _carId;
			}
			set
			{
				__isset.carId = true;
				this._carId = value;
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
			public bool carId;
			public bool potentialRank;
		}

		public PrizeCar() {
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
							CarId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							// Any i32 is accepted. No range is checked for the rank.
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

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("PrizeCar");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// An unset field is left out entirely. The reader then keeps the default 0 with its
			// flag false, so only the flag tells it apart from a sent 0.
			if (__isset.carId) {
				field.Name = "carId";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CarId);
				oprot.WriteFieldEnd();
			}
			if (__isset.potentialRank) {
				field.Name = "potentialRank";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PotentialRank);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PrizeCar;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// An unset field never equals a set one, even when both hold 0.
			return ((__isset.carId == other.__isset.carId) && ((!__isset.carId) || (System.Object.Equals(CarId, other.CarId))))
				&& ((__isset.potentialRank == other.__isset.potentialRank) && ((!__isset.potentialRank) || (System.Object.Equals(PotentialRank, other.PotentialRank))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Example with CarId 5 and PotentialRank 2: 0*397^5 = 5, then 5*397 = 1985, and
				// 1985^2 = 1987.
				hashcode = (hashcode * 397) ^ ((!__isset.carId) ? 0 : CarId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.potentialRank) ? 0 : PotentialRank.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PrizeCar(");
			bool __first = true;
			if (__isset.carId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarId: ");
				__sb.Append(CarId);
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
