using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PlayerCar : TBase
	{
		/// <summary>
		/// Seventeen optional fields with wire IDs 1 to 17 in declaration order. Value-type fields
		/// are written whenever flagged. Reference and collection fields are written only when
		/// flagged and non-null.
		/// </summary>
		private long _id;
		private string _name;
		private CarDetails _details;
		private GearboxTuning _stockTuning;
		private Dictionary<GearboxTuningPreset, GearboxTuning> _tuningPresets;
		private GearboxTuning _activeTuning;
		/// <summary>
		/// Three levels of keys lead down to a PlayerCarUpgrade: an UpgradeCategory, then an
		/// UpgradeUnit, then a plain int.
		/// </summary>
		private Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>>> _purchasedUpgrades;
		/// <summary>
		/// Two levels of keys lead to an int value: an UpgradeCategory, then an UpgradeUnit.
		/// </summary>
		private Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, int>> _activeUpgrades;
		private int _carRank;
		private int _carId;
		private bool _engineBlown;
		private Customization _customization;
		private long _version;
		private Dictionary<SuspensionTuningType, SuspensionTuningUpgrade> _suspensionUpgrades;
		private Dictionary<Distance, PlayerCarRecords> _records;
		private int _potentialRank;
		private int _engineBlownRepairCost;

		/// <summary>
		/// Id is an I64 under field 1, while CarId is a separate I32 under field 10. The two are
		/// independent on the wire.
		/// </summary>
		public long Id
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

		public GearboxTuning StockTuning
		{
			get
			{
				return _stockTuning;
			}
			set
			{
				__isset.stockTuning = true;
				this._stockTuning = value;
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

		public Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>>> PurchasedUpgrades
		{
			get
			{
				return _purchasedUpgrades;
			}
			set
			{
				__isset.purchasedUpgrades = true;
				this._purchasedUpgrades = value;
			}
		}

		public Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, int>> ActiveUpgrades
		{
			get
			{
				return _activeUpgrades;
			}
			set
			{
				__isset.activeUpgrades = true;
				this._activeUpgrades = value;
			}
		}

		public int CarRank
		{
			get
			{
				return _carRank;
			}
			set
			{
				__isset.carRank = true;
				this._carRank = value;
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

		public bool EngineBlown
		{
			get
			{
				return _engineBlown;
			}
			set
			{
				__isset.engineBlown = true;
				this._engineBlown = value;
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

		public long Version
		{
			get
			{
				return _version;
			}
			set
			{
				__isset.version = true;
				this._version = value;
			}
		}

		public Dictionary<SuspensionTuningType, SuspensionTuningUpgrade> SuspensionUpgrades
		{
			get
			{
				return _suspensionUpgrades;
			}
			set
			{
				__isset.suspensionUpgrades = true;
				this._suspensionUpgrades = value;
			}
		}

		public Dictionary<Distance, PlayerCarRecords> Records
		{
			get
			{
				return _records;
			}
			set
			{
				__isset.records = true;
				this._records = value;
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

		public int EngineBlownRepairCost
		{
			get
			{
				return _engineBlownRepairCost;
			}
			set
			{
				__isset.engineBlownRepairCost = true;
				this._engineBlownRepairCost = value;
			}
		}

		/// <summary>
		/// Same flag rules as the other structs. Assigning a property, even null or 0, raises its
		/// flag.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool id;
			public bool name;
			public bool details;
			public bool stockTuning;
			public bool tuningPresets;
			public bool activeTuning;
			public bool purchasedUpgrades;
			public bool activeUpgrades;
			public bool carRank;
			public bool carId;
			public bool engineBlown;
			public bool customization;
			public bool version;
			public bool suspensionUpgrades;
			public bool records;
			public bool potentialRank;
			public bool engineBlownRepairCost;
		}

		public PlayerCar() {
		}

		/// <summary>
		/// Reads fields until the Stop marker. Fields missing from the stream keep the instance's
		/// current values. Collection and struct fields are rebuilt from scratch when present.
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
				// Unknown IDs and type mismatches are skipped, so a field sent with the wrong type
				// leaves its property unset.
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I64) {
							Id = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.String) {
							Name = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							Details = new CarDetails();
							Details.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Struct) {
							StockTuning = new GearboxTuning();
							StockTuning.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.Map) {
							{
								// Keys are stored through the indexer. A key repeated in the
								// stream keeps its last value instead of throwing, as Add would.
								TuningPresets = new Dictionary<GearboxTuningPreset, GearboxTuning>();
								TMap _map35 = iprot.ReadMapBegin();
								for( int _i35 = 0; _i35 < _map35.Count; ++_i35)
								{
									GearboxTuningPreset _key35;
									GearboxTuning _val35;
									// On the wire each entry is a key followed by its value, so
									// the key must be read first.
									_key35 = (GearboxTuningPreset)iprot.ReadI32();
									_val35 = new GearboxTuning();
									_val35.Read(iprot);
									TuningPresets[_key35] = _val35;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.Struct) {
							ActiveTuning = new GearboxTuning();
							ActiveTuning.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.Map) {
							{
								// Each level reads its own map header and end marker. An inner map
								// is fully built before it is stored in its parent.
								PurchasedUpgrades = new Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>>>();
								TMap _map36 = iprot.ReadMapBegin();
								for( int _i36 = 0; _i36 < _map36.Count; ++_i36)
								{
									UpgradeCategory _key36;
									Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>> _val36;
									_key36 = (UpgradeCategory)iprot.ReadI32();
									{
										_val36 = new Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>>();
										TMap _map37 = iprot.ReadMapBegin();
										for( int _i37 = 0; _i37 < _map37.Count; ++_i37)
										{
											UpgradeUnit _key37;
											Dictionary<int, PlayerCarUpgrade> _val37;
											_key37 = (UpgradeUnit)iprot.ReadI32();
											{
												_val37 = new Dictionary<int, PlayerCarUpgrade>();
												TMap _map38 = iprot.ReadMapBegin();
												for( int _i38 = 0; _i38 < _map38.Count; ++_i38)
												{
													int _key38;
													PlayerCarUpgrade _val38;
													// The innermost key is a raw int with no enum cast.
													_key38 = iprot.ReadI32();
													_val38 = new PlayerCarUpgrade();
													_val38.Read(iprot);
													_val37[_key38] = _val38;
												}
												iprot.ReadMapEnd();
											}
											_val36[_key37] = _val37;
										}
										iprot.ReadMapEnd();
									}
									// Indexer assignment again: a repeated category replaces the
									// whole inner map read earlier for that key.
									PurchasedUpgrades[_key36] = _val36;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.Map) {
							{
								ActiveUpgrades = new Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, int>>();
								TMap _map39 = iprot.ReadMapBegin();
								for( int _i39 = 0; _i39 < _map39.Count; ++_i39)
								{
									UpgradeCategory _key39;
									Dictionary<UpgradeUnit, int> _val39;
									_key39 = (UpgradeCategory)iprot.ReadI32();
									{
										_val39 = new Dictionary<UpgradeUnit, int>();
										TMap _map40 = iprot.ReadMapBegin();
										for( int _i40 = 0; _i40 < _map40.Count; ++_i40)
										{
											UpgradeUnit _key40;
											int _val40;
											// As with all enum keys here, values outside
											// UpgradeUnit are kept unvalidated.
											_key40 = (UpgradeUnit)iprot.ReadI32();
											_val40 = iprot.ReadI32();
											_val39[_key40] = _val40;
										}
										iprot.ReadMapEnd();
									}
									ActiveUpgrades[_key39] = _val39;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.I32) {
							CarRank = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.I32) {
							CarId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.Bool) {
							// EngineBlown and EngineBlownRepairCost (field 17) are read and
							// written independently. Nothing here keeps them consistent.
							EngineBlown = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.Struct) {
							Customization = new Customization();
							Customization.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						// Version is read as I64. An I32 sent under ID 13 is skipped, not widened.
						if (field.Type == TType.I64) {
							Version = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.Map) {
							{
								SuspensionUpgrades = new Dictionary<SuspensionTuningType, SuspensionTuningUpgrade>();
								TMap _map41 = iprot.ReadMapBegin();
								for( int _i41 = 0; _i41 < _map41.Count; ++_i41)
								{
									SuspensionTuningType _key41;
									SuspensionTuningUpgrade _val41;
									_key41 = (SuspensionTuningType)iprot.ReadI32();
									_val41 = new SuspensionTuningUpgrade();
									_val41.Read(iprot);
									SuspensionUpgrades[_key41] = _val41;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == TType.Map) {
							{
								Records = new Dictionary<Distance, PlayerCarRecords>();
								TMap _map42 = iprot.ReadMapBegin();
								for( int _i42 = 0; _i42 < _map42.Count; ++_i42)
								{
									Distance _key42;
									PlayerCarRecords _val42;
									_key42 = (Distance)iprot.ReadI32();
									_val42 = new PlayerCarRecords();
									_val42.Read(iprot);
									Records[_key42] = _val42;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 16:
						if (field.Type == TType.I32) {
							PotentialRank = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 17:
						if (field.Type == TType.I32) {
							EngineBlownRepairCost = iprot.ReadI32();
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
		/// The single TField is reused. Every block sets Name, Type and ID before WriteFieldBegin.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("PlayerCar");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Id);
				oprot.WriteFieldEnd();
			}
			if (Name != null && __isset.name) {
				field.Name = "name";
				field.Type = TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Name);
				oprot.WriteFieldEnd();
			}
			if (Details != null && __isset.details) {
				field.Name = "details";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				Details.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (StockTuning != null && __isset.stockTuning) {
				field.Name = "stockTuning";
				field.Type = TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				StockTuning.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (TuningPresets != null && __isset.tuningPresets) {
				field.Name = "tuningPresets";
				field.Type = TType.Map;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				{
					// The header count is taken from Count before the entries follow, and must
					// equal the number written. Entries go out in Dictionary enumeration order,
					// which is not sorted.
					oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, TuningPresets.Count));
					foreach (GearboxTuningPreset _iter43 in TuningPresets.Keys)
					{
						oprot.WriteI32((int)_iter43);
						TuningPresets[_iter43].Write(oprot);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (ActiveTuning != null && __isset.activeTuning) {
				field.Name = "activeTuning";
				field.Type = TType.Struct;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				ActiveTuning.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (PurchasedUpgrades != null && __isset.purchasedUpgrades) {
				field.Name = "purchasedUpgrades";
				field.Type = TType.Map;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				{
					// The element type tags in each header (Map for the two outer levels, Struct
					// for the innermost) describe the nesting. A reader that skips this field uses
					// them to walk it.
					oprot.WriteMapBegin(new TMap(TType.I32, TType.Map, PurchasedUpgrades.Count));
					foreach (UpgradeCategory _iter44 in PurchasedUpgrades.Keys)
					{
						oprot.WriteI32((int)_iter44);
						{
							// Each inner header carries the count of that specific inner
							// dictionary, not of the parent.
							oprot.WriteMapBegin(new TMap(TType.I32, TType.Map, PurchasedUpgrades[_iter44].Count));
							foreach (UpgradeUnit _iter45 in PurchasedUpgrades[_iter44].Keys)
							{
								oprot.WriteI32((int)_iter45);
								{
									// The innermost map's keys are written as raw ints, matching
									// the plain int read in Read.
									oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, PurchasedUpgrades[_iter44][_iter45].Count));
									foreach (int _iter46 in PurchasedUpgrades[_iter44][_iter45].Keys)
									{
										oprot.WriteI32(_iter46);
										PurchasedUpgrades[_iter44][_iter45][_iter46].Write(oprot);
									}
									oprot.WriteMapEnd();
								}
							}
							oprot.WriteMapEnd();
						}
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (ActiveUpgrades != null && __isset.activeUpgrades) {
				field.Name = "activeUpgrades";
				field.Type = TType.Map;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I32, TType.Map, ActiveUpgrades.Count));
					foreach (UpgradeCategory _iter47 in ActiveUpgrades.Keys)
					{
						oprot.WriteI32((int)_iter47);
						{
							// Inner values are I32, matching the int read back by Read.
							oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, ActiveUpgrades[_iter47].Count));
							foreach (UpgradeUnit _iter48 in ActiveUpgrades[_iter47].Keys)
							{
								oprot.WriteI32((int)_iter48);
								oprot.WriteI32(ActiveUpgrades[_iter47][_iter48]);
							}
							oprot.WriteMapEnd();
						}
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			// Value-type fields have no null check. A flagged 0 is written as 0.
			if (__isset.carRank) {
				field.Name = "carRank";
				field.Type = TType.I32;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CarRank);
				oprot.WriteFieldEnd();
			}
			if (__isset.carId) {
				field.Name = "carId";
				field.Type = TType.I32;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CarId);
				oprot.WriteFieldEnd();
			}
			if (__isset.engineBlown) {
				field.Name = "engineBlown";
				field.Type = TType.Bool;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(EngineBlown);
				oprot.WriteFieldEnd();
			}
			if (Customization != null && __isset.customization) {
				field.Name = "customization";
				field.Type = TType.Struct;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				Customization.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// Version goes out as I64 under ID 13, matching Read.
			if (__isset.version) {
				field.Name = "version";
				field.Type = TType.I64;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Version);
				oprot.WriteFieldEnd();
			}
			if (SuspensionUpgrades != null && __isset.suspensionUpgrades) {
				field.Name = "suspensionUpgrades";
				field.Type = TType.Map;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, SuspensionUpgrades.Count));
					foreach (SuspensionTuningType _iter49 in SuspensionUpgrades.Keys)
					{
						oprot.WriteI32((int)_iter49);
						SuspensionUpgrades[_iter49].Write(oprot);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Records != null && __isset.records) {
				field.Name = "records";
				field.Type = TType.Map;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Records.Count));
					foreach (Distance _iter50 in Records.Keys)
					{
						oprot.WriteI32((int)_iter50);
						Records[_iter50].Write(oprot);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.potentialRank) {
				field.Name = "potentialRank";
				field.Type = TType.I32;
				field.ID = 16;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PotentialRank);
				oprot.WriteFieldEnd();
			}
			if (__isset.engineBlownRepairCost) {
				field.Name = "engineBlownRepairCost";
				field.Type = TType.I32;
				field.ID = 17;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(EngineBlownRepairCost);
				oprot.WriteFieldEnd();
			}
			// The Stop marker ends the field loop in Read.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PlayerCar;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Equal only if the same fields are flagged and those fields match. Dictionaries,
			// including the nested upgrade maps, are compared through TCollections.
			return ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.name == other.__isset.name) && ((!__isset.name) || (System.Object.Equals(Name, other.Name))))
				&& ((__isset.details == other.__isset.details) && ((!__isset.details) || (System.Object.Equals(Details, other.Details))))
				&& ((__isset.stockTuning == other.__isset.stockTuning) && ((!__isset.stockTuning) || (System.Object.Equals(StockTuning, other.StockTuning))))
				&& ((__isset.tuningPresets == other.__isset.tuningPresets) && ((!__isset.tuningPresets) || (TCollections.Equals(TuningPresets, other.TuningPresets))))
				&& ((__isset.activeTuning == other.__isset.activeTuning) && ((!__isset.activeTuning) || (System.Object.Equals(ActiveTuning, other.ActiveTuning))))
				&& ((__isset.purchasedUpgrades == other.__isset.purchasedUpgrades) && ((!__isset.purchasedUpgrades) || (TCollections.Equals(PurchasedUpgrades, other.PurchasedUpgrades))))
				&& ((__isset.activeUpgrades == other.__isset.activeUpgrades) && ((!__isset.activeUpgrades) || (TCollections.Equals(ActiveUpgrades, other.ActiveUpgrades))))
				&& ((__isset.carRank == other.__isset.carRank) && ((!__isset.carRank) || (System.Object.Equals(CarRank, other.CarRank))))
				&& ((__isset.carId == other.__isset.carId) && ((!__isset.carId) || (System.Object.Equals(CarId, other.CarId))))
				&& ((__isset.engineBlown == other.__isset.engineBlown) && ((!__isset.engineBlown) || (System.Object.Equals(EngineBlown, other.EngineBlown))))
				&& ((__isset.customization == other.__isset.customization) && ((!__isset.customization) || (System.Object.Equals(Customization, other.Customization))))
				&& ((__isset.version == other.__isset.version) && ((!__isset.version) || (System.Object.Equals(Version, other.Version))))
				&& ((__isset.suspensionUpgrades == other.__isset.suspensionUpgrades) && ((!__isset.suspensionUpgrades) || (TCollections.Equals(SuspensionUpgrades, other.SuspensionUpgrades))))
				&& ((__isset.records == other.__isset.records) && ((!__isset.records) || (TCollections.Equals(Records, other.Records))))
				&& ((__isset.potentialRank == other.__isset.potentialRank) && ((!__isset.potentialRank) || (System.Object.Equals(PotentialRank, other.PotentialRank))))
				&& ((__isset.engineBlownRepairCost == other.__isset.engineBlownRepairCost) && ((!__isset.engineBlownRepairCost) || (System.Object.Equals(EngineBlownRepairCost, other.EngineBlownRepairCost))));
		}

		/// <summary>
		/// Fields are folded in declaration order, multiplying by 397 each step, with 0 for unset
		/// fields. Reordering lines changes every hash. The multiplications wrap under unchecked
		/// instead of throwing.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.name) ? 0 : (Name == null ? 0 : Name.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.details) ? 0 : (Details == null ? 0 : Details.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.stockTuning) ? 0 : (StockTuning == null ? 0 : StockTuning.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.tuningPresets) ? 0 : TCollections.GetHashCode(TuningPresets));
				hashcode = (hashcode * 397) ^ ((!__isset.activeTuning) ? 0 : (ActiveTuning == null ? 0 : ActiveTuning.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.purchasedUpgrades) ? 0 : TCollections.GetHashCode(PurchasedUpgrades));
				hashcode = (hashcode * 397) ^ ((!__isset.activeUpgrades) ? 0 : TCollections.GetHashCode(ActiveUpgrades));
				hashcode = (hashcode * 397) ^ ((!__isset.carRank) ? 0 : CarRank.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.carId) ? 0 : CarId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.engineBlown) ? 0 : EngineBlown.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.customization) ? 0 : (Customization == null ? 0 : Customization.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.version) ? 0 : Version.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspensionUpgrades) ? 0 : TCollections.GetHashCode(SuspensionUpgrades));
				hashcode = (hashcode * 397) ^ ((!__isset.records) ? 0 : TCollections.GetHashCode(Records));
				hashcode = (hashcode * 397) ^ ((!__isset.potentialRank) ? 0 : PotentialRank.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.engineBlownRepairCost) ? 0 : EngineBlownRepairCost.GetHashCode());
			}
			return hashcode;
		}

		/// <summary>
		/// Null reference fields are left out even when flagged, matching Write.
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("PlayerCar(");
			bool __first = true;
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (Name != null && __isset.name) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Name: ");
				__sb.Append(Name);
			}
			if (Details != null && __isset.details) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Details: ");
				__sb.Append(Details);
			}
			if (StockTuning != null && __isset.stockTuning) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("StockTuning: ");
				__sb.Append(StockTuning);
			}
			if (TuningPresets != null && __isset.tuningPresets) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TuningPresets: ");
				__sb.Append(TuningPresets);
			}
			if (ActiveTuning != null && __isset.activeTuning) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ActiveTuning: ");
				__sb.Append(ActiveTuning);
			}
			if (PurchasedUpgrades != null && __isset.purchasedUpgrades) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PurchasedUpgrades: ");
				__sb.Append(PurchasedUpgrades);
			}
			if (ActiveUpgrades != null && __isset.activeUpgrades) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ActiveUpgrades: ");
				__sb.Append(ActiveUpgrades);
			}
			if (__isset.carRank) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarRank: ");
				__sb.Append(CarRank);
			}
			if (__isset.carId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarId: ");
				__sb.Append(CarId);
			}
			if (__isset.engineBlown) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("EngineBlown: ");
				__sb.Append(EngineBlown);
			}
			if (Customization != null && __isset.customization) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Customization: ");
				__sb.Append(Customization);
			}
			if (__isset.version) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Version: ");
				__sb.Append(Version);
			}
			if (SuspensionUpgrades != null && __isset.suspensionUpgrades) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspensionUpgrades: ");
				__sb.Append(SuspensionUpgrades);
			}
			if (Records != null && __isset.records) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Records: ");
				__sb.Append(Records);
			}
			if (__isset.potentialRank) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PotentialRank: ");
				__sb.Append(PotentialRank);
			}
			if (__isset.engineBlownRepairCost) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("EngineBlownRepairCost: ");
				__sb.Append(EngineBlownRepairCost);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
