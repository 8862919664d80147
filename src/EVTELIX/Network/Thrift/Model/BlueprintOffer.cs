using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class BlueprintOffer : TBase
  {
    private int _discountInPercent;
    private Price _fullPrice;
    private Price _discountPrice;
    private UpgradeBlueprint _upgradeBlueprint;
    private long _playerCarId;

    public int DiscountInPercent
    {
      get
      {
        return _discountInPercent;
      }
      set
      {
        __isset.discountInPercent = true;
        this._discountInPercent = value;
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

    public Price DiscountPrice
    {
      get
      {
        return _discountPrice;
      }
      set
      {
        __isset.discountPrice = true;
        this._discountPrice = value;
      }
    }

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


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool discountInPercent;
      public bool fullPrice;
      public bool discountPrice;
      public bool upgradeBlueprint;
      public bool playerCarId;
    }

    public BlueprintOffer() {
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
            if (field.Type == TType.I32) {
              DiscountInPercent = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              FullPrice = new Price();
              FullPrice.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              DiscountPrice = new Price();
              DiscountPrice.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              UpgradeBlueprint = new UpgradeBlueprint();
              UpgradeBlueprint.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I64) {
              PlayerCarId = iprot.ReadI64();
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
      TStruct struc = new TStruct("BlueprintOffer");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.discountInPercent) {
        field.Name = "discountInPercent";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DiscountInPercent);
        oprot.WriteFieldEnd();
      }
      if (FullPrice != null && __isset.fullPrice) {
        field.Name = "fullPrice";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        FullPrice.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (DiscountPrice != null && __isset.discountPrice) {
        field.Name = "discountPrice";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        DiscountPrice.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (UpgradeBlueprint != null && __isset.upgradeBlueprint) {
        field.Name = "upgradeBlueprint";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        UpgradeBlueprint.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarId) {
        field.Name = "playerCarId";
        field.Type = TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as BlueprintOffer;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.discountInPercent == other.__isset.discountInPercent) && ((!__isset.discountInPercent) || (System.Object.Equals(DiscountInPercent, other.DiscountInPercent))))
        && ((__isset.fullPrice == other.__isset.fullPrice) && ((!__isset.fullPrice) || (System.Object.Equals(FullPrice, other.FullPrice))))
        && ((__isset.discountPrice == other.__isset.discountPrice) && ((!__isset.discountPrice) || (System.Object.Equals(DiscountPrice, other.DiscountPrice))))
        && ((__isset.upgradeBlueprint == other.__isset.upgradeBlueprint) && ((!__isset.upgradeBlueprint) || (System.Object.Equals(UpgradeBlueprint, other.UpgradeBlueprint))))
        && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.discountInPercent) ? 0 : (DiscountInPercent.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.fullPrice || FullPrice == null) ? 0 : (FullPrice.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.discountPrice || DiscountPrice == null) ? 0 : (DiscountPrice.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.upgradeBlueprint || UpgradeBlueprint == null) ? 0 : (UpgradeBlueprint.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.playerCarId) ? 0 : (PlayerCarId.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("BlueprintOffer(");
      bool __first = true;
      if (__isset.discountInPercent) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DiscountInPercent: ");
        __sb.Append(DiscountInPercent);
      }
      if (FullPrice != null && __isset.fullPrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FullPrice: ");
        __sb.Append(FullPrice== null ? "<null>" : FullPrice.ToString());
      }
      if (DiscountPrice != null && __isset.discountPrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DiscountPrice: ");
        __sb.Append(DiscountPrice== null ? "<null>" : DiscountPrice.ToString());
      }
      if (UpgradeBlueprint != null && __isset.upgradeBlueprint) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UpgradeBlueprint: ");
        __sb.Append(UpgradeBlueprint== null ? "<null>" : UpgradeBlueprint.ToString());
      }
      if (__isset.playerCarId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarId: ");
        __sb.Append(PlayerCarId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
