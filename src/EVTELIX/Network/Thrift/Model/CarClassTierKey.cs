using System;
using Thrift.Protocol;

namespace EVTELIX.Network.Thrift.Model
{

  /// <summary>
  /// Структура для однозначного определения автомобиля (класс и уровень).
  /// </summary>
  #if !SILVERLIGHT && !NETFX_CORE
  [Serializable]
  #endif
  public class CarClassTierKey : TBase
  {
    private CarClass _carClass;
    private Tier _tier;

    public Isset __isset;
    #if !SILVERLIGHT && !NETFX_CORE
    [Serializable]
    #endif
    public struct Isset {
      public bool carClass;
      public bool tier;
    }

    public CarClassTierKey() {
    }

    /// <summary>
    /// Класс автомобиля.
    /// </summary>
    public CarClass CarClass
    {
      get
      {
        return _carClass;
      }
      set
      {
        __isset.carClass = true;
        this._carClass = value;
      }
    }

    /// <summary>
    /// Уровень автомобиля.
    /// </summary>
    public Tier Tier
    {
      get
      {
        return _tier;
      }
      set
      {
        __isset.tier = true;
        this._tier = value;
      }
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
              CarClass = (CarClass)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Tier = (Tier)iprot.ReadI32();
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
      TStruct struc = new TStruct("CarClassTierKey");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.carClass) {
        field.Name = "carClass";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)CarClass);
        oprot.WriteFieldEnd();
      }
      if (__isset.tier) {
        field.Name = "tier";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Tier);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as CarClassTierKey;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.carClass == other.__isset.carClass) && ((!__isset.carClass) || (System.Object.Equals(CarClass, other.CarClass))))
        && ((__isset.tier == other.__isset.tier) && ((!__isset.tier) || (System.Object.Equals(Tier, other.Tier))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.carClass) ? (0) : (CarClass.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.tier) ? (0) : (Tier.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new global::Thrift.Collections.TStringBuilder("CarClassTierKey(");
      bool __first = true;
      if (__isset.carClass) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarClass: ");
        __sb.Append(CarClass);}
      if (__isset.tier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Tier: ");
        __sb.Append(Tier);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
