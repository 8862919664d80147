using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class SpecialOffer : TBase
	{
		/// <summary>
		/// Fields follow Thrift IDs 1 to 9 in declaration order. BlueprintOffer, InAppPurchaseOffer
		/// and CarOffer can be null even when flagged.
		/// </summary>
		private BlueprintOffer _blueprintOffer;
		private InAppPurchaseOffer _inAppPurchaseOffer;
		private bool _oneTime;
		private int _id;
		private int _activationTime;
		private int _expirationTime;
		private OfferType _type;
		private CarOffer _carOffer;
		private bool _premiumOffer;

		public BlueprintOffer BlueprintOffer
		{
			get
			{
				return _blueprintOffer;
			}
			set
			{
				__isset.blueprintOffer = true;
				this._blueprintOffer = value;
			}
		}

		public InAppPurchaseOffer InAppPurchaseOffer
		{
			get
			{
				return _inAppPurchaseOffer;
			}
			set
			{
				__isset.inAppPurchaseOffer = true;
				this._inAppPurchaseOffer = value;
			}
		}

		public bool OneTime
		{
			get
			{
				return _oneTime;
			}
			set
			{
				__isset.oneTime = true;
				this._oneTime = value;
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

		public int ActivationTime
		{
			get
			{
				return _activationTime;
			}
			set
			{
				__isset.activationTime = true;
				this._activationTime = value;
			}
		}

		public int ExpirationTime
		{
			get
			{
				return _expirationTime;
			}
			set
			{
				__isset.expirationTime = true;
				this._expirationTime = value;
			}
		}

		public OfferType Type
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

		public CarOffer CarOffer
		{
			get
			{
				return _carOffer;
			}
			set
			{
				__isset.carOffer = true;
				this._carOffer = value;
			}
		}

		public bool PremiumOffer
		{
			get
			{
				return _premiumOffer;
			}
			set
			{
				__isset.premiumOffer = true;
				this._premiumOffer = value;
			}
		}

		/// <summary>
		/// Any setter call raises its flag, including one that assigns null. Reference fields are
		/// written only when they are both flagged and non-null.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool blueprintOffer;
			public bool inAppPurchaseOffer;
			public bool oneTime;
			public bool id;
			public bool activationTime;
			public bool expirationTime;
			public bool type;
			public bool carOffer;
			public bool premiumOffer;
		}

		public SpecialOffer() {
		}

		/// <summary>
		/// Unknown IDs and mismatched wire types are skipped. Nested offers are created fresh and
		/// read in place, so a repeated ID replaces the earlier object.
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
						if (field.Type == TType.Struct) {
							// The property is set before the nested read, so if that read throws,
							// the flag stays set on a partly filled object.
							BlueprintOffer = new BlueprintOffer();
							BlueprintOffer.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							InAppPurchaseOffer = new InAppPurchaseOffer();
							InAppPurchaseOffer.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Bool) {
							OneTime = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							Id = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							ActivationTime = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.I32) {
							ExpirationTime = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.I32) {
							// The cast has no range check, so an unknown number survives a read
							// and a write unchanged.
							Type = (OfferType)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.Struct) {
							CarOffer = new CarOffer();
							CarOffer.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.Bool) {
							PremiumOffer = iprot.ReadBool();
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

		/// <summary>
		/// Fields go out in ID order. A flagged but null offer is left out, and a reader cannot
		/// tell it from an unflagged one.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("SpecialOffer");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (BlueprintOffer != null && __isset.blueprintOffer) {
				field.Name = "blueprintOffer";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				BlueprintOffer.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (InAppPurchaseOffer != null && __isset.inAppPurchaseOffer) {
				field.Name = "inAppPurchaseOffer";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				InAppPurchaseOffer.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.oneTime) {
				field.Name = "oneTime";
				field.Type = TType.Bool;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(OneTime);
				oprot.WriteFieldEnd();
			}
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Id);
				oprot.WriteFieldEnd();
			}
			if (__isset.activationTime) {
				field.Name = "activationTime";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ActivationTime);
				oprot.WriteFieldEnd();
			}
			if (__isset.expirationTime) {
				field.Name = "expirationTime";
				field.Type = TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ExpirationTime);
				oprot.WriteFieldEnd();
			}
			if (__isset.type) {
				field.Name = "type";
				field.Type = TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Type);
				oprot.WriteFieldEnd();
			}
			if (CarOffer != null && __isset.carOffer) {
				field.Name = "carOffer";
				field.Type = TType.Struct;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				CarOffer.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.premiumOffer) {
				field.Name = "premiumOffer";
				field.Type = TType.Bool;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(PremiumOffer);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// A flagged null offer differs from a flagged non-null one. Two flagged nulls are equal
		/// through Object.Equals. Nested offers compare through their own Equals.
		/// </summary>
		public override bool Equals(object that) {
			var other = that as SpecialOffer;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.blueprintOffer == other.__isset.blueprintOffer) && ((!__isset.blueprintOffer) || (System.Object.Equals(BlueprintOffer, other.BlueprintOffer))))
				&& ((__isset.inAppPurchaseOffer == other.__isset.inAppPurchaseOffer) && ((!__isset.inAppPurchaseOffer) || (System.Object.Equals(InAppPurchaseOffer, other.InAppPurchaseOffer))))
				&& ((__isset.oneTime == other.__isset.oneTime) && ((!__isset.oneTime) || (System.Object.Equals(OneTime, other.OneTime))))
				&& ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.activationTime == other.__isset.activationTime) && ((!__isset.activationTime) || (System.Object.Equals(ActivationTime, other.ActivationTime))))
				&& ((__isset.expirationTime == other.__isset.expirationTime) && ((!__isset.expirationTime) || (System.Object.Equals(ExpirationTime, other.ExpirationTime))))
				&& ((__isset.type == other.__isset.type) && ((!__isset.type) || (System.Object.Equals(Type, other.Type))))
				&& ((__isset.carOffer == other.__isset.carOffer) && ((!__isset.carOffer) || (System.Object.Equals(CarOffer, other.CarOffer))))
				&& ((__isset.premiumOffer == other.__isset.premiumOffer) && ((!__isset.premiumOffer) || (System.Object.Equals(PremiumOffer, other.PremiumOffer))));
		}

		/// <summary>
		/// Offer structs are hashed null-safely, so a flagged null hashes as 0, the same as an
		/// unflagged field. Equals still tells the two apart.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.blueprintOffer) ? 0 : (BlueprintOffer == null ? 0 : BlueprintOffer.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.inAppPurchaseOffer) ? 0 : (InAppPurchaseOffer == null ? 0 : InAppPurchaseOffer.GetHashCode()));
				// bool.GetHashCode gives 1 for true and 0 for false, so a flagged false hashes
				// like an unflagged field.
				hashcode = (hashcode * 397) ^ ((!__isset.oneTime) ? 0 : OneTime.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.activationTime) ? 0 : ActivationTime.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.expirationTime) ? 0 : ExpirationTime.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.type) ? 0 : Type.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.carOffer) ? 0 : (CarOffer == null ? 0 : CarOffer.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.premiumOffer) ? 0 : PremiumOffer.GetHashCode());
			}
			return hashcode;
		}

		/// <summary>
		/// Null offers are skipped even when flagged, so the text can show fewer fields than Equals
		/// compares.
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("SpecialOffer(");
			bool __first = true;
			if (BlueprintOffer != null && __isset.blueprintOffer) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BlueprintOffer: ");
				__sb.Append(BlueprintOffer);
			}
			if (InAppPurchaseOffer != null && __isset.inAppPurchaseOffer) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("InAppPurchaseOffer: ");
				__sb.Append(InAppPurchaseOffer);
			}
			if (__isset.oneTime) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("OneTime: ");
				__sb.Append(OneTime);
			}
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (__isset.activationTime) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ActivationTime: ");
				__sb.Append(ActivationTime);
			}
			if (__isset.expirationTime) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ExpirationTime: ");
				__sb.Append(ExpirationTime);
			}
			if (__isset.type) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Type: ");
				__sb.Append(Type);
			}
			if (CarOffer != null && __isset.carOffer) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarOffer: ");
				__sb.Append(CarOffer);
			}
			if (__isset.premiumOffer) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PremiumOffer: ");
				__sb.Append(PremiumOffer);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
