using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class ProfileChangeRequest : TBase
	{
		/// <summary>
		/// Each field has a matching flag in __isset, and only flagged fields are written,
		/// compared, hashed or printed. A field that was never assigned is therefore different from
		/// one assigned its default: CarId left unset is omitted from the wire, while CarId = 0 is
		/// sent as field 5.
		/// </summary>
		private int _profileVersion;
		private long _profileId;
		private bool _hidden;
		private Price _price;
		private int _carId;
		private string _name;
		private long _playerCarId;
		private CarOffer _carOffer;
		private Customization _customization;
		private Dictionary<GearboxTuningPreset, GearboxTuning> _tuningPresets;
		private GearboxTuning _activeTuning;
		private UpgradeCategory _upgradeCategory;
		private UpgradeUnit _upgradeUnit;
		private int _upgradeId;
		private int _inventoryItemId;
		private short _schema;
		private int _cardId;
		private List<int> _inventoryItemIds;
		private int _quantity;
		private Price _slotPrice;
		private int _prizeBoxId;
		private SocialNetwork _socialNetwork;

		public int ProfileVersion
		{
			get
			{
				return _profileVersion;
			}
			set
			{
				// Every setter raises the flag, even when the value equals the current or default
				// value. No member here ever clears a flag.
				__isset.profileVersion = true;
				this._profileVersion = value;
			}
		}

		public long ProfileId
		{
			get
			{
				return _profileId;
			}
			set
			{
				__isset.profileId = true;
				this._profileId = value;
			}
		}

		public bool Hidden
		{
			get
			{
				return _hidden;
			}
			set
			{
				__isset.hidden = true;
				this._hidden = value;
			}
		}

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

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				__isset.name = true;
				this._name = value;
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
				this._playerCarId = value;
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

		public Customization Customization
		{
			get
			{
				return _customization;
			}
			set
			{
				__isset.customization = true;
				this._customization = value;
			}
		}

		public Dictionary<GearboxTuningPreset, GearboxTuning> TuningPresets
		{
			get
			{
				return _tuningPresets;
			}
			set
			{
				__isset.tuningPresets = true;
				// The dictionary is stored by reference, not copied, so later changes to the
				// caller's map show up in Write, Equals and GetHashCode.
				this._tuningPresets = value;
			}
		}

		public GearboxTuning ActiveTuning
		{
			get
			{
				return _activeTuning;
			}
			set
			{
				__isset.activeTuning = true;
				this._activeTuning = value;
			}
		}

		public UpgradeCategory UpgradeCategory
		{
			get
			{
				return _upgradeCategory;
			}
			set
			{
				__isset.upgradeCategory = true;
				this._upgradeCategory = value;
			}
		}

		public UpgradeUnit UpgradeUnit
		{
			get
			{
				return _upgradeUnit;
			}
			set
			{
				__isset.upgradeUnit = true;
				this._upgradeUnit = value;
			}
		}

		public int UpgradeId
		{
			get
			{
				return _upgradeId;
			}
			set
			{
				__isset.upgradeId = true;
				this._upgradeId = value;
			}
		}

		public int InventoryItemId
		{
			get
			{
				return _inventoryItemId;
			}
			set
			{
				__isset.inventoryItemId = true;
				this._inventoryItemId = value;
			}
		}

		public short Schema
		{
			get
			{
				return _schema;
			}
			set
			{
				__isset.schema = true;
				this._schema = value;
			}
		}

		public int CardId
		{
			get
			{
				return _cardId;
			}
			set
			{
				__isset.cardId = true;
				this._cardId = value;
			}
		}

		public List<int> InventoryItemIds
		{
			get
			{
				return _inventoryItemIds;
			}
			set
			{
				__isset.inventoryItemIds = true;
				this._inventoryItemIds = value;
			}
		}

		public int Quantity
		{
			get
			{
				return _quantity;
			}
			set
			{
				__isset.quantity = true;
				this._quantity = value;
			}
		}

		public Price SlotPrice
		{
			get
			{
				return _slotPrice;
			}
			set
			{
				__isset.slotPrice = true;
				this._slotPrice = value;
			}
		}

		public int PrizeBoxId
		{
			get
			{
				return _prizeBoxId;
			}
			set
			{
				__isset.prizeBoxId = true;
				this._prizeBoxId = value;
			}
		}

		public SocialNetwork SocialNetwork
		{
			get
			{
				return _socialNetwork;
			}
			set
			{
				__isset.socialNetwork = true;
				this._socialNetwork = value;
			}
		}

		/// <summary>
		/// The flags are public and can be changed without going through a setter. Clearing one
		/// stops that field from being written or compared, but the stored value is kept.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool profileVersion;
			public bool profileId;
			public bool hidden;
			public bool price;
			public bool carId;
			public bool name;
			public bool playerCarId;
			public bool carOffer;
			public bool customization;
			public bool tuningPresets;
			public bool activeTuning;
			public bool upgradeCategory;
			public bool upgradeUnit;
			public bool upgradeId;
			public bool inventoryItemId;
			public bool schema;
			public bool cardId;
			public bool inventoryItemIds;
			public bool quantity;
			public bool slotPrice;
			public bool prizeBoxId;
			public bool socialNetwork;
		}

		/// <summary>
		/// A new instance has every flag false, so Write emits only the struct framing and the stop
		/// marker until some property is assigned.
		/// </summary>
		public ProfileChangeRequest() {
		}

		/// <summary>
		/// Reads fields until a Stop marker, in any order. Unknown IDs and fields whose wire type
		/// does not match the expected one are skipped rather than rejected, so peers with more or
		/// fewer fields can still talk to each other. Fields that are absent keep their current
		/// value and flag.
		/// </summary>
		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				field = iprot.ReadFieldBegin();
				// Stop is the only exit from the loop. Each other field must be consumed and
				// closed with ReadFieldEnd before the next ReadFieldBegin.
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							ProfileVersion = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I64) {
							ProfileId = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Bool) {
							Hidden = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Struct) {
							// A fresh instance is created each time the field appears, so a
							// repeated field replaces the earlier value instead of merging into
							// it.
							Price = new Price();
							Price.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							CarId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.String) {
							Name = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.I64) {
							PlayerCarId = iprot.ReadI64();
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
						if (field.Type == TType.Struct) {
							Customization = new Customization();
							Customization.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.Map) {
							{
								// The dictionary is rebuilt from scratch here. A key that occurs
								// twice in the wire map keeps its last value, because the indexer
								// overwrites rather than throwing.
								TuningPresets = new Dictionary<GearboxTuningPreset, GearboxTuning>();
								TMap _map191 = iprot.ReadMapBegin();
								for( int _i191 = 0; _i191 < _map191.Count; ++_i191)
								{
									GearboxTuningPreset _key191;
									GearboxTuning _val191;
									// The int is cast straight to the enum. Numbers with no named
									// member are kept as they are instead of failing.
									_key191 = (GearboxTuningPreset)iprot.ReadI32();
									_val191 = new GearboxTuning();
									_val191.Read(iprot);
									TuningPresets[_key191] = _val191;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.Struct) {
							ActiveTuning = new GearboxTuning();
							ActiveTuning.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.I32) {
							UpgradeCategory = (UpgradeCategory)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.I32) {
							UpgradeUnit = (UpgradeUnit)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.I32) {
							UpgradeId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == TType.I32) {
							InventoryItemId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 16:
						if (field.Type == TType.I16) {
							// Schema travels as a 16-bit value. A sender that writes it as I32 has
							// it skipped by the type check above.
							Schema = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 17:
						if (field.Type == TType.I32) {
							CardId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 18:
						if (field.Type == TType.List) {
							{
								// A new list is created for each occurrence, so items are never
								// appended to a previous list. Duplicates within one list are kept
								// in order.
								InventoryItemIds = new List<int>();
								TList _list192 = iprot.ReadListBegin();
								for( int _i192 = 0; _i192 < _list192.Count; ++_i192)
								{
									int _elem192;
									_elem192 = iprot.ReadI32();
									InventoryItemIds.Add(_elem192);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 19:
						if (field.Type == TType.I32) {
							Quantity = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 20:
						if (field.Type == TType.Struct) {
							SlotPrice = new Price();
							SlotPrice.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 21:
						if (field.Type == TType.I32) {
							PrizeBoxId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// The ID jumps from 21 to 300. The number on the wire is what matters, and it
					// must match the peer's ID exactly.
					case 300:
						if (field.Type == TType.I32) {
							SocialNetwork = (SocialNetwork)iprot.ReadI32();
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
		/// Writes set fields in ascending ID order and ends with a stop marker that Read depends
		/// on. Reference-typed fields are skipped when null even if their flag is set, so a peer
		/// sees a null as absent.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("ProfileChangeRequest");
			oprot.WriteStructBegin(struc);
			// One TField instance is reused. Every block sets Name, Type and ID before
			// WriteFieldBegin, so each new block must set all three as well.
			TField field = new TField();
			if (__isset.profileVersion) {
				field.Name = "profileVersion";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ProfileVersion);
				oprot.WriteFieldEnd();
			}
			if (__isset.profileId) {
				field.Name = "profileId";
				field.Type = TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(ProfileId);
				oprot.WriteFieldEnd();
			}
			if (__isset.hidden) {
				field.Name = "hidden";
				field.Type = TType.Bool;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Hidden);
				oprot.WriteFieldEnd();
			}
			if (Price != null && __isset.price) {
				field.Name = "price";
				field.Type = TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				Price.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.carId) {
				field.Name = "carId";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CarId);
				oprot.WriteFieldEnd();
			}
			if (Name != null && __isset.name) {
				field.Name = "name";
				field.Type = TType.String;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Name);
				oprot.WriteFieldEnd();
			}
			if (__isset.playerCarId) {
				field.Name = "playerCarId";
				field.Type = TType.I64;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(PlayerCarId);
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
			if (Customization != null && __isset.customization) {
				field.Name = "customization";
				field.Type = TType.Struct;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				Customization.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (TuningPresets != null && __isset.tuningPresets) {
				field.Name = "tuningPresets";
				field.Type = TType.Map;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				{
					// The header declares I32 keys and struct values with the entry count taken
					// before iteration. Keys are written as the enum's int value, and entries come
					// out in dictionary enumeration order.
					oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, TuningPresets.Count));
					foreach (GearboxTuningPreset _iter193 in TuningPresets.Keys)
					{
						// Each key is looked up again in the map, so a null value stored under a
						// key fails at its Write call.
						oprot.WriteI32((int)_iter193);
						TuningPresets[_iter193].Write(oprot);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (ActiveTuning != null && __isset.activeTuning) {
				field.Name = "activeTuning";
				field.Type = TType.Struct;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				ActiveTuning.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.upgradeCategory) {
				field.Name = "upgradeCategory";
				field.Type = TType.I32;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)UpgradeCategory);
				oprot.WriteFieldEnd();
			}
			if (__isset.upgradeUnit) {
				field.Name = "upgradeUnit";
				field.Type = TType.I32;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)UpgradeUnit);
				oprot.WriteFieldEnd();
			}
			if (__isset.upgradeId) {
				field.Name = "upgradeId";
				field.Type = TType.I32;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(UpgradeId);
				oprot.WriteFieldEnd();
			}
			if (__isset.inventoryItemId) {
				field.Name = "inventoryItemId";
				field.Type = TType.I32;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(InventoryItemId);
				oprot.WriteFieldEnd();
			}
			if (__isset.schema) {
				field.Name = "schema";
				field.Type = TType.I16;
				field.ID = 16;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(Schema);
				oprot.WriteFieldEnd();
			}
			if (__isset.cardId) {
				field.Name = "cardId";
				field.Type = TType.I32;
				field.ID = 17;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CardId);
				oprot.WriteFieldEnd();
			}
			if (InventoryItemIds != null && __isset.inventoryItemIds) {
				field.Name = "inventoryItemIds";
				field.Type = TType.List;
				field.ID = 18;
				oprot.WriteFieldBegin(field);
				{
					// The count in the header has to match the number of items that follow. The
					// list must not change while this loop is running.
					oprot.WriteListBegin(new TList(TType.I32, InventoryItemIds.Count));
					foreach (int _iter194 in InventoryItemIds)
					{
						oprot.WriteI32(_iter194);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.quantity) {
				field.Name = "quantity";
				field.Type = TType.I32;
				field.ID = 19;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Quantity);
				oprot.WriteFieldEnd();
			}
			if (SlotPrice != null && __isset.slotPrice) {
				field.Name = "slotPrice";
				field.Type = TType.Struct;
				field.ID = 20;
				oprot.WriteFieldBegin(field);
				SlotPrice.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.prizeBoxId) {
				field.Name = "prizeBoxId";
				field.Type = TType.I32;
				field.ID = 21;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PrizeBoxId);
				oprot.WriteFieldEnd();
			}
			if (__isset.socialNetwork) {
				field.Name = "socialNetwork";
				field.Type = TType.I32;
				// This ID must match the one Read handles for SocialNetwork, or the value is
				// skipped on the other side.
				field.ID = 300;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)SocialNetwork);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Two instances are equal only when the same set of flags is raised on both and the
		/// flagged values match. Values behind a cleared flag are ignored. Collections are compared
		/// by content through TCollections, and the other fields through Object.Equals.
		/// </summary>
		public override bool Equals(object that) {
			var other = that as ProfileChangeRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))))
				&& ((__isset.profileId == other.__isset.profileId) && ((!__isset.profileId) || (System.Object.Equals(ProfileId, other.ProfileId))))
				&& ((__isset.hidden == other.__isset.hidden) && ((!__isset.hidden) || (System.Object.Equals(Hidden, other.Hidden))))
				&& ((__isset.price == other.__isset.price) && ((!__isset.price) || (System.Object.Equals(Price, other.Price))))
				&& ((__isset.carId == other.__isset.carId) && ((!__isset.carId) || (System.Object.Equals(CarId, other.CarId))))
				&& ((__isset.name == other.__isset.name) && ((!__isset.name) || (System.Object.Equals(Name, other.Name))))
				&& ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))))
				&& ((__isset.carOffer == other.__isset.carOffer) && ((!__isset.carOffer) || (System.Object.Equals(CarOffer, other.CarOffer))))
				&& ((__isset.customization == other.__isset.customization) && ((!__isset.customization) || (System.Object.Equals(Customization, other.Customization))))
				&& ((__isset.tuningPresets == other.__isset.tuningPresets) && ((!__isset.tuningPresets) || (TCollections.Equals(TuningPresets, other.TuningPresets))))
				&& ((__isset.activeTuning == other.__isset.activeTuning) && ((!__isset.activeTuning) || (System.Object.Equals(ActiveTuning, other.ActiveTuning))))
				&& ((__isset.upgradeCategory == other.__isset.upgradeCategory) && ((!__isset.upgradeCategory) || (System.Object.Equals(UpgradeCategory, other.UpgradeCategory))))
				&& ((__isset.upgradeUnit == other.__isset.upgradeUnit) && ((!__isset.upgradeUnit) || (System.Object.Equals(UpgradeUnit, other.UpgradeUnit))))
				&& ((__isset.upgradeId == other.__isset.upgradeId) && ((!__isset.upgradeId) || (System.Object.Equals(UpgradeId, other.UpgradeId))))
				&& ((__isset.inventoryItemId == other.__isset.inventoryItemId) && ((!__isset.inventoryItemId) || (System.Object.Equals(InventoryItemId, other.InventoryItemId))))
				&& ((__isset.schema == other.__isset.schema) && ((!__isset.schema) || (System.Object.Equals(Schema, other.Schema))))
				&& ((__isset.cardId == other.__isset.cardId) && ((!__isset.cardId) || (System.Object.Equals(CardId, other.CardId))))
				&& ((__isset.inventoryItemIds == other.__isset.inventoryItemIds) && ((!__isset.inventoryItemIds) || (TCollections.Equals(InventoryItemIds, other.InventoryItemIds))))
				&& ((__isset.quantity == other.__isset.quantity) && ((!__isset.quantity) || (System.Object.Equals(Quantity, other.Quantity))))
				&& ((__isset.slotPrice == other.__isset.slotPrice) && ((!__isset.slotPrice) || (System.Object.Equals(SlotPrice, other.SlotPrice))))
				&& ((__isset.prizeBoxId == other.__isset.prizeBoxId) && ((!__isset.prizeBoxId) || (System.Object.Equals(PrizeBoxId, other.PrizeBoxId))))
				&& ((__isset.socialNetwork == other.__isset.socialNetwork) && ((!__isset.socialNetwork) || (System.Object.Equals(SocialNetwork, other.SocialNetwork))));
		}

		/// <summary>
		/// Uses the same flags as Equals, so equal instances hash alike. An unset field contributes
		/// 0 but still shifts the running value. With only ProfileVersion = 5 set, the first step
		/// gives 5 and the second gives 5 * 397 ^ 0 = 1985.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			// Multiplying by 397 again and again leaves the int range after a few fields.
			// Unchecked lets it wrap instead of throwing an OverflowException in a checked build.
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.profileVersion) ? 0 : ProfileVersion.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.profileId) ? 0 : ProfileId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.hidden) ? 0 : Hidden.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.price) ? 0 : (Price == null ? 0 : Price.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.carId) ? 0 : CarId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.name) ? 0 : (Name == null ? 0 : Name.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.playerCarId) ? 0 : PlayerCarId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.carOffer) ? 0 : (CarOffer == null ? 0 : CarOffer.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.customization) ? 0 : (Customization == null ? 0 : Customization.GetHashCode()));
				// The map and list are hashed by content, so changing them while the instance sits
				// in a hash-based collection leaves it under a stale hash.
				hashcode = (hashcode * 397) ^ ((!__isset.tuningPresets) ? 0 : TCollections.GetHashCode(TuningPresets));
				hashcode = (hashcode * 397) ^ ((!__isset.activeTuning) ? 0 : (ActiveTuning == null ? 0 : ActiveTuning.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.upgradeCategory) ? 0 : UpgradeCategory.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.upgradeUnit) ? 0 : UpgradeUnit.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.upgradeId) ? 0 : UpgradeId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.inventoryItemId) ? 0 : InventoryItemId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.schema) ? 0 : Schema.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.cardId) ? 0 : CardId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.inventoryItemIds) ? 0 : TCollections.GetHashCode(InventoryItemIds));
				hashcode = (hashcode * 397) ^ ((!__isset.quantity) ? 0 : Quantity.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.slotPrice) ? 0 : (SlotPrice == null ? 0 : SlotPrice.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.prizeBoxId) ? 0 : PrizeBoxId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.socialNetwork) ? 0 : SocialNetwork.GetHashCode());
			}
			return hashcode;
		}

		/// <summary>
		/// Lists only the flagged fields, and skips null references just as Write does, so the text
		/// shows what would be sent.
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("ProfileChangeRequest(");
			bool __first = true;
			if (__isset.profileVersion) {
				// The separator goes before every entry except the first, so output looks like
				// "ProfileChangeRequest(CarId: 3, Name: x)" with no leading or trailing comma.
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ProfileVersion: ");
				__sb.Append(ProfileVersion);
			}
			if (__isset.profileId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ProfileId: ");
				__sb.Append(ProfileId);
			}
			if (__isset.hidden) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Hidden: ");
				__sb.Append(Hidden);
			}
			if (Price != null && __isset.price) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Price: ");
				__sb.Append(Price);
			}
			if (__isset.carId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarId: ");
				__sb.Append(CarId);
			}
			if (Name != null && __isset.name) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Name: ");
				__sb.Append(Name);
			}
			if (__isset.playerCarId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarId: ");
				__sb.Append(PlayerCarId);
			}
			if (CarOffer != null && __isset.carOffer) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarOffer: ");
				__sb.Append(CarOffer);
			}
			if (Customization != null && __isset.customization) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Customization: ");
				__sb.Append(Customization);
			}
			if (TuningPresets != null && __isset.tuningPresets) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TuningPresets: ");
				// The dictionary is passed to TStringBuilder.Append as an object, so its text
				// comes from that overload, not from a per-entry listing built here.
				__sb.Append(TuningPresets);
			}
			if (ActiveTuning != null && __isset.activeTuning) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ActiveTuning: ");
				__sb.Append(ActiveTuning);
			}
			if (__isset.upgradeCategory) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UpgradeCategory: ");
				__sb.Append(UpgradeCategory);
			}
			if (__isset.upgradeUnit) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UpgradeUnit: ");
				__sb.Append(UpgradeUnit);
			}
			if (__isset.upgradeId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UpgradeId: ");
				__sb.Append(UpgradeId);
			}
			if (__isset.inventoryItemId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("InventoryItemId: ");
				__sb.Append(InventoryItemId);
			}
			if (__isset.schema) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Schema: ");
				__sb.Append(Schema);
			}
			if (__isset.cardId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CardId: ");
				__sb.Append(CardId);
			}
			if (InventoryItemIds != null && __isset.inventoryItemIds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("InventoryItemIds: ");
				__sb.Append(InventoryItemIds);
			}
			if (__isset.quantity) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Quantity: ");
				__sb.Append(Quantity);
			}
			if (SlotPrice != null && __isset.slotPrice) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SlotPrice: ");
				__sb.Append(SlotPrice);
			}
			if (__isset.prizeBoxId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PrizeBoxId: ");
				__sb.Append(PrizeBoxId);
			}
			if (__isset.socialNetwork) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SocialNetwork: ");
				__sb.Append(SocialNetwork);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
