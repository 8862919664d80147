using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Car : TBase
	{
		/// <summary>
		/// Wire ids run 1 to 22 in the order these fields are declared. Read, Write, Equals and
		/// GetHashCode all keep that order.
		/// </summary>
		private string _modelName;
		private string _brandName;
		private CarClass _class;
		private Tier _tier;
		private int _id;
		private CarDetails _details;
		private string _assetName;
		private int _brandId;
		private string _shortModelName;
		private Price _purchasePrice;
		/// <summary>
		/// False is a valid value for both bools, so whether one was sent shows only in __isset.
		/// </summary>
		private bool _premiumOnly;
		private bool _active;
		private CarShopStats _carShopStats;
		private Upgrades _upgrades;
		private int _countryId;
		private CarClassTier _carClassTier;
		private int _engine;
		private CarCustomizations _customizations;
		private TuningAtelier _tuningAtelier;
		/// <summary>
		/// Unlike the sets in other models, this list keeps order and duplicates as received.
		/// </summary>
		private List<CarCustomBuild> _customBuiltCars;
		private string _engineName;
		/// <summary>
		/// Zero is a valid value, so only __isset tells whether one was sent.
		/// </summary>
		private int _transitiveTo;

		public string ModelName
		{
			get
			{
				return _modelName;
			}
			set
			{
				__isset.modelName = true;
				this._modelName = value;
			}
		}

		public string BrandName
		{
			get
			{
				return _brandName;
			}
			set
			{
				__isset.brandName = true;
				this._brandName = value;
			}
		}

		public CarClass Class
		{
			get
			{
				return _class;
			}
			set
			{
				// The @ prefix only escapes the keyword; the flag is otherwise like the rest.
				__isset.@class = true;
				this._class = value;
			}
		}

		public Tier Tier
		{
			get
			{
				return _tier;
			}
			set
			{
				__isset.tier = true;
				this._tier = value;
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

		public CarDetails Details
		{
			get
			{
				return _details;
			}
			set
			{
				__isset.details = true;
				this._details = value;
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
				__isset.assetName = true;
				this._assetName = value;
			}
		}

		public int BrandId
		{
			get
			{
				return _brandId;
			}
			set
			{
				__isset.brandId = true;
				this._brandId = value;
			}
		}

		public string ShortModelName
		{
			get
			{
				return _shortModelName;
			}
			set
			{
				__isset.shortModelName = true;
				this._shortModelName = value;
			}
		}

		public Price PurchasePrice
		{
			get
			{
				return _purchasePrice;
			}
			set
			{
				__isset.purchasePrice = true;
				this._purchasePrice = value;
			}
		}

		public bool PremiumOnly
		{
			get
			{
				return _premiumOnly;
			}
			set
			{
				__isset.premiumOnly = true;
				this._premiumOnly = value;
			}
		}

		public bool Active
		{
			get
			{
				return _active;
			}
			set
			{
				__isset.active = true;
				this._active = value;
			}
		}

		public CarShopStats CarShopStats
		{
			get
			{
				return _carShopStats;
			}
			set
			{
				__isset.carShopStats = true;
				this._carShopStats = value;
			}
		}

		public Upgrades Upgrades
		{
			get
			{
				return _upgrades;
			}
			set
			{
				__isset.upgrades = true;
				this._upgrades = value;
			}
		}

		public int CountryId
		{
			get
			{
				return _countryId;
			}
			set
			{
				__isset.countryId = true;
				this._countryId = value;
			}
		}

		public CarClassTier CarClassTier
		{
			get
			{
				return _carClassTier;
			}
			set
			{
				__isset.carClassTier = true;
				this._carClassTier = value;
			}
		}

		public int Engine
		{
			get
			{
				return _engine;
			}
			set
			{
				__isset.engine = true;
				this._engine = value;
			}
		}

		public CarCustomizations Customizations
		{
			get
			{
				return _customizations;
			}
			set
			{
				__isset.customizations = true;
				this._customizations = value;
			}
		}

		public TuningAtelier TuningAtelier
		{
			get
			{
				return _tuningAtelier;
			}
			set
			{
				__isset.tuningAtelier = true;
				this._tuningAtelier = value;
			}
		}

		public List<CarCustomBuild> CustomBuiltCars
		{
			get
			{
				return _customBuiltCars;
			}
			set
			{
				__isset.customBuiltCars = true;
				this._customBuiltCars = value;
			}
		}

		public string EngineName
		{
			get
			{
				return _engineName;
			}
			set
			{
				__isset.engineName = true;
				this._engineName = value;
			}
		}

		public int TransitiveTo
		{
			get
			{
				return _transitiveTo;
			}
			set
			{
				__isset.transitiveTo = true;
				this._transitiveTo = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool modelName;
			public bool brandName;
			public bool @class;
			public bool tier;
			public bool id;
			public bool details;
			public bool assetName;
			public bool brandId;
			public bool shortModelName;
			public bool purchasePrice;
			public bool premiumOnly;
			public bool active;
			public bool carShopStats;
			public bool upgrades;
			public bool countryId;
			public bool carClassTier;
			public bool engine;
			public bool customizations;
			public bool tuningAtelier;
			public bool customBuiltCars;
			public bool engineName;
			public bool transitiveTo;
		}

		/// <summary>
		/// All flags start false, so writing a new Car emits only the stop field.
		/// </summary>
		public Car() {
		}

		/// <summary>
		/// Only fields on the wire are assigned. Reading into a used Car keeps earlier values for
		/// fields the message lacks.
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
						if (field.Type == TType.String) {
							ModelName = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.String) {
							BrandName = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							// Enum fields are cast from I32 without a range check, so unknown
							// values pass through unchanged.
							Class = (CarClass)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							Tier = (Tier)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							Id = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.Struct) {
							// A fresh nested instance is read for each occurrence, so a repeated
							// field replaces the earlier one.
							Details = new CarDetails();
							Details.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.String) {
							AssetName = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.I32) {
							BrandId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.String) {
							ShortModelName = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.Struct) {
							PurchasePrice = new Price();
							PurchasePrice.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.Bool) {
							PremiumOnly = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.Bool) {
							Active = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.Struct) {
							CarShopStats = new CarShopStats();
							CarShopStats.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.Struct) {
							Upgrades = new Upgrades();
							Upgrades.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == TType.I32) {
							CountryId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 16:
						if (field.Type == TType.Struct) {
							CarClassTier = new CarClassTier();
							CarClassTier.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 17:
						if (field.Type == TType.I32) {
							Engine = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 18:
						if (field.Type == TType.Struct) {
							Customizations = new CarCustomizations();
							Customizations.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 19:
						if (field.Type == TType.I32) {
							// TuningAtelier comes as an I32 and is cast. Sent as any other type,
							// it is skipped and left unset.
							TuningAtelier = (TuningAtelier)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 20:
						if (field.Type == TType.List) {
							{
								// A new list replaces any earlier one; elements keep wire order.
								CustomBuiltCars = new List<CarCustomBuild>();
								TList _list1 = iprot.ReadListBegin();
								for( int _i1 = 0; _i1 < _list1.Count; ++_i1)
								{
									CarCustomBuild _elem1;
									_elem1 = new CarCustomBuild();
									_elem1.Read(iprot);
									CustomBuiltCars.Add(_elem1);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 21:
						if (field.Type == TType.String) {
							EngineName = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 22:
						if (field.Type == TType.I32) {
							TransitiveTo = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown ids are skipped, so messages with extra fields still read.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		/// <summary>
		/// Fields go out in ascending id order. Reference fields that are null are left out even
		/// when flagged.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("Car");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A flagged but null string is not written. It reads back unset and no longer equals
			// the original.
			if (ModelName != null && __isset.modelName) {
				field.Name = "modelName";
				field.Type = TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(ModelName);
				oprot.WriteFieldEnd();
			}
			if (BrandName != null && __isset.brandName) {
				field.Name = "brandName";
				field.Type = TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(BrandName);
				oprot.WriteFieldEnd();
			}
			// The wire name is "class", not "@class".
			if (__isset.@class) {
				field.Name = "class";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Class);
				oprot.WriteFieldEnd();
			}
			if (__isset.tier) {
				field.Name = "tier";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Tier);
				oprot.WriteFieldEnd();
			}
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Id);
				oprot.WriteFieldEnd();
			}
			if (Details != null && __isset.details) {
				field.Name = "details";
				field.Type = TType.Struct;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				Details.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (AssetName != null && __isset.assetName) {
				field.Name = "assetName";
				field.Type = TType.String;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(AssetName);
				oprot.WriteFieldEnd();
			}
			if (__isset.brandId) {
				field.Name = "brandId";
				field.Type = TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BrandId);
				oprot.WriteFieldEnd();
			}
			if (ShortModelName != null && __isset.shortModelName) {
				field.Name = "shortModelName";
				field.Type = TType.String;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(ShortModelName);
				oprot.WriteFieldEnd();
			}
			if (PurchasePrice != null && __isset.purchasePrice) {
				field.Name = "purchasePrice";
				field.Type = TType.Struct;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				PurchasePrice.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// Bools are written whenever flagged, so false is sent as false, not left out.
			if (__isset.premiumOnly) {
				field.Name = "premiumOnly";
				field.Type = TType.Bool;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(PremiumOnly);
				oprot.WriteFieldEnd();
			}
			if (__isset.active) {
				field.Name = "active";
				field.Type = TType.Bool;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Active);
				oprot.WriteFieldEnd();
			}
			if (CarShopStats != null && __isset.carShopStats) {
				field.Name = "carShopStats";
				field.Type = TType.Struct;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				CarShopStats.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Upgrades != null && __isset.upgrades) {
				field.Name = "upgrades";
				field.Type = TType.Struct;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				Upgrades.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.countryId) {
				field.Name = "countryId";
				field.Type = TType.I32;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CountryId);
				oprot.WriteFieldEnd();
			}
			if (CarClassTier != null && __isset.carClassTier) {
				field.Name = "carClassTier";
				field.Type = TType.Struct;
				field.ID = 16;
				oprot.WriteFieldBegin(field);
				CarClassTier.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.engine) {
				field.Name = "engine";
				field.Type = TType.I32;
				field.ID = 17;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Engine);
				oprot.WriteFieldEnd();
			}
			if (Customizations != null && __isset.customizations) {
				field.Name = "customizations";
				field.Type = TType.Struct;
				field.ID = 18;
				oprot.WriteFieldBegin(field);
				Customizations.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.tuningAtelier) {
				field.Name = "tuningAtelier";
				field.Type = TType.I32;
				field.ID = 19;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)TuningAtelier);
				oprot.WriteFieldEnd();
			}
			if (CustomBuiltCars != null && __isset.customBuiltCars) {
				field.Name = "customBuiltCars";
				field.Type = TType.List;
				field.ID = 20;
				oprot.WriteFieldBegin(field);
				{
					// The count comes from the list and each element writes itself, so a null
					// element throws here.
					oprot.WriteListBegin(new TList(TType.Struct, CustomBuiltCars.Count));
					foreach (CarCustomBuild _iter2 in CustomBuiltCars)
					{
						_iter2.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (EngineName != null && __isset.engineName) {
				field.Name = "engineName";
				field.Type = TType.String;
				field.ID = 21;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(EngineName);
				oprot.WriteFieldEnd();
			}
			if (__isset.transitiveTo) {
				field.Name = "transitiveTo";
				field.Type = TType.I32;
				field.ID = 22;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TransitiveTo);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Car;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Every field must agree on its flag before values compare. Id 0 set does not equal Id
			// unset. CustomBuiltCars compares element by element through TCollections.
			return ((__isset.modelName == other.__isset.modelName) && ((!__isset.modelName) || (System.Object.Equals(ModelName, other.ModelName))))
				&& ((__isset.brandName == other.__isset.brandName) && ((!__isset.brandName) || (System.Object.Equals(BrandName, other.BrandName))))
				&& ((__isset.@class == other.__isset.@class) && ((!__isset.@class) || (System.Object.Equals(Class, other.Class))))
				&& ((__isset.tier == other.__isset.tier) && ((!__isset.tier) || (System.Object.Equals(Tier, other.Tier))))
				&& ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.details == other.__isset.details) && ((!__isset.details) || (System.Object.Equals(Details, other.Details))))
				&& ((__isset.assetName == other.__isset.assetName) && ((!__isset.assetName) || (System.Object.Equals(AssetName, other.AssetName))))
				&& ((__isset.brandId == other.__isset.brandId) && ((!__isset.brandId) || (System.Object.Equals(BrandId, other.BrandId))))
				&& ((__isset.shortModelName == other.__isset.shortModelName) && ((!__isset.shortModelName) || (System.Object.Equals(ShortModelName, other.ShortModelName))))
				&& ((__isset.purchasePrice == other.__isset.purchasePrice) && ((!__isset.purchasePrice) || (System.Object.Equals(PurchasePrice, other.PurchasePrice))))
				&& ((__isset.premiumOnly == other.__isset.premiumOnly) && ((!__isset.premiumOnly) || (System.Object.Equals(PremiumOnly, other.PremiumOnly))))
				&& ((__isset.active == other.__isset.active) && ((!__isset.active) || (System.Object.Equals(Active, other.Active))))
				&& ((__isset.carShopStats == other.__isset.carShopStats) && ((!__isset.carShopStats) || (System.Object.Equals(CarShopStats, other.CarShopStats))))
				&& ((__isset.upgrades == other.__isset.upgrades) && ((!__isset.upgrades) || (System.Object.Equals(Upgrades, other.Upgrades))))
				&& ((__isset.countryId == other.__isset.countryId) && ((!__isset.countryId) || (System.Object.Equals(CountryId, other.CountryId))))
				&& ((__isset.carClassTier == other.__isset.carClassTier) && ((!__isset.carClassTier) || (System.Object.Equals(CarClassTier, other.CarClassTier))))
				&& ((__isset.engine == other.__isset.engine) && ((!__isset.engine) || (System.Object.Equals(Engine, other.Engine))))
				&& ((__isset.customizations == other.__isset.customizations) && ((!__isset.customizations) || (System.Object.Equals(Customizations, other.Customizations))))
				&& ((__isset.tuningAtelier == other.__isset.tuningAtelier) && ((!__isset.tuningAtelier) || (System.Object.Equals(TuningAtelier, other.TuningAtelier))))
				&& ((__isset.customBuiltCars == other.__isset.customBuiltCars) && ((!__isset.customBuiltCars) || (TCollections.Equals(CustomBuiltCars, other.CustomBuiltCars))))
				&& ((__isset.engineName == other.__isset.engineName) && ((!__isset.engineName) || (System.Object.Equals(EngineName, other.EngineName))))
				&& ((__isset.transitiveTo == other.__isset.transitiveTo) && ((!__isset.transitiveTo) || (System.Object.Equals(TransitiveTo, other.TransitiveTo))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// A flagged but null reference hashes as zero, the same as unset, though Equals
				// tells them apart.
				hashcode = (hashcode * 397) ^ ((!__isset.modelName) ? 0 : (ModelName == null ? 0 : ModelName.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.brandName) ? 0 : (BrandName == null ? 0 : BrandName.GetHashCode()));
				// Enums and ints hash by value, so the hash depends on field order and contents
				// only.
				hashcode = (hashcode * 397) ^ ((!__isset.@class) ? 0 : Class.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tier) ? 0 : Tier.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.details) ? 0 : (Details == null ? 0 : Details.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.assetName) ? 0 : (AssetName == null ? 0 : AssetName.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.brandId) ? 0 : BrandId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.shortModelName) ? 0 : (ShortModelName == null ? 0 : ShortModelName.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.purchasePrice) ? 0 : (PurchasePrice == null ? 0 : PurchasePrice.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.premiumOnly) ? 0 : PremiumOnly.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.active) ? 0 : Active.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.carShopStats) ? 0 : (CarShopStats == null ? 0 : CarShopStats.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.upgrades) ? 0 : (Upgrades == null ? 0 : Upgrades.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.countryId) ? 0 : CountryId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.carClassTier) ? 0 : (CarClassTier == null ? 0 : CarClassTier.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.engine) ? 0 : Engine.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.customizations) ? 0 : (Customizations == null ? 0 : Customizations.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.tuningAtelier) ? 0 : TuningAtelier.GetHashCode());
				// The list hash comes from its elements through TCollections, not from the list
				// reference.
				hashcode = (hashcode * 397) ^ ((!__isset.customBuiltCars) ? 0 : TCollections.GetHashCode(CustomBuiltCars));
				hashcode = (hashcode * 397) ^ ((!__isset.engineName) ? 0 : (EngineName == null ? 0 : EngineName.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.transitiveTo) ? 0 : TransitiveTo.GetHashCode());
			}
			return hashcode;
		}

		/// <summary>
		/// Lists only flagged fields, leaving out flagged ones whose value is null, in wire id
		/// order.
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("Car(");
			bool __first = true;
			if (ModelName != null && __isset.modelName) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ModelName: ");
				__sb.Append(ModelName);
			}
			if (BrandName != null && __isset.brandName) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BrandName: ");
				__sb.Append(BrandName);
			}
			if (__isset.@class) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Class: ");
				__sb.Append(Class);
			}
			if (__isset.tier) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Tier: ");
				__sb.Append(Tier);
			}
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (Details != null && __isset.details) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Details: ");
				__sb.Append(Details);
			}
			if (AssetName != null && __isset.assetName) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("AssetName: ");
				__sb.Append(AssetName);
			}
			if (__isset.brandId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BrandId: ");
				__sb.Append(BrandId);
			}
			if (ShortModelName != null && __isset.shortModelName) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ShortModelName: ");
				__sb.Append(ShortModelName);
			}
			if (PurchasePrice != null && __isset.purchasePrice) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PurchasePrice: ");
				__sb.Append(PurchasePrice);
			}
			if (__isset.premiumOnly) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PremiumOnly: ");
				__sb.Append(PremiumOnly);
			}
			if (__isset.active) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Active: ");
				__sb.Append(Active);
			}
			if (CarShopStats != null && __isset.carShopStats) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarShopStats: ");
				__sb.Append(CarShopStats);
			}
			if (Upgrades != null && __isset.upgrades) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Upgrades: ");
				__sb.Append(Upgrades);
			}
			if (__isset.countryId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CountryId: ");
				__sb.Append(CountryId);
			}
			if (CarClassTier != null && __isset.carClassTier) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarClassTier: ");
				__sb.Append(CarClassTier);
			}
			if (__isset.engine) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Engine: ");
				__sb.Append(Engine);
			}
			if (Customizations != null && __isset.customizations) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Customizations: ");
				__sb.Append(Customizations);
			}
			if (__isset.tuningAtelier) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TuningAtelier: ");
				__sb.Append(TuningAtelier);
			}
			if (CustomBuiltCars != null && __isset.customBuiltCars) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CustomBuiltCars: ");
				__sb.Append(CustomBuiltCars);
			}
			if (EngineName != null && __isset.engineName) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("EngineName: ");
				__sb.Append(EngineName);
			}
			if (__isset.transitiveTo) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TransitiveTo: ");
				__sb.Append(TransitiveTo);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
