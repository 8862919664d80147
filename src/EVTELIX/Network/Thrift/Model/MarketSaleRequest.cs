/*
 * Holds a sale request made of a profile version, an inventory item id and two Price values, and
 * moves it to and from a Thrift protocol. Each property setter raises a matching flag in __isset.
 * Write emits only the flagged fields, and the two Price fields must also be non-null. Read
 * assigns through the same setters, so every field that arrives is flagged. Equals, GetHashCode
 * and ToString all check these flags too, so a field that was never set differs from one
 * explicitly set to 0 or null.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class MarketSaleRequest : TBase
  {
    private int _profileVersion;
    private int _inventoryItemId;
    private Price _price;
    private Price _marketSlotPurchasePrice;

    /// <summary>
    /// Flags are set only by the setters and never cleared here; because the struct is public, a
    /// caller can clear a flag so that Write omits that field while its stored value stays.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool profileVersion;
      public bool inventoryItemId;
      public bool price;
      public bool marketSlotPurchasePrice;
    }

    public MarketSaleRequest() {
    }

    public int ProfileVersion
    {
      get
      {
        return _profileVersion;
      }
      // Assigning 0 still raises the flag, so the 0 is written to the wire rather than left out.
      set
      {
        __isset.profileVersion = true;
        this._profileVersion = value;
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

    public Price Price
    {
      get
      {
        return _price;
      }
      // Assigning null raises the flag too; Write and ToString then skip the field through their
      // null check, while Equals still counts it as set.
      set
      {
        __isset.price = true;
        this._price = value;
      }
    }

    public Price MarketSlotPurchasePrice
    {
      get
      {
        return _marketSlotPurchasePrice;
      }
      set
      {
        __isset.marketSlotPurchasePrice = true;
        this._marketSlotPurchasePrice = value;
      }
    }

    /// <summary>
    /// Reads field headers until a Stop marker. An unknown id, or a known id with an unexpected
    /// type, is skipped, so extra or retyped fields from the peer do not break decoding. Fields
    /// absent from the input keep whatever value and flag the instance already had, because nothing
    /// is reset first.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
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
            if (field.Type == TType.I32) {
              InventoryItemId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              // A fresh Price is created before its nested Read, so a reused request never merges
              // new data into an old Price.
              Price = new Price();
              Price.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              MarketSlotPurchasePrice = new Price();
              MarketSlotPurchasePrice.Read(iprot);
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
    /// Writes fields in id order 1 to 4 and reuses one TField, overwriting its name, type and id
    /// before each WriteFieldBegin.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MarketSaleRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.profileVersion) {
        field.Name = "profileVersion";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ProfileVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.inventoryItemId) {
        field.Name = "inventoryItemId";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InventoryItemId);
        oprot.WriteFieldEnd();
      }
      // The null check stops a flagged but null Price from being dereferenced by Price.Write.
      if (Price != null && __isset.price) {
        field.Name = "price";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Price.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (MarketSlotPurchasePrice != null && __isset.marketSlotPurchasePrice) {
        field.Name = "marketSlotPurchasePrice";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        MarketSlotPurchasePrice.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the reading side's field loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Fields are compared only when both sides flag them, and a flag mismatch alone makes the
    /// objects unequal; for example, ProfileVersion set to 0 on one side and unset on the other
    /// gives false.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as MarketSaleRequest;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))))
        && ((__isset.inventoryItemId == other.__isset.inventoryItemId) && ((!__isset.inventoryItemId) || (System.Object.Equals(InventoryItemId, other.InventoryItemId))))
        && ((__isset.price == other.__isset.price) && ((!__isset.price) || (System.Object.Equals(Price, other.Price))))
        && ((__isset.marketSlotPurchasePrice == other.__isset.marketSlotPurchasePrice) && ((!__isset.marketSlotPurchasePrice) || (System.Object.Equals(MarketSlotPurchasePrice, other.MarketSlotPurchasePrice))));
    }

    /// <summary>
    /// Mixes the fields in a fixed order with multiplier 397; unchecked lets overflow wrap, and
    /// unset fields add 0. With only ProfileVersion = 5 set: 5, then 5*397 = 1985, then 788045,
    /// then 312853865.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((__isset.profileVersion) ? ProfileVersion.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ ((__isset.inventoryItemId) ? InventoryItemId.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ ((__isset.price && Price != null) ? Price.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ ((__isset.marketSlotPurchasePrice && MarketSlotPurchasePrice != null) ? MarketSlotPurchasePrice.GetHashCode() : 0);
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only the flagged fields, and the __first flag places ", " between entries but not
    /// before the first one.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MarketSaleRequest(");
      bool __first = true;
      if (__isset.profileVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProfileVersion: ");
        __sb.Append(ProfileVersion);
      }
      if (__isset.inventoryItemId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("InventoryItemId: ");
        __sb.Append(InventoryItemId);
      }
      if (Price != null && __isset.price) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Price: ");
        __sb.Append(Price== null ? "<null>" : Price.ToString());
      }
      if (MarketSlotPurchasePrice != null && __isset.marketSlotPurchasePrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MarketSlotPurchasePrice: ");
        __sb.Append(MarketSlotPurchasePrice== null ? "<null>" : MarketSlotPurchasePrice.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
