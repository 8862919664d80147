/*
 * Describes a car upgrade offer made of a potential rank, two Price values and an integer
 * expiration time, and reads and writes it over a Thrift protocol stream. Setters raise flags in
 * __isset that gate writing, comparison, hashing and printing. The two Price fields are nested
 * structs whose wire form and equality come from Price itself. Field IDs are 1 to 4.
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
  public class CarUpgradeOffer : TBase
  {
    private int _potentialRank;
    private Price _fullPrice;
    private Price _purchasePrice;
    private int _expirationTime;

    /// <summary>
    /// Flags start false; assigning through any property, including assigning null to a price, sets
    /// them.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool potentialRank;
      public bool fullPrice;
      public bool purchasePrice;
      public bool expirationTime;
    }

    public CarUpgradeOffer() {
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

    public Price FullPrice
    {
      get
      {
        return _fullPrice;
      }
      set
      {
        __isset.fullPrice = true;
        this._fullPrice = value;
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

    public int ExpirationTime
    {
      get
      {
        return _expirationTime;
      }
      set
      {
        __isset.expirationTime = true;
        this._expirationTime = value;
      }
    }

    /// <summary>
    /// Reads fields until the stop marker, accepting I32 for IDs 1 and 4 and a struct for IDs 2 and
    /// 3. Mismatched types and unknown IDs are skipped. Fields missing from the message keep their
    /// previous values and flags.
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
              PotentialRank = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A new Price is built for each occurrence, so a repeated ID 2 replaces the earlier
              // object rather than merging into it.
              FullPrice = new Price();
              FullPrice.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              PurchasePrice = new Price();
              PurchasePrice.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              ExpirationTime = iprot.ReadI32();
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
      TStruct struc = new TStruct("CarUpgradeOffer");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.potentialRank) {
        field.Name = "potentialRank";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PotentialRank);
        oprot.WriteFieldEnd();
      }
      // A price is written only when flagged and non-null, so a null price assigned through the
      // property disappears on the wire.
      if (FullPrice != null && __isset.fullPrice) {
        field.Name = "fullPrice";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        FullPrice.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PurchasePrice != null && __isset.purchasePrice) {
        field.Name = "purchasePrice";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        PurchasePrice.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.expirationTime) {
        field.Name = "expirationTime";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ExpirationTime);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Price fields are compared with System.Object.Equals, which treats two nulls as equal and
    /// otherwise calls Price's own Equals. Two offers with FullPrice flagged and null on both sides
    /// are therefore equal.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CarUpgradeOffer;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.potentialRank == other.__isset.potentialRank) && ((!__isset.potentialRank) || (System.Object.Equals(PotentialRank, other.PotentialRank))))
        && ((__isset.fullPrice == other.__isset.fullPrice) && ((!__isset.fullPrice) || (System.Object.Equals(FullPrice, other.FullPrice))))
        && ((__isset.purchasePrice == other.__isset.purchasePrice) && ((!__isset.purchasePrice) || (System.Object.Equals(PurchasePrice, other.PurchasePrice))))
        && ((__isset.expirationTime == other.__isset.expirationTime) && ((!__isset.expirationTime) || (System.Object.Equals(ExpirationTime, other.ExpirationTime))));
    }

    /// <summary>
    /// Folds fields as hash * 397 XOR fieldHash, with unset or null prices adding 0. Example with
    /// only PotentialRank 3 set: 3, then 1191, 472827 and finally 187712319, which still fits in an
    /// int.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.potentialRank) ? 0 : (PotentialRank.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.fullPrice || FullPrice == null) ? 0 : (FullPrice.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.purchasePrice || PurchasePrice == null) ? 0 : (PurchasePrice.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.expirationTime) ? 0 : (ExpirationTime.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Prints flagged, non-null fields in ID order, such as "CarUpgradeOffer(PotentialRank: 3,
    /// ExpirationTime: 60)"; the price entries use Price.ToString.
    /// </summary>
    public override string ToString() {
      var __sb = new StringBuilder("CarUpgradeOffer(");
      bool __first = true;
      if (__isset.potentialRank) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PotentialRank: ");
        __sb.Append(PotentialRank);
      }
      if (FullPrice != null && __isset.fullPrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FullPrice: ");
        __sb.Append(FullPrice== null ? "<null>" : FullPrice.ToString());
      }
      if (PurchasePrice != null && __isset.purchasePrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PurchasePrice: ");
        __sb.Append(PurchasePrice== null ? "<null>" : PurchasePrice.ToString());
      }
      if (__isset.expirationTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ExpirationTime: ");
        __sb.Append(ExpirationTime);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
