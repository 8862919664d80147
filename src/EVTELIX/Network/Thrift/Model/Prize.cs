using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Prize : TBase
	{
		/// <summary>
		/// Fields 1 to 22 are all optional, each paired with a flag in __isset. Only flagged fields
		/// take part in Write, Equals, GetHashCode and ToString.
		/// </summary>
		private int _amount;
		private List<PrizePrizeBox> _prizeBoxes;
		private int _premiumFunds;
		private bool _randomCar;
		private List<PrizeCar> _prizeCars;
		private List<UpgradeBlueprintImprover> _blueprintImprovers;
		private List<UpgradeBlueprint> _blueprints;
		private List<PrizeCarBooster> _carBoosters;
		private List<PrizeConsumable> _consumables;
		private List<PrizeCoupon> _coupons;
		private List<WildCard> _wildCards;
		private int _funds;
		private int _seasonPoints;
		private int _vipPoints;
		private Tier _tier;
		private CarClass _class;
		private int _id;
		private string _modelName;
		private int _brandId;
		private Price _purchasePrice;
		private List<PrizeCardType> _cards;
		private string _realPrize;

		public int Amount
		{
			get
			{
				return _amount;
			}
			set
			{
				// Every setter raises its flag, even when the assigned value equals the default.
				// Assigning null to a list or string still marks it set.
				__isset.amount = true;
				this._amount = value;
			}
		}

		public List<PrizePrizeBox> PrizeBoxes
		{
			get
			{
				return _prizeBoxes;
			}
			set
			{
				__isset.prizeBoxes = true;
				this._prizeBoxes = value;
			}
		}

		public int PremiumFunds
		{
			get
			{
				return _premiumFunds;
			}
			set
			{
				__isset.premiumFunds = true;
				this._premiumFunds = value;
			}
		}

		public bool RandomCar
		{
			get
			{
				return _randomCar;
			}
			set
			{
				__isset.randomCar = true;
				this._randomCar = value;
			}
		}

		public List<PrizeCar> PrizeCars
		{
			get
			{
				return _prizeCars;
			}
			set
			{
				__isset.prizeCars = true;
				this._prizeCars = value;
			}
		}

		public List<UpgradeBlueprintImprover> BlueprintImprovers
		{
			get
			{
				return _blueprintImprovers;
			}
			set
			{
				__isset.blueprintImprovers = true;
				this._blueprintImprovers = value;
			}
		}

		public List<UpgradeBlueprint> Blueprints
		{
			get
			{
				return _blueprints;
			}
			set
			{
				__isset.blueprints = true;
				this._blueprints = value;
			}
		}

		public List<PrizeCarBooster> CarBoosters
		{
			get
			{
				return _carBoosters;
			}
			set
			{
				__isset.carBoosters = true;
				this._carBoosters = value;
			}
		}

		public List<PrizeConsumable> Consumables
		{
			get
			{
				return _consumables;
			}
			set
			{
				__isset.consumables = true;
				this._consumables = value;
			}
		}

		public List<PrizeCoupon> Coupons
		{
			get
			{
				return _coupons;
			}
			set
			{
				__isset.coupons = true;
				this._coupons = value;
			}
		}

		public List<WildCard> WildCards
		{
			get
			{
				return _wildCards;
			}
			set
			{
				__isset.wildCards = true;
				this._wildCards = value;
			}
		}

		public int Funds
		{
			get
			{
				return _funds;
			}
			set
			{
				__isset.funds = true;
				this._funds = value;
			}
		}

		public int SeasonPoints
		{
			get
			{
				return _seasonPoints;
			}
			set
			{
				__isset.seasonPoints = true;
				this._seasonPoints = value;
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

		public CarClass Class
		{
			get
			{
				return _class;
			}
			set
			{
				// The @ prefix only escapes the C# keyword. The field's name on the wire is still
				// "class".
				__isset.@class = true;
				this._class = value;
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

		public List<PrizeCardType> Cards
		{
			get
			{
				return _cards;
			}
			set
			{
				__isset.cards = true;
				this._cards = value;
			}
		}

		public string RealPrize
		{
			get
			{
				return _realPrize;
			}
			set
			{
				__isset.realPrize = true;
				this._realPrize = value;
			}
		}

		/// <summary>
		/// Because Isset is a struct held in a public field, a flag can be cleared in place. The
		/// stored value then stays but is ignored everywhere below.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool amount;
			public bool prizeBoxes;
			public bool premiumFunds;
			public bool randomCar;
			public bool prizeCars;
			public bool blueprintImprovers;
			public bool blueprints;
			public bool carBoosters;
			public bool consumables;
			public bool coupons;
			public bool wildCards;
			public bool funds;
			public bool seasonPoints;
			public bool vipPoints;
			public bool tier;
			public bool @class;
			public bool id;
			public bool modelName;
			public bool brandId;
			public bool purchasePrice;
			public bool cards;
			public bool realPrize;
		}

		/// <summary>
		/// A new instance has every flag false and every reference null, so writing it produces
		/// only the stop marker.
		/// </summary>
		public Prize() {
		}

		/// <summary>
		/// Reads until the Stop marker. It never clears earlier state, so fields missing from the
		/// input keep their previous value and flag. If a field ID appears twice, the later
		/// occurrence wins.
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
							Amount = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// A list field sent with any other wire type is skipped whole, leaving the
						// property untouched.
						if (field.Type == TType.List) {
							{
								// A new list replaces any earlier one rather than being appended
								// to. Its length comes from the list header, and each element
								// reads itself from the same protocol.
								PrizeBoxes = new List<PrizePrizeBox>();
								TList _list57 = iprot.ReadListBegin();
								for( int _i57 = 0; _i57 < _list57.Count; ++_i57)
								{
									PrizePrizeBox _elem57;
									_elem57 = new PrizePrizeBox();
									_elem57.Read(iprot);
									PrizeBoxes.Add(_elem57);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							PremiumFunds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						// Field 4 is the only bool; an i32 sent under this ID is skipped, not
						// converted.
						if (field.Type == TType.Bool) {
							RandomCar = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.List) {
							{
								PrizeCars = new List<PrizeCar>();
								TList _list58 = iprot.ReadListBegin();
								for( int _i58 = 0; _i58 < _list58.Count; ++_i58)
								{
									PrizeCar _elem58;
									_elem58 = new PrizeCar();
									_elem58.Read(iprot);
									PrizeCars.Add(_elem58);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.List) {
							{
								BlueprintImprovers = new List<UpgradeBlueprintImprover>();
								TList _list59 = iprot.ReadListBegin();
								for( int _i59 = 0; _i59 < _list59.Count; ++_i59)
								{
									UpgradeBlueprintImprover _elem59;
									_elem59 = new UpgradeBlueprintImprover();
									_elem59.Read(iprot);
									BlueprintImprovers.Add(_elem59);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.List) {
							{
								Blueprints = new List<UpgradeBlueprint>();
								TList _list60 = iprot.ReadListBegin();
								for( int _i60 = 0; _i60 < _list60.Count; ++_i60)
								{
									UpgradeBlueprint _elem60;
									_elem60 = new UpgradeBlueprint();
									_elem60.Read(iprot);
									Blueprints.Add(_elem60);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.List) {
							{
								CarBoosters = new List<PrizeCarBooster>();
								TList _list61 = iprot.ReadListBegin();
								for( int _i61 = 0; _i61 < _list61.Count; ++_i61)
								{
									PrizeCarBooster _elem61;
									_elem61 = new PrizeCarBooster();
									_elem61.Read(iprot);
									CarBoosters.Add(_elem61);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.List) {
							{
								Consumables = new List<PrizeConsumable>();
								TList _list62 = iprot.ReadListBegin();
								for( int _i62 = 0; _i62 < _list62.Count; ++_i62)
								{
									PrizeConsumable _elem62;
									_elem62 = new PrizeConsumable();
									_elem62.Read(iprot);
									Consumables.Add(_elem62);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.List) {
							{
								Coupons = new List<PrizeCoupon>();
								TList _list63 = iprot.ReadListBegin();
								for( int _i63 = 0; _i63 < _list63.Count; ++_i63)
								{
									PrizeCoupon _elem63;
									_elem63 = new PrizeCoupon();
									_elem63.Read(iprot);
									Coupons.Add(_elem63);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.List) {
							{
								WildCards = new List<WildCard>();
								TList _list64 = iprot.ReadListBegin();
								for( int _i64 = 0; _i64 < _list64.Count; ++_i64)
								{
									WildCard _elem64;
									_elem64 = new WildCard();
									_elem64.Read(iprot);
									WildCards.Add(_elem64);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.I32) {
							Funds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.I32) {
							SeasonPoints = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.I32) {
							VipPoints = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == TType.I32) {
							// The enum cast does no range check, so an integer with no named Tier
							// member is stored unchanged.
							Tier = (Tier)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 16:
						if (field.Type == TType.I32) {
							Class = (CarClass)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 17:
						if (field.Type == TType.I32) {
							Id = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 18:
						if (field.Type == TType.String) {
							ModelName = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 19:
						if (field.Type == TType.I32) {
							BrandId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 20:
						// A new Price is built on each read of field 20, so nested values from an
						// earlier read are discarded, not merged.
						if (field.Type == TType.Struct) {
							PurchasePrice = new Price();
							PurchasePrice.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 21:
						if (field.Type == TType.List) {
							{
								Cards = new List<PrizeCardType>();
								TList _list65 = iprot.ReadListBegin();
								for( int _i65 = 0; _i65 < _list65.Count; ++_i65)
								{
									PrizeCardType _elem65;
									// Card types arrive as raw i32 values and are cast without a
									// range check.
									_elem65 = (PrizeCardType)iprot.ReadI32();
									Cards.Add(_elem65);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 22:
						if (field.Type == TType.String) {
							RealPrize = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Skipping unknown IDs lets input that carries extra fields still be read.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// ReadFieldEnd follows every field, including skipped ones, to keep the protocol's
				// nesting balanced.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("Prize");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.amount) {
				field.Name = "amount";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Amount);
				oprot.WriteFieldEnd();
			}
			// A flagged but null list is omitted instead of throwing, so a set flag does not by
			// itself guarantee the field is sent.
			if (PrizeBoxes != null && __isset.prizeBoxes) {
				field.Name = "prizeBoxes";
				field.Type = TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					// The element count is written before the elements, so the list must not
					// change during Write.
					oprot.WriteListBegin(new TList(TType.Struct, PrizeBoxes.Count));
					foreach (PrizePrizeBox _iter66 in PrizeBoxes)
					{
						_iter66.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.premiumFunds) {
				field.Name = "premiumFunds";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PremiumFunds);
				oprot.WriteFieldEnd();
			}
			if (__isset.randomCar) {
				field.Name = "randomCar";
				field.Type = TType.Bool;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(RandomCar);
				oprot.WriteFieldEnd();
			}
			if (PrizeCars != null && __isset.prizeCars) {
				field.Name = "prizeCars";
				field.Type = TType.List;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, PrizeCars.Count));
					foreach (PrizeCar _iter67 in PrizeCars)
					{
						_iter67.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (BlueprintImprovers != null && __isset.blueprintImprovers) {
				field.Name = "blueprintImprovers";
				field.Type = TType.List;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, BlueprintImprovers.Count));
					foreach (UpgradeBlueprintImprover _iter68 in BlueprintImprovers)
					{
						_iter68.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Blueprints != null && __isset.blueprints) {
				field.Name = "blueprints";
				field.Type = TType.List;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Blueprints.Count));
					foreach (UpgradeBlueprint _iter69 in Blueprints)
					{
						_iter69.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (CarBoosters != null && __isset.carBoosters) {
				field.Name = "carBoosters";
				field.Type = TType.List;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, CarBoosters.Count));
					foreach (PrizeCarBooster _iter70 in CarBoosters)
					{
						_iter70.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Consumables != null && __isset.consumables) {
				field.Name = "consumables";
				field.Type = TType.List;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Consumables.Count));
					foreach (PrizeConsumable _iter71 in Consumables)
					{
						_iter71.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Coupons != null && __isset.coupons) {
				field.Name = "coupons";
				field.Type = TType.List;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Coupons.Count));
					foreach (PrizeCoupon _iter72 in Coupons)
					{
						_iter72.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (WildCards != null && __isset.wildCards) {
				field.Name = "wildCards";
				field.Type = TType.List;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, WildCards.Count));
					foreach (WildCard _iter73 in WildCards)
					{
						_iter73.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.funds) {
				field.Name = "funds";
				field.Type = TType.I32;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Funds);
				oprot.WriteFieldEnd();
			}
			if (__isset.seasonPoints) {
				field.Name = "seasonPoints";
				field.Type = TType.I32;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SeasonPoints);
				oprot.WriteFieldEnd();
			}
			if (__isset.vipPoints) {
				field.Name = "vipPoints";
				field.Type = TType.I32;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(VipPoints);
				oprot.WriteFieldEnd();
			}
			if (__isset.tier) {
				field.Name = "tier";
				field.Type = TType.I32;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				// Enums go out as their integer value, matching the cast back in Read.
				oprot.WriteI32((int)Tier);
				oprot.WriteFieldEnd();
			}
			if (__isset.@class) {
				field.Name = "class";
				field.Type = TType.I32;
				field.ID = 16;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Class);
				oprot.WriteFieldEnd();
			}
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I32;
				field.ID = 17;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Id);
				oprot.WriteFieldEnd();
			}
			if (ModelName != null && __isset.modelName) {
				field.Name = "modelName";
				field.Type = TType.String;
				field.ID = 18;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(ModelName);
				oprot.WriteFieldEnd();
			}
			if (__isset.brandId) {
				field.Name = "brandId";
				field.Type = TType.I32;
				field.ID = 19;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BrandId);
				oprot.WriteFieldEnd();
			}
			// The nested Price writes its own struct begin, fields and stop marker between this
			// field's begin and end.
			if (PurchasePrice != null && __isset.purchasePrice) {
				field.Name = "purchasePrice";
				field.Type = TType.Struct;
				field.ID = 20;
				oprot.WriteFieldBegin(field);
				PurchasePrice.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Cards != null && __isset.cards) {
				field.Name = "cards";
				field.Type = TType.List;
				field.ID = 21;
				oprot.WriteFieldBegin(field);
				{
					// Card types are written as plain i32 elements, not structs, which matches the
					// element reading in Read.
					oprot.WriteListBegin(new TList(TType.I32, Cards.Count));
					foreach (PrizeCardType _iter74 in Cards)
					{
						oprot.WriteI32((int)_iter74);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (RealPrize != null && __isset.realPrize) {
				field.Name = "realPrize";
				field.Type = TType.String;
				field.ID = 22;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(RealPrize);
				oprot.WriteFieldEnd();
			}
			// Read stops only at this marker, so it must come after every field.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Flags must match field by field. A value left unset is never compared, while a field set
		/// to 0 or false differs from an unset one. PurchasePrice is compared through Price.Equals,
		/// so its own flags count too.
		/// </summary>
		public override bool Equals(object that) {
			var other = that as Prize;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.amount == other.__isset.amount) && ((!__isset.amount) || (System.Object.Equals(Amount, other.Amount))))
				&& ((__isset.prizeBoxes == other.__isset.prizeBoxes) && ((!__isset.prizeBoxes) || (TCollections.Equals(PrizeBoxes, other.PrizeBoxes))))
				&& ((__isset.premiumFunds == other.__isset.premiumFunds) && ((!__isset.premiumFunds) || (System.Object.Equals(PremiumFunds, other.PremiumFunds))))
				&& ((__isset.randomCar == other.__isset.randomCar) && ((!__isset.randomCar) || (System.Object.Equals(RandomCar, other.RandomCar))))
				&& ((__isset.prizeCars == other.__isset.prizeCars) && ((!__isset.prizeCars) || (TCollections.Equals(PrizeCars, other.PrizeCars))))
				&& ((__isset.blueprintImprovers == other.__isset.blueprintImprovers) && ((!__isset.blueprintImprovers) || (TCollections.Equals(BlueprintImprovers, other.BlueprintImprovers))))
				&& ((__isset.blueprints == other.__isset.blueprints) && ((!__isset.blueprints) || (TCollections.Equals(Blueprints, other.Blueprints))))
				&& ((__isset.carBoosters == other.__isset.carBoosters) && ((!__isset.carBoosters) || (TCollections.Equals(CarBoosters, other.CarBoosters))))
				&& ((__isset.consumables == other.__isset.consumables) && ((!__isset.consumables) || (TCollections.Equals(Consumables, other.Consumables))))
				&& ((__isset.coupons == other.__isset.coupons) && ((!__isset.coupons) || (TCollections.Equals(Coupons, other.Coupons))))
				&& ((__isset.wildCards == other.__isset.wildCards) && ((!__isset.wildCards) || (TCollections.Equals(WildCards, other.WildCards))))
				&& ((__isset.funds == other.__isset.funds) && ((!__isset.funds) || (System.Object.Equals(Funds, other.Funds))))
				&& ((__isset.seasonPoints == other.__isset.seasonPoints) && ((!__isset.seasonPoints) || (System.Object.Equals(SeasonPoints, other.SeasonPoints))))
				&& ((__isset.vipPoints == other.__isset.vipPoints) && ((!__isset.vipPoints) || (System.Object.Equals(VipPoints, other.VipPoints))))
				&& ((__isset.tier == other.__isset.tier) && ((!__isset.tier) || (System.Object.Equals(Tier, other.Tier))))
				&& ((__isset.@class == other.__isset.@class) && ((!__isset.@class) || (System.Object.Equals(Class, other.Class))))
				&& ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.modelName == other.__isset.modelName) && ((!__isset.modelName) || (System.Object.Equals(ModelName, other.ModelName))))
				&& ((__isset.brandId == other.__isset.brandId) && ((!__isset.brandId) || (System.Object.Equals(BrandId, other.BrandId))))
				&& ((__isset.purchasePrice == other.__isset.purchasePrice) && ((!__isset.purchasePrice) || (System.Object.Equals(PurchasePrice, other.PurchasePrice))))
				&& ((__isset.cards == other.__isset.cards) && ((!__isset.cards) || (TCollections.Equals(Cards, other.Cards))))
				&& ((__isset.realPrize == other.__isset.realPrize) && ((!__isset.realPrize) || (System.Object.Equals(RealPrize, other.RealPrize))));
		}

		/// <summary>
		/// Each step multiplies by 397 and mixes in one field, with overflow wrapping under
		/// unchecked. Field order therefore changes the result. With only BrandId = 2 set, the
		/// result is 2·397³ = 125141546.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.amount) ? 0 : Amount.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.prizeBoxes) ? 0 : TCollections.GetHashCode(PrizeBoxes));
				hashcode = (hashcode * 397) ^ ((!__isset.premiumFunds) ? 0 : PremiumFunds.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.randomCar) ? 0 : RandomCar.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.prizeCars) ? 0 : TCollections.GetHashCode(PrizeCars));
				hashcode = (hashcode * 397) ^ ((!__isset.blueprintImprovers) ? 0 : TCollections.GetHashCode(BlueprintImprovers));
				hashcode = (hashcode * 397) ^ ((!__isset.blueprints) ? 0 : TCollections.GetHashCode(Blueprints));
				hashcode = (hashcode * 397) ^ ((!__isset.carBoosters) ? 0 : TCollections.GetHashCode(CarBoosters));
				hashcode = (hashcode * 397) ^ ((!__isset.consumables) ? 0 : TCollections.GetHashCode(Consumables));
				hashcode = (hashcode * 397) ^ ((!__isset.coupons) ? 0 : TCollections.GetHashCode(Coupons));
				hashcode = (hashcode * 397) ^ ((!__isset.wildCards) ? 0 : TCollections.GetHashCode(WildCards));
				hashcode = (hashcode * 397) ^ ((!__isset.funds) ? 0 : Funds.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.seasonPoints) ? 0 : SeasonPoints.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.vipPoints) ? 0 : VipPoints.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tier) ? 0 : Tier.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.@class) ? 0 : Class.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
				// A flagged but null string hashes as 0, the same as an unset one. This keeps the
				// hash stable without a null dereference.
				hashcode = (hashcode * 397) ^ ((!__isset.modelName) ? 0 : (ModelName == null ? 0 : ModelName.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.brandId) ? 0 : BrandId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.purchasePrice) ? 0 : (PurchasePrice == null ? 0 : PurchasePrice.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.cards) ? 0 : TCollections.GetHashCode(Cards));
				hashcode = (hashcode * 397) ^ ((!__isset.realPrize) ? 0 : (RealPrize == null ? 0 : RealPrize.GetHashCode()));
			}
			return hashcode;
		}

		/// <summary>
		/// Lists, strings and PurchasePrice are printed only when flagged and non-null. Scalars are
		/// printed whenever flagged.
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("Prize(");
			bool __first = true;
			if (__isset.amount) {
				// __first suppresses the separator before the first printed field, so the output
				// never starts with ", ".
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Amount: ");
				__sb.Append(Amount);
			}
			if (PrizeBoxes != null && __isset.prizeBoxes) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PrizeBoxes: ");
				__sb.Append(PrizeBoxes);
			}
			if (__isset.premiumFunds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PremiumFunds: ");
				__sb.Append(PremiumFunds);
			}
			if (__isset.randomCar) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RandomCar: ");
				__sb.Append(RandomCar);
			}
			if (PrizeCars != null && __isset.prizeCars) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PrizeCars: ");
				__sb.Append(PrizeCars);
			}
			if (BlueprintImprovers != null && __isset.blueprintImprovers) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BlueprintImprovers: ");
				__sb.Append(BlueprintImprovers);
			}
			if (Blueprints != null && __isset.blueprints) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Blueprints: ");
				__sb.Append(Blueprints);
			}
			if (CarBoosters != null && __isset.carBoosters) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarBoosters: ");
				__sb.Append(CarBoosters);
			}
			if (Consumables != null && __isset.consumables) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Consumables: ");
				__sb.Append(Consumables);
			}
			if (Coupons != null && __isset.coupons) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Coupons: ");
				__sb.Append(Coupons);
			}
			if (WildCards != null && __isset.wildCards) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("WildCards: ");
				__sb.Append(WildCards);
			}
			if (__isset.funds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Funds: ");
				__sb.Append(Funds);
			}
			if (__isset.seasonPoints) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SeasonPoints: ");
				__sb.Append(SeasonPoints);
			}
			if (__isset.vipPoints) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("VipPoints: ");
				__sb.Append(VipPoints);
			}
			if (__isset.tier) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Tier: ");
				__sb.Append(Tier);
			}
			if (__isset.@class) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Class: ");
				__sb.Append(Class);
			}
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (ModelName != null && __isset.modelName) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ModelName: ");
				__sb.Append(ModelName);
			}
			if (__isset.brandId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BrandId: ");
				__sb.Append(BrandId);
			}
			if (PurchasePrice != null && __isset.purchasePrice) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PurchasePrice: ");
				__sb.Append(PurchasePrice);
			}
			if (Cards != null && __isset.cards) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Cards: ");
				__sb.Append(Cards);
			}
			if (RealPrize != null && __isset.realPrize) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RealPrize: ");
				__sb.Append(RealPrize);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
