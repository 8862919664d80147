using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Suspension tuning attribute
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class SuspensionTuningAttribute : TBase
  {
    private SuspensionTuningLevel _level;
    private Price _installPrice;
    private Price _salePrice;

    public SuspensionTuningLevel Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
      }
    }

    public Price InstallPrice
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

    public Price SalePrice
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


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool level;
      public bool installPrice;
      public bool salePrice;
    }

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
              Level = (SuspensionTuningLevel)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              InstallPrice = new Price();
              InstallPrice.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              SalePrice = new Price();
              SalePrice.Read(iprot);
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
      TStruct struc = new TStruct("SuspensionTuningAttribute");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.level) {
        field.Name = "level";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Level);
        oprot.WriteFieldEnd();
      }
      if (InstallPrice != null && __isset.installPrice) {
        field.Name = "installPrice";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        InstallPrice.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (SalePrice != null && __isset.salePrice) {
        field.Name = "salePrice";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        SalePrice.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as SuspensionTuningAttribute;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.level == other.__isset.level) && ((!__isset.level) || (System.Object.Equals(Level, other.Level))))
        && ((__isset.installPrice == other.__isset.installPrice) && ((!__isset.installPrice) || (System.Object.Equals(InstallPrice, other.InstallPrice))))
        && ((__isset.salePrice == other.__isset.salePrice) && ((!__isset.salePrice) || (System.Object.Equals(SalePrice, other.SalePrice))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.level ? 0 : Level.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.installPrice || InstallPrice == null ? 0 : InstallPrice.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.salePrice || SalePrice == null ? 0 : SalePrice.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      var tmp19 = new TStringBuilder("SuspensionTuningAttribute(");
      bool __first = true;
      if (__isset.level)
      {
        if(!__first) { tmp19.Append(", "); }
        __first = false;
        tmp19.Append("Level: ");
        tmp19.Append(Level);
      }
      if (InstallPrice != null && __isset.installPrice)
      {
        if(!__first) { tmp19.Append(", "); }
        __first = false;
        tmp19.Append("InstallPrice: ");
        tmp19.Append(InstallPrice == null ? "<null>" : InstallPrice.ToString());
      }
      if (SalePrice != null && __isset.salePrice)
      {
        if(!__first) { tmp19.Append(", "); }
        __first = false;
        tmp19.Append("SalePrice: ");
        tmp19.Append(SalePrice == null ? "<null>" : SalePrice.ToString());
      }
      tmp19.Append(")");
      return tmp19.ToString();
    }

  }

}
