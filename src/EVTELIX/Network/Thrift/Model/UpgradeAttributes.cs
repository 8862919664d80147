/*
 * Holds an upgrade's eight signed-byte stats, a 16-bit schema value and three price maps keyed by
 * UpgradeBlueprintType, and moves them to and from a Thrift protocol stream. Each property setter
 * raises the matching flag in __isset. Write, Equals, GetHashCode and ToString all consult those
 * flags, so a field counts only once it has been assigned, whether by caller code or by Read. Read
 * walks the incoming fields by ID and assigns through the setters. Write emits the set fields in
 * ascending ID order (1 to 8, then 11, 14, 16 and 18) and ends with a stop marker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Thrift.Protocol;
using Thrift.Transport;
using Thrift.Collections;


namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// The field IDs used in Read and Write must match the peer's; changing an ID on one side makes
  /// that field unreadable to the other, which would skip it as unknown.
  /// </summary>
  [Serializable]
  public class UpgradeAttributes : TBase
  {
    /// <summary>
    /// Each backing field is meaningful only while its same-named __isset flag is true; a 0 here
    /// with the flag false is treated as absent, not as the value 0.
    /// </summary>
    private sbyte _power;
    private sbyte _torque;
    private sbyte _weight;
    private sbyte _durability;
    private sbyte _grip;
    private sbyte _nitroTorque;
    private sbyte _nitroDuration;
    private sbyte _shiftTime;
    private short _defaultSchema;
    /// <summary>
    /// The map setters keep the caller's dictionary reference, so later changes the caller makes to
    /// that dictionary show up in Write, Equals and ToString.
    /// </summary>
    private Dictionary<UpgradeBlueprintType, Price> _blueprintSalePrice;
    private Dictionary<UpgradeBlueprintType, Price> _salePrice;
    private Dictionary<UpgradeBlueprintType, Price> _installPrice;

    /// <summary>
    /// This is public, so callers can clear a flag directly; clearing it hides the value from
    /// Write, Equals, GetHashCode and ToString while the backing field keeps its contents.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// Every flag defaults to false, so a freshly constructed object writes only the struct header
    /// and stop marker, and prints as UpgradeAttributes().
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool power;
      public bool torque;
      public bool weight;
      public bool durability;
      public bool grip;
      public bool nitroTorque;
      public bool nitroDuration;
      public bool shiftTime;
      public bool defaultSchema;
      public bool blueprintSalePrice;
      public bool salePrice;
      public bool installPrice;
    }

    /// <summary>
    /// Leaves every field unset; nothing is sent until a property is assigned or Read fills it.
    /// </summary>
    public UpgradeAttributes() {
    }

    public sbyte Power
    {
      get
      {
        return _power;
      }
      set
      {
        // Any assignment raises the flag, including the default 0, so an explicit zero is written
        // and compared while a never-assigned field is not.
        __isset.power = true;
        this._power = value;
      }
    }

    public sbyte Torque
    {
      get
      {
        return _torque;
      }
      set
      {
        __isset.torque = true;
        this._torque = value;
      }
    }

    public sbyte Weight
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

    public sbyte Durability
    {
      get
      {
        return _durability;
      }
      set
      {
        __isset.durability = true;
        this._durability = value;
      }
    }

    public sbyte Grip
    {
      get
      {
        return _grip;
      }
      set
      {
        __isset.grip = true;
        this._grip = value;
      }
    }

    public sbyte NitroTorque
    {
      get
      {
        return _nitroTorque;
      }
      set
      {
        __isset.nitroTorque = true;
        this._nitroTorque = value;
      }
    }

    public sbyte NitroDuration
    {
      get
      {
        return _nitroDuration;
      }
      set
      {
        __isset.nitroDuration = true;
        this._nitroDuration = value;
      }
    }

    public sbyte ShiftTime
    {
      get
      {
        return _shiftTime;
      }
      set
      {
        __isset.shiftTime = true;
        this._shiftTime = value;
      }
    }

    public short DefaultSchema
    {
      get
      {
        return _defaultSchema;
      }
      set
      {
        __isset.defaultSchema = true;
        this._defaultSchema = value;
      }
    }

    public Dictionary<UpgradeBlueprintType, Price> BlueprintSalePrice
    {
      get
      {
        return _blueprintSalePrice;
      }
      set
      {
        // Assigning null still raises the flag; Write and ToString then skip the field because
        // they also test for null.
        __isset.blueprintSalePrice = true;
        this._blueprintSalePrice = value;
      }
    }

    public Dictionary<UpgradeBlueprintType, Price> SalePrice
    {
      get
      {
        return _salePrice;
      }
      set
      {
        __isset.salePrice = true;
        this._salePrice = value;
      }
    }

    public Dictionary<UpgradeBlueprintType, Price> InstallPrice
    {
      get
      {
        return _installPrice;
      }
      set
      {
        __isset.installPrice = true;
        this._installPrice = value;
      }
    }

    /// <summary>
    /// Merges one struct from iprot into this object. Fields absent from the stream keep the value
    /// and flag they had before the call, so a reused instance carries old data forward unless it
    /// is reset first.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // The loop ends only when a field of type Stop arrives; every other field, known or not,
        // is consumed before the next iteration.
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A known ID that arrives with an unexpected wire type is skipped rather than read,
            // leaving that field unchanged and its flag as it was.
            if (field.Type == TType.Byte) {
              // ReadByte yields an sbyte, matching the property type, so these stats range from
              // -128 to 127.
              Power = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Byte) {
              Torque = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Byte) {
              Weight = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Byte) {
              Durability = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Byte) {
              Grip = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Byte) {
              NitroTorque = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Byte) {
              NitroDuration = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Byte) {
              ShiftTime = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I16) {
              DefaultSchema = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.Map) {
              {
                // A fresh dictionary replaces any earlier one, so if the map field appears twice
                // in a stream only the last occurrence survives.
                BlueprintSalePrice = new Dictionary<UpgradeBlueprintType, Price>();
                TMap _map17 = iprot.ReadMapBegin();
                // The count comes from the map header; a count of 0 leaves an empty dictionary
                // that is still flagged as set.
                for( int _i18 = 0; _i18 < _map17.Count; ++_i18)
                {
                  UpgradeBlueprintType _key19;
                  Price _val20;
                  // The I32 key is cast to the enum with no range check, so numbers the enum does
                  // not name are kept as they are. A repeated key overwrites the earlier Price
                  // because the indexer is used rather than Add.
                  _key19 = (UpgradeBlueprintType)iprot.ReadI32();
                  _val20 = new Price();
                  // Each value is a nested struct read by Price.Read, which must leave the stream
                  // positioned at the next key for the loop to stay aligned.
                  _val20.Read(iprot);
                  BlueprintSalePrice[_key19] = _val20;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Map) {
              {
                SalePrice = new Dictionary<UpgradeBlueprintType, Price>();
                TMap _map21 = iprot.ReadMapBegin();
                for( int _i22 = 0; _i22 < _map21.Count; ++_i22)
                {
                  UpgradeBlueprintType _key23;
                  Price _val24;
                  _key23 = (UpgradeBlueprintType)iprot.ReadI32();
                  _val24 = new Price();
                  _val24.Read(iprot);
                  SalePrice[_key23] = _val24;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.Map) {
              {
                InstallPrice = new Dictionary<UpgradeBlueprintType, Price>();
                TMap _map25 = iprot.ReadMapBegin();
                for( int _i26 = 0; _i26 < _map25.Count; ++_i26)
                {
                  UpgradeBlueprintType _key27;
                  Price _val28;
                  _key27 = (UpgradeBlueprintType)iprot.ReadI32();
                  _val28 = new Price();
                  _val28.Read(iprot);
                  InstallPrice[_key27] = _val28;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, such as 9, 10 or 12, are skipped, so data from a peer that sends extra
          // fields still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes only the flagged fields, in ascending ID order, then a stop field; the order here is
    /// independent of the order in which properties were assigned.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("UpgradeAttributes");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field; its Name, Type and ID are overwritten
      // before each WriteFieldBegin.
      TField field = new TField();
      if (__isset.power) {
        field.Name = "power";
        field.Type = TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Power);
        oprot.WriteFieldEnd();
      }
      if (__isset.torque) {
        field.Name = "torque";
        field.Type = TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Torque);
        oprot.WriteFieldEnd();
      }
      if (__isset.weight) {
        field.Name = "weight";
        field.Type = TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Weight);
        oprot.WriteFieldEnd();
      }
      if (__isset.durability) {
        field.Name = "durability";
        field.Type = TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Durability);
        oprot.WriteFieldEnd();
      }
      if (__isset.grip) {
        field.Name = "grip";
        field.Type = TType.Byte;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Grip);
        oprot.WriteFieldEnd();
      }
      if (__isset.nitroTorque) {
        field.Name = "nitroTorque";
        field.Type = TType.Byte;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(NitroTorque);
        oprot.WriteFieldEnd();
      }
      if (__isset.nitroDuration) {
        field.Name = "nitroDuration";
        field.Type = TType.Byte;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(NitroDuration);
        oprot.WriteFieldEnd();
      }
      if (__isset.shiftTime) {
        field.Name = "shiftTime";
        field.Type = TType.Byte;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ShiftTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.defaultSchema) {
        field.Name = "defaultSchema";
        field.Type = TType.I16;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(DefaultSchema);
        oprot.WriteFieldEnd();
      }
      // Both checks are needed here: the flag says the map was assigned, and the null test avoids
      // dereferencing a map that was set to null.
      if (BlueprintSalePrice != null && __isset.blueprintSalePrice) {
        field.Name = "blueprintSalePrice";
        field.Type = TType.Map;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        {
          // The header declares I32 keys and struct values and takes its count before the loop.
          // The loop then writes that many pairs, in the dictionary's enumeration order, with each
          // key written as its int value followed by the Price struct.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, BlueprintSalePrice.Count));
          foreach (UpgradeBlueprintType _iter29 in BlueprintSalePrice.Keys)
          {
            oprot.WriteI32((int)_iter29);
            BlueprintSalePrice[_iter29].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (SalePrice != null && __isset.salePrice) {
        field.Name = "salePrice";
        field.Type = TType.Map;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, SalePrice.Count));
          foreach (UpgradeBlueprintType _iter30 in SalePrice.Keys)
          {
            oprot.WriteI32((int)_iter30);
            SalePrice[_iter30].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (InstallPrice != null && __isset.installPrice) {
        field.Name = "installPrice";
        field.Type = TType.Map;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, InstallPrice.Count));
          foreach (UpgradeBlueprintType _iter31 in InstallPrice.Keys)
          {
            oprot.WriteI32((int)_iter31);
            InstallPrice[_iter31].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two objects are equal when every field has the same flag on both sides and, where a field is
    /// set, the same value. Unset fields are ignored, so a cleared Power holding 3 matches an unset
    /// Power holding 0. The maps are compared with TCollections.Equals instead of by reference.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as UpgradeAttributes;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.power == other.__isset.power) && ((!__isset.power) || (System.Object.Equals(Power, other.Power))))
        && ((__isset.torque == other.__isset.torque) && ((!__isset.torque) || (System.Object.Equals(Torque, other.Torque))))
        && ((__isset.weight == other.__isset.weight) && ((!__isset.weight) || (System.Object.Equals(Weight, other.Weight))))
        && ((__isset.durability == other.__isset.durability) && ((!__isset.durability) || (System.Object.Equals(Durability, other.Durability))))
        && ((__isset.grip == other.__isset.grip) && ((!__isset.grip) || (System.Object.Equals(Grip, other.Grip))))
        && ((__isset.nitroTorque == other.__isset.nitroTorque) && ((!__isset.nitroTorque) || (System.Object.Equals(NitroTorque, other.NitroTorque))))
        && ((__isset.nitroDuration == other.__isset.nitroDuration) && ((!__isset.nitroDuration) || (System.Object.Equals(NitroDuration, other.NitroDuration))))
        && ((__isset.shiftTime == other.__isset.shiftTime) && ((!__isset.shiftTime) || (System.Object.Equals(ShiftTime, other.ShiftTime))))
        && ((__isset.defaultSchema == other.__isset.defaultSchema) && ((!__isset.defaultSchema) || (System.Object.Equals(DefaultSchema, other.DefaultSchema))))
        && ((__isset.blueprintSalePrice == other.__isset.blueprintSalePrice) && ((!__isset.blueprintSalePrice) || (TCollections.Equals(BlueprintSalePrice, other.BlueprintSalePrice))))
        && ((__isset.salePrice == other.__isset.salePrice) && ((!__isset.salePrice) || (TCollections.Equals(SalePrice, other.SalePrice))))
        && ((__isset.installPrice == other.__isset.installPrice) && ((!__isset.installPrice) || (TCollections.Equals(InstallPrice, other.InstallPrice))));
    }

    /// <summary>
    /// Mirrors Equals so that equal objects hash alike. Each unset field contributes 0, and each
    /// set field is folded in as hash*397 XOR its own hash, in the fixed order below. With every
    /// flag false the result is 0; unchecked lets the multiplication wrap instead of throwing.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.power ? 0 : (Power.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.torque ? 0 : (Torque.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.weight ? 0 : (Weight.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.durability ? 0 : (Durability.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.grip ? 0 : (Grip.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.nitroTorque ? 0 : (NitroTorque.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.nitroDuration ? 0 : (NitroDuration.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.shiftTime ? 0 : (ShiftTime.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.defaultSchema ? 0 : (DefaultSchema.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.blueprintSalePrice ? 0 : (TCollections.GetHashCode(BlueprintSalePrice)));
        hashcode = (hashcode * 397) ^ (!__isset.salePrice ? 0 : (TCollections.GetHashCode(SalePrice)));
        hashcode = (hashcode * 397) ^ (!__isset.installPrice ? 0 : (TCollections.GetHashCode(InstallPrice)));
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only the set fields, as Name: value separated by commas; with only Power set to 5 the
    /// text is UpgradeAttributes(Power: 5).
    /// </summary>
    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("UpgradeAttributes(");
      // __first suppresses the separator before the first field that is emitted, whichever field
      // that turns out to be.
      bool __first = true;
      if (__isset.power) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Power: ");
        __sb.Append(Power);
      }
      if (__isset.torque) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Torque: ");
        __sb.Append(Torque);
      }
      if (__isset.weight) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Weight: ");
        __sb.Append(Weight);
      }
      if (__isset.durability) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Durability: ");
        __sb.Append(Durability);
      }
      if (__isset.grip) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Grip: ");
        __sb.Append(Grip);
      }
      if (__isset.nitroTorque) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("NitroTorque: ");
        __sb.Append(NitroTorque);
      }
      if (__isset.nitroDuration) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("NitroDuration: ");
        __sb.Append(NitroDuration);
      }
      if (__isset.shiftTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ShiftTime: ");
        __sb.Append(ShiftTime);
      }
      if (__isset.defaultSchema) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DefaultSchema: ");
        __sb.Append(DefaultSchema);
      }
      // As in Write, a map flagged as set but holding null is left out of the text.
      if (BlueprintSalePrice != null && __isset.blueprintSalePrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BlueprintSalePrice: ");
        __sb.Append(BlueprintSalePrice);
      }
      if (SalePrice != null && __isset.salePrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SalePrice: ");
        __sb.Append(SalePrice);
      }
      if (InstallPrice != null && __isset.installPrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("InstallPrice: ");
        __sb.Append(InstallPrice);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
