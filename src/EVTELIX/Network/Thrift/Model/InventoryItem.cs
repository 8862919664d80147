using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class InventoryItem : TBase
	{
		/// <summary>
		/// All eleven fields are optional and independent. Nothing here stops an item from holding
		/// a blueprint, an improver and a wild card at once, so IsBlueprint and IsWildCard can both
		/// be true alongside IsUpgrader or IsRedrawer. IsRedrawer is true for any improver that is
		/// not UPGRADE_1 or UPGRADE_2, so an improver type added later would count as a redrawer.
		/// IsBlueprint and IsWildCard test for null, not for the __isset flags.
		/// </summary>
		private UpgradeBlueprint _upgradeBlueprint;
		private UpgradeBlueprintImprover _upgradeBlueprintImprover;
		private int _id;
		private bool _locked;
		private Consumable _consumable;
		private int _amount;
		private int _timeCreated;
		private bool _unmarketable;
		private WildCard _wildCard;
		private CarBooster _carBooster;
		private SuspensionTuningUpgrade _suspensionTuningUpgrade;

		public UpgradeBlueprint UpgradeBlueprint
		{
			get
			{
				return _upgradeBlueprint;
			}
			set
			{
				__isset.upgradeBlueprint = true;
				this._upgradeBlueprint = value;
			}
		}

		public UpgradeBlueprintImprover UpgradeBlueprintImprover
		{
			get
			{
				return _upgradeBlueprintImprover;
			}
			set
			{
				__isset.upgradeBlueprintImprover = true;
				this._upgradeBlueprintImprover = value;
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

		public bool Locked
		{
			get
			{
				return _locked;
			}
			set
			{
				__isset.locked = true;
				this._locked = value;
			}
		}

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

		public int TimeCreated
		{
			get
			{
				return _timeCreated;
			}
			set
			{
				__isset.timeCreated = true;
				this._timeCreated = value;
			}
		}

		public bool Unmarketable
		{
			get
			{
				return _unmarketable;
			}
			set
			{
				__isset.unmarketable = true;
				this._unmarketable = value;
			}
		}

		public WildCard WildCard
		{
			get
			{
				return _wildCard;
			}
			set
			{
				__isset.wildCard = true;
				this._wildCard = value;
			}
		}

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

		public SuspensionTuningUpgrade SuspensionTuningUpgrade
		{
			get
			{
				return _suspensionTuningUpgrade;
			}
			set
			{
				__isset.suspensionTuningUpgrade = true;
				this._suspensionTuningUpgrade = value;
			}
		}

		/// <summary>An improver card that upgrades a blueprint (UPGRADE_1, UPGRADE_2).</summary>
		public bool IsUpgrader() { return UpgradeBlueprintImprover != null && (UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.UPGRADE_1 || UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.UPGRADE_2); }
		/// <summary>An improver card that redraws (modifies) a blueprint (MODIFY_1 to MODIFY_4).</summary>
		public bool IsRedrawer() { return UpgradeBlueprintImprover != null && !IsUpgrader(); }
		/// <summary>The item is a blueprint.</summary>
		public bool IsBlueprint() { return UpgradeBlueprint != null; }
		/// <summary>The item is a wild card.</summary>
		public bool IsWildCard() { return WildCard != null; }

		/// <summary>
		/// A flag raised by assigning null stays true. For struct members, the null checks in Write
		/// and ToString decide presence on the wire and in text, not the flag alone.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool upgradeBlueprint;
			public bool upgradeBlueprintImprover;
			public bool id;
			public bool locked;
			public bool consumable;
			public bool amount;
			public bool timeCreated;
			public bool unmarketable;
			public bool wildCard;
			public bool carBooster;
			public bool suspensionTuningUpgrade;
		}

		public InventoryItem() {
		}

		/// <summary>
		/// Read only assigns the fields it finds. On a reused instance, anything absent keeps its
		/// previous value and flag. Unknown IDs and unexpected wire types are skipped rather than
		/// rejected.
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
							UpgradeBlueprint = new UpgradeBlueprint();
							UpgradeBlueprint.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							// A new improver is read each time, so IsUpgrader and IsRedrawer see
							// only the last one in the input.
							UpgradeBlueprintImprover = new UpgradeBlueprintImprover();
							UpgradeBlueprintImprover.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							Id = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Bool) {
							Locked = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							// The raw int is cast without a range check, so a number with no
							// matching Consumable name is kept as it is.
							Consumable = (Consumable)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.I32) {
							Amount = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.I32) {
							TimeCreated = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.Bool) {
							Unmarketable = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.Struct) {
							WildCard = new WildCard();
							WildCard.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.I32) {
							// CarBooster is cast the same way, with no range check.
							CarBooster = (CarBooster)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.Struct) {
							SuspensionTuningUpgrade = new SuspensionTuningUpgrade();
							SuspensionTuningUpgrade.Read(iprot);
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
			TStruct struc = new TStruct("InventoryItem");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Struct members need both a value and the flag. One assigned null is flagged but
			// omitted, so the copy read back has the flag false and compares unequal to this
			// object.
			if (UpgradeBlueprint != null && __isset.upgradeBlueprint) {
				field.Name = "upgradeBlueprint";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				UpgradeBlueprint.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (UpgradeBlueprintImprover != null && __isset.upgradeBlueprintImprover) {
				field.Name = "upgradeBlueprintImprover";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				UpgradeBlueprintImprover.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Id);
				oprot.WriteFieldEnd();
			}
			if (__isset.locked) {
				field.Name = "locked";
				field.Type = TType.Bool;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Locked);
				oprot.WriteFieldEnd();
			}
			if (__isset.consumable) {
				field.Name = "consumable";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				// Enums go out as their underlying int, the same number Read casts back.
				oprot.WriteI32((int)Consumable);
				oprot.WriteFieldEnd();
			}
			if (__isset.amount) {
				field.Name = "amount";
				field.Type = TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Amount);
				oprot.WriteFieldEnd();
			}
			if (__isset.timeCreated) {
				field.Name = "timeCreated";
				field.Type = TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TimeCreated);
				oprot.WriteFieldEnd();
			}
			if (__isset.unmarketable) {
				field.Name = "unmarketable";
				field.Type = TType.Bool;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Unmarketable);
				oprot.WriteFieldEnd();
			}
			if (WildCard != null && __isset.wildCard) {
				field.Name = "wildCard";
				field.Type = TType.Struct;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				WildCard.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.carBooster) {
				field.Name = "carBooster";
				field.Type = TType.I32;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)CarBooster);
				oprot.WriteFieldEnd();
			}
			if (SuspensionTuningUpgrade != null && __isset.suspensionTuningUpgrade) {
				field.Name = "suspensionTuningUpgrade";
				field.Type = TType.Struct;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				SuspensionTuningUpgrade.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as InventoryItem;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Unset fields are ignored when both sides lack them. A field set on one side only
			// makes the items unequal. Struct members compare through their own Equals.
			return ((__isset.upgradeBlueprint == other.__isset.upgradeBlueprint) && ((!__isset.upgradeBlueprint) || (System.Object.Equals(UpgradeBlueprint, other.UpgradeBlueprint))))
				&& ((__isset.upgradeBlueprintImprover == other.__isset.upgradeBlueprintImprover) && ((!__isset.upgradeBlueprintImprover) || (System.Object.Equals(UpgradeBlueprintImprover, other.UpgradeBlueprintImprover))))
				&& ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.locked == other.__isset.locked) && ((!__isset.locked) || (System.Object.Equals(Locked, other.Locked))))
				&& ((__isset.consumable == other.__isset.consumable) && ((!__isset.consumable) || (System.Object.Equals(Consumable, other.Consumable))))
				&& ((__isset.amount == other.__isset.amount) && ((!__isset.amount) || (System.Object.Equals(Amount, other.Amount))))
				&& ((__isset.timeCreated == other.__isset.timeCreated) && ((!__isset.timeCreated) || (System.Object.Equals(TimeCreated, other.TimeCreated))))
				&& ((__isset.unmarketable == other.__isset.unmarketable) && ((!__isset.unmarketable) || (System.Object.Equals(Unmarketable, other.Unmarketable))))
				&& ((__isset.wildCard == other.__isset.wildCard) && ((!__isset.wildCard) || (System.Object.Equals(WildCard, other.WildCard))))
				&& ((__isset.carBooster == other.__isset.carBooster) && ((!__isset.carBooster) || (System.Object.Equals(CarBooster, other.CarBooster))))
				&& ((__isset.suspensionTuningUpgrade == other.__isset.suspensionTuningUpgrade) && ((!__isset.suspensionTuningUpgrade) || (System.Object.Equals(SuspensionTuningUpgrade, other.SuspensionTuningUpgrade))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Line order matters. Each step multiplies the running value by 397 before the
				// XOR, so swapping two lines changes every hash. Unset and null members add 0.
				hashcode = (hashcode * 397) ^ ((!__isset.upgradeBlueprint) ? 0 : (UpgradeBlueprint == null ? 0 : UpgradeBlueprint.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.upgradeBlueprintImprover) ? 0 : (UpgradeBlueprintImprover == null ? 0 : UpgradeBlueprintImprover.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.locked) ? 0 : Locked.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.consumable) ? 0 : Consumable.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.amount) ? 0 : Amount.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.timeCreated) ? 0 : TimeCreated.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.unmarketable) ? 0 : Unmarketable.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.wildCard) ? 0 : (WildCard == null ? 0 : WildCard.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.carBooster) ? 0 : CarBooster.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspensionTuningUpgrade) ? 0 : (SuspensionTuningUpgrade == null ? 0 : SuspensionTuningUpgrade.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("InventoryItem(");
			bool __first = true;
			// Unset or null members are left out entirely, so the text shows no placeholder for
			// absent fields.
			if (UpgradeBlueprint != null && __isset.upgradeBlueprint) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UpgradeBlueprint: ");
				__sb.Append(UpgradeBlueprint);
			}
			if (UpgradeBlueprintImprover != null && __isset.upgradeBlueprintImprover) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UpgradeBlueprintImprover: ");
				__sb.Append(UpgradeBlueprintImprover);
			}
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (__isset.locked) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Locked: ");
				__sb.Append(Locked);
			}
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
			if (__isset.timeCreated) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TimeCreated: ");
				__sb.Append(TimeCreated);
			}
			if (__isset.unmarketable) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Unmarketable: ");
				__sb.Append(Unmarketable);
			}
			if (WildCard != null && __isset.wildCard) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("WildCard: ");
				__sb.Append(WildCard);
			}
			if (__isset.carBooster) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarBooster: ");
				__sb.Append(CarBooster);
			}
			if (SuspensionTuningUpgrade != null && __isset.suspensionTuningUpgrade) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspensionTuningUpgrade: ");
				__sb.Append(SuspensionTuningUpgrade);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
