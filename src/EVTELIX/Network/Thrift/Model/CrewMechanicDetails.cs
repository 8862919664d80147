/*
 * Describes one crew mechanic job on a car and carries it to and from a Thrift protocol stream. It
 * holds a work type, two car identifiers, disassembly yields in funds, blueprint points and
 * consumables, the item before and after the work, speed-up and rework prices, and a rework
 * blueprint. Each of the twelve properties has a flag in the public __isset struct, and its setter
 * raises that flag. Read decodes fields by numeric ID through those setters, and Write emits only
 * flagged fields. Equals, GetHashCode and ToString likewise ignore any field whose flag is false.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class CrewMechanicDetails : TBase
  {
    /// <summary>
    /// The value-typed fields hold zero, or the enum's zero member, until they are set. Only the
    /// __isset flags tell a real zero apart from an absent field.
    /// </summary>
    private CrewMechanicWorkType _workType;
    private int _carId;
    private int _disassembleFunds;
    private int _disassembleBlueprintPlusPoints;
    private int _disassembleConsumablesCount;
    private InventoryItem _inventoryItemOriginal;
    private InventoryItem _inventoryItemNew;
    private long _playerCarId;
    private Price _speedupPrice;
    /// <summary>
    /// Maps each consumable kind to an integer, and on the wire both key and value travel as 32-bit
    /// integers.
    /// </summary>
    private Dictionary<Consumable, int> _disassembleConsumables;
    private Price _reworkPrice;
    private UpgradeBlueprint _reworkBlueprint;
    /// <summary>
    /// Holds one presence flag per field. The flags become true through the setters or through
    /// Read, and nothing in this class resets them.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool workType;
      public bool carId;
      public bool disassembleFunds;
      public bool disassembleBlueprintPlusPoints;
      public bool disassembleConsumablesCount;
      public bool inventoryItemOriginal;
      public bool inventoryItemNew;
      public bool playerCarId;
      public bool speedupPrice;
      public bool disassembleConsumables;
      public bool reworkPrice;
      public bool reworkBlueprint;
    }

    /// <summary>
    /// Starts with every flag false, so Write on a fresh instance emits only the struct header and
    /// the Stop marker.
    /// </summary>
    public CrewMechanicDetails() {
    }

    /// <summary>
    /// 
    /// <seealso cref="CrewMechanicWorkType"/>
    /// </summary>
    public CrewMechanicWorkType WorkType
    {
      get
      {
        return _workType;
      }
      // Assigning any enum value, including zero, marks the work type present, and Write will then
      // send it.
      set
      {
        __isset.workType = true;
        this._workType = value;
      }
    }

    public int CarId
    {
      get
      {
        return _carId;
      }
      // Setting CarId to 0 still flags it, so Write sends an explicit 0 instead of leaving the
      // field out.
      set
      {
        __isset.carId = true;
        this._carId = value;
      }
    }

    public int DisassembleFunds
    {
      get
      {
        return _disassembleFunds;
      }
      set
      {
        __isset.disassembleFunds = true;
        this._disassembleFunds = value;
      }
    }

    public int DisassembleBlueprintPlusPoints
    {
      get
      {
        return _disassembleBlueprintPlusPoints;
      }
      set
      {
        __isset.disassembleBlueprintPlusPoints = true;
        this._disassembleBlueprintPlusPoints = value;
      }
    }

    public int DisassembleConsumablesCount
    {
      get
      {
        return _disassembleConsumablesCount;
      }
      set
      {
        __isset.disassembleConsumablesCount = true;
        this._disassembleConsumablesCount = value;
      }
    }

    public InventoryItem InventoryItemOriginal
    {
      get
      {
        return _inventoryItemOriginal;
      }
      // Assigning null raises the flag even though Write and ToString skip null items. Equals then
      // still distinguishes this object from one where the item was never assigned.
      set
      {
        __isset.inventoryItemOriginal = true;
        this._inventoryItemOriginal = value;
      }
    }

    public InventoryItem InventoryItemNew
    {
      get
      {
        return _inventoryItemNew;
      }
      set
      {
        __isset.inventoryItemNew = true;
        this._inventoryItemNew = value;
      }
    }

    public long PlayerCarId
    {
      get
      {
        return _playerCarId;
      }
      // The 64-bit player car ID is separate from the 32-bit CarId, and Read accepts it only with
      // the I64 wire type.
      set
      {
        __isset.playerCarId = true;
        this._playerCarId = value;
      }
    }

    public Price SpeedupPrice
    {
      get
      {
        return _speedupPrice;
      }
      set
      {
        __isset.speedupPrice = true;
        this._speedupPrice = value;
      }
    }

    public Dictionary<Consumable, int> DisassembleConsumables
    {
      get
      {
        return _disassembleConsumables;
      }
      // The dictionary is stored as given, not copied, so later changes made through the caller's
      // reference show up in Write, Equals and GetHashCode.
      set
      {
        __isset.disassembleConsumables = true;
        this._disassembleConsumables = value;
      }
    }

    public Price ReworkPrice
    {
      get
      {
        return _reworkPrice;
      }
      set
      {
        __isset.reworkPrice = true;
        this._reworkPrice = value;
      }
    }

    public UpgradeBlueprint ReworkBlueprint
    {
      get
      {
        return _reworkBlueprint;
      }
      set
      {
        __isset.reworkBlueprint = true;
        this._reworkBlueprint = value;
      }
    }

    /// <summary>
    /// Fills this object from one struct on the protocol, which must be positioned at the struct's
    /// start. Fields may come in any order, and each recognised one goes through its setter, which
    /// raises its flag.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Loops over field headers until the Stop marker. An unknown field ID, or a known ID with
        // an unexpected wire type, is skipped whole, which keeps the stream aligned and leaves
        // that field's flag untouched.
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // The integer is cast to the enum without validation, so values outside the named
              // members pass through unchanged.
              WorkType = (CrewMechanicWorkType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // If a car ID arrives with another wire type, such as I64, it is skipped, and CarId
            // stays unflagged unless it was set before.
            if (field.Type == TType.I32) {
              CarId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              DisassembleFunds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              DisassembleBlueprintPlusPoints = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              DisassembleConsumablesCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              // A new InventoryItem is created for each occurrence, so a repeated field 6 replaces
              // the earlier item instead of merging into it.
              InventoryItemOriginal = new InventoryItem();
              InventoryItemOriginal.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Struct) {
              InventoryItemNew = new InventoryItem();
              InventoryItemNew.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            // Only the I64 type is accepted here. A 32-bit encoding of the same ID is skipped and
            // not widened.
            if (field.Type == TType.I64) {
              PlayerCarId = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Struct) {
              SpeedupPrice = new Price();
              SpeedupPrice.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Map) {
              {
                // A new dictionary replaces any earlier one before entries are read, so a repeated
                // field 10 keeps only its last map.
                DisassembleConsumables = new Dictionary<Consumable, int>();
                TMap _map20 = iprot.ReadMapBegin();
                for( int _i21 = 0; _i21 < _map20.Count; ++_i21)
                {
                  Consumable _key22;
                  int _val23;
                  // Keys are cast from raw integers to Consumable without a range check, and
                  // values are read as plain 32-bit integers.
                  _key22 = (Consumable)iprot.ReadI32();
                  _val23 = iprot.ReadI32();
                  // Storing through the indexer means a duplicate key in the stream overwrites the
                  // earlier value. For example, entries (2,5) then (2,7) leave key 2 mapped to 7.
                  DisassembleConsumables[_key22] = _val23;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Struct) {
              ReworkPrice = new Price();
              ReworkPrice.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Struct) {
              ReworkBlueprint = new UpgradeBlueprint();
              ReworkBlueprint.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs above 12 or missing from the switch are skipped, so the reader tolerates fields it
          // does not know.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Every field, skipped or decoded, is closed here before the next header is read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the struct header, each present field with the same ID and wire type that Read
    /// expects, then the Stop marker and the struct end.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CrewMechanicDetails");
      oprot.WriteStructBegin(struc);
      // One TField is reused for all headers, and every branch resets its name, type and ID before
      // writing.
      TField field = new TField();
      // The value-typed fields, namely work type, the integer counts and PlayerCarId, need only
      // their flag to be written.
      if (__isset.workType) {
        field.Name = "workType";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)WorkType);
        oprot.WriteFieldEnd();
      }
      if (__isset.carId) {
        field.Name = "carId";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarId);
        oprot.WriteFieldEnd();
      }
      if (__isset.disassembleFunds) {
        field.Name = "disassembleFunds";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DisassembleFunds);
        oprot.WriteFieldEnd();
      }
      if (__isset.disassembleBlueprintPlusPoints) {
        field.Name = "disassembleBlueprintPlusPoints";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DisassembleBlueprintPlusPoints);
        oprot.WriteFieldEnd();
      }
      if (__isset.disassembleConsumablesCount) {
        field.Name = "disassembleConsumablesCount";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DisassembleConsumablesCount);
        oprot.WriteFieldEnd();
      }
      // Reference-typed fields also need to be non-null, so a flagged null item produces no field
      // 6 in the output.
      if (InventoryItemOriginal != null && __isset.inventoryItemOriginal) {
        field.Name = "inventoryItemOriginal";
        field.Type = TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        InventoryItemOriginal.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (InventoryItemNew != null && __isset.inventoryItemNew) {
        field.Name = "inventoryItemNew";
        field.Type = TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        InventoryItemNew.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarId) {
        field.Name = "playerCarId";
        field.Type = TType.I64;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarId);
        oprot.WriteFieldEnd();
      }
      if (SpeedupPrice != null && __isset.speedupPrice) {
        field.Name = "speedupPrice";
        field.Type = TType.Struct;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        SpeedupPrice.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (DisassembleConsumables != null && __isset.disassembleConsumables) {
        field.Name = "disassembleConsumables";
        field.Type = TType.Map;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          // The map header declares I32 keys and I32 values with the current entry count, so the
          // dictionary must not change while it is written.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, DisassembleConsumables.Count));
          // Entries come out in the dictionary's enumeration order, and each key is written as its
          // underlying integer followed by its count.
          foreach (Consumable _iter24 in DisassembleConsumables.Keys)
          {
            oprot.WriteI32((int)_iter24);
            oprot.WriteI32(DisassembleConsumables[_iter24]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ReworkPrice != null && __isset.reworkPrice) {
        field.Name = "reworkPrice";
        field.Type = TType.Struct;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        ReworkPrice.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ReworkBlueprint != null && __isset.reworkBlueprint) {
        field.Name = "reworkBlueprint";
        field.Type = TType.Struct;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        ReworkBlueprint.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the field list, which is what ends Read's loop on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances are equal when they agree on which fields are present and, for each present
    /// field, on its value. Values behind unset flags are ignored. The consumables map is compared
    /// with TCollections.Equals instead of by reference.
    /// </summary>
    public override bool Equals(object that)
    {
      var other = that as CrewMechanicDetails;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Because the flags are compared first, an instance with CarId explicitly set to 0 differs
      // from one where CarId was never set, even though both hold 0.
      return ((__isset.workType == other.__isset.workType) && ((!__isset.workType) || (System.Object.Equals(WorkType, other.WorkType))))
        && ((__isset.carId == other.__isset.carId) && ((!__isset.carId) || (System.Object.Equals(CarId, other.CarId))))
        && ((__isset.disassembleFunds == other.__isset.disassembleFunds) && ((!__isset.disassembleFunds) || (System.Object.Equals(DisassembleFunds, other.DisassembleFunds))))
        && ((__isset.disassembleBlueprintPlusPoints == other.__isset.disassembleBlueprintPlusPoints) && ((!__isset.disassembleBlueprintPlusPoints) || (System.Object.Equals(DisassembleBlueprintPlusPoints, other.DisassembleBlueprintPlusPoints))))
        && ((__isset.disassembleConsumablesCount == other.__isset.disassembleConsumablesCount) && ((!__isset.disassembleConsumablesCount) || (System.Object.Equals(DisassembleConsumablesCount, other.DisassembleConsumablesCount))))
        && ((__isset.inventoryItemOriginal == other.__isset.inventoryItemOriginal) && ((!__isset.inventoryItemOriginal) || (System.Object.Equals(InventoryItemOriginal, other.InventoryItemOriginal))))
        && ((__isset.inventoryItemNew == other.__isset.inventoryItemNew) && ((!__isset.inventoryItemNew) || (System.Object.Equals(InventoryItemNew, other.InventoryItemNew))))
        && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))))
        && ((__isset.speedupPrice == other.__isset.speedupPrice) && ((!__isset.speedupPrice) || (System.Object.Equals(SpeedupPrice, other.SpeedupPrice))))
        && ((__isset.disassembleConsumables == other.__isset.disassembleConsumables) && ((!__isset.disassembleConsumables) || (TCollections.Equals(DisassembleConsumables, other.DisassembleConsumables))))
        && ((__isset.reworkPrice == other.__isset.reworkPrice) && ((!__isset.reworkPrice) || (System.Object.Equals(ReworkPrice, other.ReworkPrice))))
        && ((__isset.reworkBlueprint == other.__isset.reworkBlueprint) && ((!__isset.reworkBlueprint) || (System.Object.Equals(ReworkBlueprint, other.ReworkBlueprint))));
    }

    /// <summary>
    /// Combines all twelve fields in declaration order, multiplying the running value by 397 before
    /// each XOR. An absent field, or a flagged null reference, adds 0.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      // Unchecked arithmetic lets the repeated multiplications wrap on overflow instead of
      // throwing an exception.
      unchecked {
        // With only WorkType set to a value hashing to h, the first step gives h, and each of the
        // eleven later steps multiplies by 397, so the result is h*397^11 with wraparound.
        hashcode = (hashcode * 397) ^ ((!__isset.workType) ? (0) : (WorkType.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.carId) ? (0) : (CarId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.disassembleFunds) ? (0) : (DisassembleFunds.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.disassembleBlueprintPlusPoints) ? (0) : (DisassembleBlueprintPlusPoints.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.disassembleConsumablesCount) ? (0) : (DisassembleConsumablesCount.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.inventoryItemOriginal || InventoryItemOriginal == null) ? (0) : (InventoryItemOriginal.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.inventoryItemNew || InventoryItemNew == null) ? (0) : (InventoryItemNew.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.playerCarId) ? (0) : (PlayerCarId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.speedupPrice || SpeedupPrice == null) ? (0) : (SpeedupPrice.GetHashCode()));
        // The map's hash comes from TCollections.GetHashCode, which keeps it in line with the
        // content-based TCollections.Equals used in Equals.
        hashcode = (hashcode * 397) ^ ((!__isset.disassembleConsumables) ? (0) : (TCollections.GetHashCode(DisassembleConsumables)));
        hashcode = (hashcode * 397) ^ ((!__isset.reworkPrice || ReworkPrice == null) ? (0) : (ReworkPrice.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.reworkBlueprint || ReworkBlueprint == null) ? (0) : (ReworkBlueprint.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Builds text of the form CrewMechanicDetails(WorkType: X, CarId: 5) that lists only the
    /// present fields, in declaration order.
    /// </summary>
    public override string ToString()
    {
      var __sb = new TStringBuilder("CrewMechanicDetails(");
      // This flag decides whether a comma separator comes before each field after the first.
      bool __first = true;
      if (__isset.workType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("WorkType: ");
        __sb.Append(WorkType);
      }
      if (__isset.carId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarId: ");
        __sb.Append(CarId);
      }
      if (__isset.disassembleFunds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DisassembleFunds: ");
        __sb.Append(DisassembleFunds);
      }
      if (__isset.disassembleBlueprintPlusPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DisassembleBlueprintPlusPoints: ");
        __sb.Append(DisassembleBlueprintPlusPoints);
      }
      if (__isset.disassembleConsumablesCount) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DisassembleConsumablesCount: ");
        __sb.Append(DisassembleConsumablesCount);
      }
      // A flagged but null item is left out entirely, so the <null> text below never appears in
      // practice.
      if ((InventoryItemOriginal != null) && __isset.inventoryItemOriginal) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("InventoryItemOriginal: ");
        __sb.Append(InventoryItemOriginal== null ? "<null>" : InventoryItemOriginal.ToString());
      }
      if ((InventoryItemNew != null) && __isset.inventoryItemNew) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("InventoryItemNew: ");
        __sb.Append(InventoryItemNew== null ? "<null>" : InventoryItemNew.ToString());
      }
      if (__isset.playerCarId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarId: ");
        __sb.Append(PlayerCarId);
      }
      if ((SpeedupPrice != null) && __isset.speedupPrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SpeedupPrice: ");
        __sb.Append(SpeedupPrice== null ? "<null>" : SpeedupPrice.ToString());
      }
      // The dictionary is passed straight to the builder, so how its contents show depends on
      // TStringBuilder's handling of that object.
      if ((DisassembleConsumables != null) && __isset.disassembleConsumables) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DisassembleConsumables: ");
        __sb.Append(DisassembleConsumables);
      }
      if ((ReworkPrice != null) && __isset.reworkPrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ReworkPrice: ");
        __sb.Append(ReworkPrice== null ? "<null>" : ReworkPrice.ToString());
      }
      if ((ReworkBlueprint != null) && __isset.reworkBlueprint) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ReworkBlueprint: ");
        __sb.Append(ReworkBlueprint== null ? "<null>" : ReworkBlueprint.ToString());
      }
      // The closing parenthesis is added even when no field is present, which gives
      // CrewMechanicDetails().
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
