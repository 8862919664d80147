using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class CarClassTier : TBase
	{
		private Tier _tier;
		private CarClass _carClass;

		public Tier Tier
		{
			get
			{
				return _tier;
			}
			// Assigning any value, including 0, marks the field present for Write, Equals and
			// ToString.
			set
			{
				__isset.tier = true;
				this._tier = value;
			}
		}

		public CarClass CarClass
		{
			get
			{
				return _carClass;
			}
			set
			{
				__isset.carClass = true;
				this._carClass = value;
			}
		}

		/// <summary>
		/// A public field: clearing a flag here leaves the value in place but drops it from Write,
		/// Equals and the hash.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool tier;
			public bool carClass;
		}

		public CarClassTier() {
		}

		/// <summary>
		/// Fields arrive in any order. Unknown IDs and fields with an unexpected wire type are
		/// skipped, not rejected, so a message with extra fields still loads.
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
						if (field.Type == TType.I32) {
							// The cast does not check range, so a number with no matching member
							// is stored as is.
							Tier = (Tier)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							CarClass = (CarClass)iprot.ReadI32();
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
			TStruct struc = new TStruct("CarClassTier");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.tier) {
				field.Name = "tier";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Tier);
				oprot.WriteFieldEnd();
			}
			if (__isset.carClass) {
				field.Name = "carClass";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)CarClass);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CarClassTier;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Set flags must match too, so an unset field and one set to 0 are unequal.
			return ((__isset.tier == other.__isset.tier) && ((!__isset.tier) || (System.Object.Equals(Tier, other.Tier))))
				&& ((__isset.carClass == other.__isset.carClass) && ((!__isset.carClass) || (System.Object.Equals(CarClass, other.CarClass))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset fields add 0, matching Equals, which ignores their values.
				hashcode = (hashcode * 397) ^ ((!__isset.tier) ? 0 : Tier.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.carClass) ? 0 : CarClass.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("CarClassTier(");
			bool __first = true;
			if (__isset.tier) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Tier: ");
				__sb.Append(Tier);
			}
			if (__isset.carClass) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarClass: ");
				__sb.Append(CarClass);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
