using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Upgrades : TBase
	{
		/// <summary>
		/// Field IDs 1 to 7 run engine, drivetrain, forcedInduction, intake, nitro, tires, weight.
		/// This is not the UpgradeCategory numbering.
		/// </summary>
		private UpgradeAssembly _engine;
		private UpgradeAssembly _drivetrain;
		private UpgradeAssembly _forcedInduction;
		private UpgradeAssembly _intake;
		private UpgradeAssembly _nitro;
		private UpgradeAssembly _tires;
		private UpgradeAssembly _weight;
		private Potential _potential;
		private Dictionary<UpgradeBlueprintImproverType, Price> _improverSalePrice;

		public UpgradeAssembly Engine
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

		public UpgradeAssembly Drivetrain
		{
			get
			{
				return _drivetrain;
			}
			set
			{
				__isset.drivetrain = true;
				this._drivetrain = value;
			}
		}

		public UpgradeAssembly ForcedInduction
		{
			get
			{
				return _forcedInduction;
			}
			set
			{
				__isset.forcedInduction = true;
				this._forcedInduction = value;
			}
		}

		public UpgradeAssembly Intake
		{
			get
			{
				return _intake;
			}
			set
			{
				__isset.intake = true;
				this._intake = value;
			}
		}

		public UpgradeAssembly Nitro
		{
			get
			{
				return _nitro;
			}
			set
			{
				__isset.nitro = true;
				this._nitro = value;
			}
		}

		public UpgradeAssembly Tires
		{
			get
			{
				return _tires;
			}
			set
			{
				__isset.tires = true;
				this._tires = value;
			}
		}

		public UpgradeAssembly Weight
		{
			get
			{
				return _weight;
			}
			set
			{
				__isset.weight = true;
				this._weight = value;
			}
		}

		public Potential Potential
		{
			get
			{
				return _potential;
			}
			set
			{
				__isset.potential = true;
				this._potential = value;
			}
		}

		/// <summary>
		/// The getter returns the live dictionary. Edits made through it change what Write sends,
		/// while the flag stays as it was.
		/// </summary>
		public Dictionary<UpgradeBlueprintImproverType, Price> ImproverSalePrice
		{
			get
			{
				return _improverSalePrice;
			}
			set
			{
				__isset.improverSalePrice = true;
				this._improverSalePrice = value;
			}
		}

		/// <summary>
		/// Any assignment sets a flag, even to null. Nothing here ever clears one.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool engine;
			public bool drivetrain;
			public bool forcedInduction;
			public bool intake;
			public bool nitro;
			public bool tires;
			public bool weight;
			public bool potential;
			public bool improverSalePrice;
		}

		public Upgrades() {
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
						if (field.Type == TType.Struct) {
							// Each struct field gets a fresh instance before Read, so nothing from
							// a previous value carries over.
							Engine = new UpgradeAssembly();
							Engine.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							Drivetrain = new UpgradeAssembly();
							Drivetrain.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							ForcedInduction = new UpgradeAssembly();
							ForcedInduction.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Struct) {
							Intake = new UpgradeAssembly();
							Intake.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.Struct) {
							Nitro = new UpgradeAssembly();
							Nitro.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.Struct) {
							Tires = new UpgradeAssembly();
							Tires.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.Struct) {
							Weight = new UpgradeAssembly();
							Weight.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.Struct) {
							Potential = new Potential();
							Potential.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.Map) {
							{
								// A new dictionary replaces any earlier one. An empty map still
								// sets the flag, with Count 0.
								ImproverSalePrice = new Dictionary<UpgradeBlueprintImproverType, Price>();
								// The count comes from the stream, and the loop reads exactly that
								// many key and value pairs.
								TMap _map169 = iprot.ReadMapBegin();
								for( int _i169 = 0; _i169 < _map169.Count; ++_i169)
								{
									UpgradeBlueprintImproverType _key169;
									Price _val169;
									// The cast accepts any int, so keys with no named member are
									// kept as they are.
									_key169 = (UpgradeBlueprintImproverType)iprot.ReadI32();
									_val169 = new Price();
									_val169.Read(iprot);
									// The indexer overwrites on a repeated key, so the last pair
									// wins and Count ends below the size that was sent.
									ImproverSalePrice[_key169] = _val169;
								}
								iprot.ReadMapEnd();
							}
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
			TStruct struc = new TStruct("Upgrades");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (Engine != null && __isset.engine) {
				field.Name = "engine";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Engine.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Drivetrain != null && __isset.drivetrain) {
				field.Name = "drivetrain";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Drivetrain.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (ForcedInduction != null && __isset.forcedInduction) {
				field.Name = "forcedInduction";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				ForcedInduction.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Intake != null && __isset.intake) {
				field.Name = "intake";
				field.Type = TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				Intake.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Nitro != null && __isset.nitro) {
				field.Name = "nitro";
				field.Type = TType.Struct;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				Nitro.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Tires != null && __isset.tires) {
				field.Name = "tires";
				field.Type = TType.Struct;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				Tires.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Weight != null && __isset.weight) {
				field.Name = "weight";
				field.Type = TType.Struct;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				Weight.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Potential != null && __isset.potential) {
				field.Name = "potential";
				field.Type = TType.Struct;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				Potential.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// A map that is set but null is not sent at all. An empty map is sent with size 0.
			if (ImproverSalePrice != null && __isset.improverSalePrice) {
				field.Name = "improverSalePrice";
				field.Type = TType.Map;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				{
					// The size header must match the pairs that follow, so the map must not change
					// while it is being written.
					oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, ImproverSalePrice.Count));
					// Dictionary key order is unspecified, so equal maps may be written in
					// different orders.
					foreach (UpgradeBlueprintImproverType _iter170 in ImproverSalePrice.Keys)
					{
						oprot.WriteI32((int)_iter170);
						ImproverSalePrice[_iter170].Write(oprot);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Upgrades;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Maps are compared by content through TCollections.Equals, not by reference.
			return ((__isset.engine == other.__isset.engine) && ((!__isset.engine) || (System.Object.Equals(Engine, other.Engine))))
				&& ((__isset.drivetrain == other.__isset.drivetrain) && ((!__isset.drivetrain) || (System.Object.Equals(Drivetrain, other.Drivetrain))))
				&& ((__isset.forcedInduction == other.__isset.forcedInduction) && ((!__isset.forcedInduction) || (System.Object.Equals(ForcedInduction, other.ForcedInduction))))
				&& ((__isset.intake == other.__isset.intake) && ((!__isset.intake) || (System.Object.Equals(Intake, other.Intake))))
				&& ((__isset.nitro == other.__isset.nitro) && ((!__isset.nitro) || (System.Object.Equals(Nitro, other.Nitro))))
				&& ((__isset.tires == other.__isset.tires) && ((!__isset.tires) || (System.Object.Equals(Tires, other.Tires))))
				&& ((__isset.weight == other.__isset.weight) && ((!__isset.weight) || (System.Object.Equals(Weight, other.Weight))))
				&& ((__isset.potential == other.__isset.potential) && ((!__isset.potential) || (System.Object.Equals(Potential, other.Potential))))
				&& ((__isset.improverSalePrice == other.__isset.improverSalePrice) && ((!__isset.improverSalePrice) || (TCollections.Equals(ImproverSalePrice, other.ImproverSalePrice))));
		}

		/// <summary>
		/// The 397 chain runs in field ID order, and reordering these lines changes every hash.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.engine) ? 0 : (Engine == null ? 0 : Engine.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.drivetrain) ? 0 : (Drivetrain == null ? 0 : Drivetrain.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.forcedInduction) ? 0 : (ForcedInduction == null ? 0 : ForcedInduction.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.intake) ? 0 : (Intake == null ? 0 : Intake.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.nitro) ? 0 : (Nitro == null ? 0 : Nitro.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.tires) ? 0 : (Tires == null ? 0 : Tires.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.weight) ? 0 : (Weight == null ? 0 : Weight.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.potential) ? 0 : (Potential == null ? 0 : Potential.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.improverSalePrice) ? 0 : TCollections.GetHashCode(ImproverSalePrice));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("Upgrades(");
			bool __first = true;
			if (Engine != null && __isset.engine) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Engine: ");
				__sb.Append(Engine);
			}
			if (Drivetrain != null && __isset.drivetrain) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Drivetrain: ");
				__sb.Append(Drivetrain);
			}
			if (ForcedInduction != null && __isset.forcedInduction) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ForcedInduction: ");
				__sb.Append(ForcedInduction);
			}
			if (Intake != null && __isset.intake) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Intake: ");
				__sb.Append(Intake);
			}
			if (Nitro != null && __isset.nitro) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Nitro: ");
				__sb.Append(Nitro);
			}
			if (Tires != null && __isset.tires) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Tires: ");
				__sb.Append(Tires);
			}
			if (Weight != null && __isset.weight) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Weight: ");
				__sb.Append(Weight);
			}
			if (Potential != null && __isset.potential) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Potential: ");
				__sb.Append(Potential);
			}
			if (ImproverSalePrice != null && __isset.improverSalePrice) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ImproverSalePrice: ");
				__sb.Append(ImproverSalePrice);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
