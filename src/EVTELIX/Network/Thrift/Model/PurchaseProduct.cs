using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PurchaseProduct : TBase
	{
		/// <summary>
		/// The 23 members carry wire IDs 1 to 23 in declaration order. Read, Write, Equals,
		/// GetHashCode and ToString all walk them in that order. An ID or wire type changed on one
		/// side only breaks reading and writing with the peer.
		/// </summary>
		private string _productId;
		private PurchaseProductBadge _badge;
		private string _badgeTitle;
		/// <summary>
		/// BaseAmount, BonusAmount and TotalAmount are stored independently. Nothing in this type
		/// computes TotalAmount from the other two or checks them against each other.
		/// </summary>
		private int _baseAmount;
		/// <summary>
		/// Only the flag is carried here. No multiplier is applied anywhere in this type.
		/// </summary>
		private bool _useCashMultiplier;
		private int _bonusAmount;
		private string _id;
		private bool _special;
		private bool _featured;
		private PurchaseProductType _currencyType;
		private string _title;
		private string _sku;
		private Prize _prize;
		private bool _vipOnly;
		private SubscriptionType _subscriptionType;
		private UnixTimeInterval _discountInterval;
		private string _originalSku;
		/// <summary>
		/// RequiredLicense, VipPoints and SubscriptionTerm are plain ints with no range check here,
		/// so negative or zero values pass through Read and Write unchanged.
		/// </summary>
		private int _requiredLicense;
		private int _vipPoints;
		private SubscriptionSubType _subscriptionSubType;
		private int _subscriptionTerm;
		private int _totalAmount;
		private string _bonusTitle;

		public string ProductId
		{
			get
			{
				return _productId;
			}
			set
			{
				// Every setter marks its member present, even when the value is null or default.
				// Only the setter or a direct write to __isset changes a flag.
				__isset.productId = true;
				this._productId = value;
			}
		}

		public PurchaseProductBadge Badge
		{
			get
			{
				return _badge;
			}
			set
			{
				__isset.badge = true;
				this._badge = value;
			}
		}

		public string BadgeTitle
		{
			get
			{
				return _badgeTitle;
			}
			set
			{
				__isset.badgeTitle = true;
				this._badgeTitle = value;
			}
		}

		public int BaseAmount
		{
			get
			{
				return _baseAmount;
			}
			set
			{
				__isset.baseAmount = true;
				this._baseAmount = value;
			}
		}

		public bool UseCashMultiplier
		{
			get
			{
				return _useCashMultiplier;
			}
			set
			{
				__isset.useCashMultiplier = true;
				this._useCashMultiplier = value;
			}
		}

		public int BonusAmount
		{
			get
			{
				return _bonusAmount;
			}
			set
			{
				__isset.bonusAmount = true;
				this._bonusAmount = value;
			}
		}

		public string Id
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

		public bool Special
		{
			get
			{
				return _special;
			}
			set
			{
				__isset.special = true;
				this._special = value;
			}
		}

		public bool Featured
		{
			get
			{
				return _featured;
			}
			set
			{
				__isset.featured = true;
				this._featured = value;
			}
		}

		public PurchaseProductType CurrencyType
		{
			get
			{
				return _currencyType;
			}
			set
			{
				__isset.currencyType = true;
				this._currencyType = value;
			}
		}

		public string Title
		{
			get
			{
				return _title;
			}
			set
			{
				__isset.title = true;
				this._title = value;
			}
		}

		public string Sku
		{
			get
			{
				return _sku;
			}
			set
			{
				__isset.sku = true;
				this._sku = value;
			}
		}

		public Prize Prize
		{
			get
			{
				return _prize;
			}
			set
			{
				__isset.prize = true;
				this._prize = value;
			}
		}

		public bool VipOnly
		{
			get
			{
				return _vipOnly;
			}
			set
			{
				__isset.vipOnly = true;
				this._vipOnly = value;
			}
		}

		public SubscriptionType SubscriptionType
		{
			get
			{
				return _subscriptionType;
			}
			set
			{
				__isset.subscriptionType = true;
				this._subscriptionType = value;
			}
		}

		public UnixTimeInterval DiscountInterval
		{
			get
			{
				return _discountInterval;
			}
			set
			{
				__isset.discountInterval = true;
				this._discountInterval = value;
			}
		}

		public string OriginalSku
		{
			get
			{
				return _originalSku;
			}
			set
			{
				__isset.originalSku = true;
				this._originalSku = value;
			}
		}

		public int RequiredLicense
		{
			get
			{
				return _requiredLicense;
			}
			set
			{
				__isset.requiredLicense = true;
				this._requiredLicense = value;
			}
		}

		public int VipPoints
		{
			get
			{
				return _vipPoints;
			}
			set
			{
				__isset.vipPoints = true;
				this._vipPoints = value;
			}
		}

		public SubscriptionSubType SubscriptionSubType
		{
			get
			{
				return _subscriptionSubType;
			}
			set
			{
				__isset.subscriptionSubType = true;
				this._subscriptionSubType = value;
			}
		}

		public int SubscriptionTerm
		{
			get
			{
				return _subscriptionTerm;
			}
			set
			{
				__isset.subscriptionTerm = true;
				this._subscriptionTerm = value;
			}
		}

		public int TotalAmount
		{
			get
			{
				return _totalAmount;
			}
			set
			{
				__isset.totalAmount = true;
				this._totalAmount = value;
			}
		}

		public string BonusTitle
		{
			get
			{
				return _bonusTitle;
			}
			set
			{
				__isset.bonusTitle = true;
				this._bonusTitle = value;
			}
		}

		/// <summary>
		/// __isset is public, so setting a flag directly marks a member present without a value.
		/// Clearing a flag hides a stored value from Write, Equals, GetHashCode and ToString, while
		/// the field keeps it.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool productId;
			public bool badge;
			public bool badgeTitle;
			public bool baseAmount;
			public bool useCashMultiplier;
			public bool bonusAmount;
			public bool id;
			public bool special;
			public bool featured;
			public bool currencyType;
			public bool title;
			public bool sku;
			public bool prize;
			public bool vipOnly;
			public bool subscriptionType;
			public bool discountInterval;
			public bool originalSku;
			public bool requiredLicense;
			public bool vipPoints;
			public bool subscriptionSubType;
			public bool subscriptionTerm;
			public bool totalAmount;
			public bool bonusTitle;
		}

		public PurchaseProduct() {
		}

		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				// The loop ends only at the Stop marker that Write emits last. Each field,
				// including a skipped one, is closed with ReadFieldEnd before the next one is
				// read.
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				// Unknown IDs and IDs with an unexpected wire type are skipped, so newer peers can
				// add members. Members absent from the input keep their current values and flags,
				// and a repeated ID overwrites the earlier value.
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.String) {
							ProductId = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							// The enum casts at IDs 2, 10, 15 and 20 accept any i32, including
							// numbers with no named member. Such numbers round-trip through Write
							// unchanged.
							Badge = (PurchaseProductBadge)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.String) {
							BadgeTitle = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							BaseAmount = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.Bool) {
							UseCashMultiplier = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.I32) {
							BonusAmount = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.String) {
							Id = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.Bool) {
							Special = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.Bool) {
							Featured = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.I32) {
							CurrencyType = (PurchaseProductType)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.String) {
							Title = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.String) {
							Sku = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.Struct) {
							// Prize and DiscountInterval are assigned before their nested Read
							// runs. If that Read throws, the partial object stays assigned with
							// its flag set.
							Prize = new Prize();
							Prize.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.Bool) {
							VipOnly = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == TType.I32) {
							SubscriptionType = (SubscriptionType)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 16:
						if (field.Type == TType.Struct) {
							DiscountInterval = new UnixTimeInterval();
							DiscountInterval.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 17:
						if (field.Type == TType.String) {
							OriginalSku = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 18:
						if (field.Type == TType.I32) {
							RequiredLicense = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 19:
						if (field.Type == TType.I32) {
							VipPoints = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 20:
						if (field.Type == TType.I32) {
							SubscriptionSubType = (SubscriptionSubType)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 21:
						if (field.Type == TType.I32) {
							SubscriptionTerm = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 22:
						if (field.Type == TType.I32) {
							TotalAmount = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 23:
						if (field.Type == TType.String) {
							BonusTitle = iprot.ReadString();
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
			TStruct struc = new TStruct("PurchaseProduct");
			oprot.WriteStructBegin(struc);
			// One TField is reused for every member. Name, Type and ID are all reassigned before
			// each WriteFieldBegin, so no earlier value leaks into the next header.
			TField field = new TField();
			// String and struct members need both a non-null value and a set flag. Int, bool and
			// enum members need only the flag, so a flagged 0 or false is still sent, and an
			// unflagged one is omitted.
			if (ProductId != null && __isset.productId) {
				field.Name = "productId";
				field.Type = TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(ProductId);
				oprot.WriteFieldEnd();
			}
			if (__isset.badge) {
				field.Name = "badge";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Badge);
				oprot.WriteFieldEnd();
			}
			if (BadgeTitle != null && __isset.badgeTitle) {
				field.Name = "badgeTitle";
				field.Type = TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(BadgeTitle);
				oprot.WriteFieldEnd();
			}
			if (__isset.baseAmount) {
				field.Name = "baseAmount";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BaseAmount);
				oprot.WriteFieldEnd();
			}
			if (__isset.useCashMultiplier) {
				field.Name = "useCashMultiplier";
				field.Type = TType.Bool;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(UseCashMultiplier);
				oprot.WriteFieldEnd();
			}
			if (__isset.bonusAmount) {
				field.Name = "bonusAmount";
				field.Type = TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BonusAmount);
				oprot.WriteFieldEnd();
			}
			if (Id != null && __isset.id) {
				field.Name = "id";
				field.Type = TType.String;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Id);
				oprot.WriteFieldEnd();
			}
			if (__isset.special) {
				field.Name = "special";
				field.Type = TType.Bool;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Special);
				oprot.WriteFieldEnd();
			}
			if (__isset.featured) {
				field.Name = "featured";
				field.Type = TType.Bool;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Featured);
				oprot.WriteFieldEnd();
			}
			if (__isset.currencyType) {
				field.Name = "currencyType";
				field.Type = TType.I32;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)CurrencyType);
				oprot.WriteFieldEnd();
			}
			if (Title != null && __isset.title) {
				field.Name = "title";
				field.Type = TType.String;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Title);
				oprot.WriteFieldEnd();
			}
			if (Sku != null && __isset.sku) {
				field.Name = "sku";
				field.Type = TType.String;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Sku);
				oprot.WriteFieldEnd();
			}
			if (Prize != null && __isset.prize) {
				field.Name = "prize";
				field.Type = TType.Struct;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				Prize.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.vipOnly) {
				field.Name = "vipOnly";
				field.Type = TType.Bool;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(VipOnly);
				oprot.WriteFieldEnd();
			}
			if (__isset.subscriptionType) {
				field.Name = "subscriptionType";
				field.Type = TType.I32;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)SubscriptionType);
				oprot.WriteFieldEnd();
			}
			if (DiscountInterval != null && __isset.discountInterval) {
				field.Name = "discountInterval";
				field.Type = TType.Struct;
				field.ID = 16;
				oprot.WriteFieldBegin(field);
				DiscountInterval.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (OriginalSku != null && __isset.originalSku) {
				field.Name = "originalSku";
				field.Type = TType.String;
				field.ID = 17;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(OriginalSku);
				oprot.WriteFieldEnd();
			}
			if (__isset.requiredLicense) {
				field.Name = "requiredLicense";
				field.Type = TType.I32;
				field.ID = 18;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RequiredLicense);
				oprot.WriteFieldEnd();
			}
			if (__isset.vipPoints) {
				field.Name = "vipPoints";
				field.Type = TType.I32;
				field.ID = 19;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(VipPoints);
				oprot.WriteFieldEnd();
			}
			if (__isset.subscriptionSubType) {
				field.Name = "subscriptionSubType";
				field.Type = TType.I32;
				field.ID = 20;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)SubscriptionSubType);
				oprot.WriteFieldEnd();
			}
			if (__isset.subscriptionTerm) {
				field.Name = "subscriptionTerm";
				field.Type = TType.I32;
				field.ID = 21;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SubscriptionTerm);
				oprot.WriteFieldEnd();
			}
			if (__isset.totalAmount) {
				field.Name = "totalAmount";
				field.Type = TType.I32;
				field.ID = 22;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TotalAmount);
				oprot.WriteFieldEnd();
			}
			if (BonusTitle != null && __isset.bonusTitle) {
				field.Name = "bonusTitle";
				field.Type = TType.String;
				field.ID = 23;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(BonusTitle);
				oprot.WriteFieldEnd();
			}
			// The Stop marker is what ends the reader's loop. Without it, a reader would go on
			// reading past this struct.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PurchaseProduct;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Flags must match member by member before values count. For example, BaseAmount unset
			// versus BaseAmount set to 0 makes the objects unequal. Object.Equals treats two nulls
			// as equal, and nested structs compare through their own Equals.
			return ((__isset.productId == other.__isset.productId) && ((!__isset.productId) || (System.Object.Equals(ProductId, other.ProductId))))
				&& ((__isset.badge == other.__isset.badge) && ((!__isset.badge) || (System.Object.Equals(Badge, other.Badge))))
				&& ((__isset.badgeTitle == other.__isset.badgeTitle) && ((!__isset.badgeTitle) || (System.Object.Equals(BadgeTitle, other.BadgeTitle))))
				&& ((__isset.baseAmount == other.__isset.baseAmount) && ((!__isset.baseAmount) || (System.Object.Equals(BaseAmount, other.BaseAmount))))
				&& ((__isset.useCashMultiplier == other.__isset.useCashMultiplier) && ((!__isset.useCashMultiplier) || (System.Object.Equals(UseCashMultiplier, other.UseCashMultiplier))))
				&& ((__isset.bonusAmount == other.__isset.bonusAmount) && ((!__isset.bonusAmount) || (System.Object.Equals(BonusAmount, other.BonusAmount))))
				&& ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.special == other.__isset.special) && ((!__isset.special) || (System.Object.Equals(Special, other.Special))))
				&& ((__isset.featured == other.__isset.featured) && ((!__isset.featured) || (System.Object.Equals(Featured, other.Featured))))
				&& ((__isset.currencyType == other.__isset.currencyType) && ((!__isset.currencyType) || (System.Object.Equals(CurrencyType, other.CurrencyType))))
				&& ((__isset.title == other.__isset.title) && ((!__isset.title) || (System.Object.Equals(Title, other.Title))))
				&& ((__isset.sku == other.__isset.sku) && ((!__isset.sku) || (System.Object.Equals(Sku, other.Sku))))
				&& ((__isset.prize == other.__isset.prize) && ((!__isset.prize) || (System.Object.Equals(Prize, other.Prize))))
				&& ((__isset.vipOnly == other.__isset.vipOnly) && ((!__isset.vipOnly) || (System.Object.Equals(VipOnly, other.VipOnly))))
				&& ((__isset.subscriptionType == other.__isset.subscriptionType) && ((!__isset.subscriptionType) || (System.Object.Equals(SubscriptionType, other.SubscriptionType))))
				&& ((__isset.discountInterval == other.__isset.discountInterval) && ((!__isset.discountInterval) || (System.Object.Equals(DiscountInterval, other.DiscountInterval))))
				&& ((__isset.originalSku == other.__isset.originalSku) && ((!__isset.originalSku) || (System.Object.Equals(OriginalSku, other.OriginalSku))))
				&& ((__isset.requiredLicense == other.__isset.requiredLicense) && ((!__isset.requiredLicense) || (System.Object.Equals(RequiredLicense, other.RequiredLicense))))
				&& ((__isset.vipPoints == other.__isset.vipPoints) && ((!__isset.vipPoints) || (System.Object.Equals(VipPoints, other.VipPoints))))
				&& ((__isset.subscriptionSubType == other.__isset.subscriptionSubType) && ((!__isset.subscriptionSubType) || (System.Object.Equals(SubscriptionSubType, other.SubscriptionSubType))))
				&& ((__isset.subscriptionTerm == other.__isset.subscriptionTerm) && ((!__isset.subscriptionTerm) || (System.Object.Equals(SubscriptionTerm, other.SubscriptionTerm))))
				&& ((__isset.totalAmount == other.__isset.totalAmount) && ((!__isset.totalAmount) || (System.Object.Equals(TotalAmount, other.TotalAmount))))
				&& ((__isset.bonusTitle == other.__isset.bonusTitle) && ((!__isset.bonusTitle) || (System.Object.Equals(BonusTitle, other.BonusTitle))));
		}

		/// <summary>
		/// Each step multiplies by 397 and XORs in the next member, and unset members add 0.
		/// Example with only TotalAmount = 100 set: 100, then 100*397 = 39700 after the BonusTitle
		/// step. With only ProductId set, its hash is multiplied by 397 twenty-two times and wraps
		/// inside unchecked. A flagged false bool hashes like an unset member, which is allowed
		/// because Equals still tells the two apart.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			// The hash depends on mutable members. An object changed after it was used as a
			// dictionary key or set entry stays filed under its old hash.
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.productId) ? 0 : (ProductId == null ? 0 : ProductId.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.badge) ? 0 : Badge.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.badgeTitle) ? 0 : (BadgeTitle == null ? 0 : BadgeTitle.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.baseAmount) ? 0 : BaseAmount.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.useCashMultiplier) ? 0 : UseCashMultiplier.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.bonusAmount) ? 0 : BonusAmount.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : (Id == null ? 0 : Id.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.special) ? 0 : Special.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.featured) ? 0 : Featured.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.currencyType) ? 0 : CurrencyType.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.title) ? 0 : (Title == null ? 0 : Title.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.sku) ? 0 : (Sku == null ? 0 : Sku.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.prize) ? 0 : (Prize == null ? 0 : Prize.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.vipOnly) ? 0 : VipOnly.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.subscriptionType) ? 0 : SubscriptionType.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.discountInterval) ? 0 : (DiscountInterval == null ? 0 : DiscountInterval.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.originalSku) ? 0 : (OriginalSku == null ? 0 : OriginalSku.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.requiredLicense) ? 0 : RequiredLicense.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.vipPoints) ? 0 : VipPoints.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.subscriptionSubType) ? 0 : SubscriptionSubType.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.subscriptionTerm) ? 0 : SubscriptionTerm.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.totalAmount) ? 0 : TotalAmount.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.bonusTitle) ? 0 : (BonusTitle == null ? 0 : BonusTitle.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			// Unset and null members are omitted, and __first puts ", " only between printed
			// members. With only BaseAmount = 100 and VipPoints = 5 set, the output is
			// PurchaseProduct(BaseAmount: 100, VipPoints: 5). With nothing set, it is
			// PurchaseProduct().
			var __sb = new TStringBuilder("PurchaseProduct(");
			bool __first = true;
			if (ProductId != null && __isset.productId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ProductId: ");
				__sb.Append(ProductId);
			}
			if (__isset.badge) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Badge: ");
				__sb.Append(Badge);
			}
			if (BadgeTitle != null && __isset.badgeTitle) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BadgeTitle: ");
				__sb.Append(BadgeTitle);
			}
			if (__isset.baseAmount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BaseAmount: ");
				__sb.Append(BaseAmount);
			}
			if (__isset.useCashMultiplier) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UseCashMultiplier: ");
				__sb.Append(UseCashMultiplier);
			}
			if (__isset.bonusAmount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BonusAmount: ");
				__sb.Append(BonusAmount);
			}
			if (Id != null && __isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (__isset.special) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Special: ");
				__sb.Append(Special);
			}
			if (__isset.featured) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Featured: ");
				__sb.Append(Featured);
			}
			if (__isset.currencyType) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CurrencyType: ");
				__sb.Append(CurrencyType);
			}
			if (Title != null && __isset.title) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Title: ");
				__sb.Append(Title);
			}
			if (Sku != null && __isset.sku) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Sku: ");
				__sb.Append(Sku);
			}
			if (Prize != null && __isset.prize) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Prize: ");
				__sb.Append(Prize);
			}
			if (__isset.vipOnly) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("VipOnly: ");
				__sb.Append(VipOnly);
			}
			if (__isset.subscriptionType) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SubscriptionType: ");
				__sb.Append(SubscriptionType);
			}
			if (DiscountInterval != null && __isset.discountInterval) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("DiscountInterval: ");
				__sb.Append(DiscountInterval);
			}
			if (OriginalSku != null && __isset.originalSku) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("OriginalSku: ");
				__sb.Append(OriginalSku);
			}
			if (__isset.requiredLicense) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RequiredLicense: ");
				__sb.Append(RequiredLicense);
			}
			if (__isset.vipPoints) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("VipPoints: ");
				__sb.Append(VipPoints);
			}
			if (__isset.subscriptionSubType) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SubscriptionSubType: ");
				__sb.Append(SubscriptionSubType);
			}
			if (__isset.subscriptionTerm) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SubscriptionTerm: ");
				__sb.Append(SubscriptionTerm);
			}
			if (__isset.totalAmount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TotalAmount: ");
				__sb.Append(TotalAmount);
			}
			if (BonusTitle != null && __isset.bonusTitle) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BonusTitle: ");
				__sb.Append(BonusTitle);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
