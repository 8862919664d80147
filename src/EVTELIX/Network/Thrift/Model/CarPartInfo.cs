/*
 * Holds three integer-coded values for a car part (finish type, colour and variant) and moves them
 * to and from a Thrift protocol stream. Every property setter also raises its flag in __isset.
 * Those flags, not the values, decide what Write emits, what Equals compares, what GetHashCode
 * mixes in and what ToString prints. Read fills the object through the same setters, so a field
 * present in the input is marked set, while absent fields keep their earlier value and flag.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class CarPartInfo : TBase
  {
    private PaintFinishType _finishType;
    private int _color;
    private CustomizationVariant _carPartVariant;

    public PaintFinishType FinishType
    {
      get
      {
        return _finishType;
      }
      set
      {
        __isset.finishType = true;
        this._finishType = value;
      }
    }

    public int Color
    {
      get
      {
        return _color;
      }
      set
      {
        __isset.color = true;
        this._color = value;
      }
    }

    public CustomizationVariant CarPartVariant
    {
      get
      {
        return _carPartVariant;
      }
      set
      {
        __isset.carPartVariant = true;
        this._carPartVariant = value;
      }
    }


    /// <summary>
    /// Records which properties were assigned. A default value such as Color 0 counts as absent
    /// until a setter or Read assigns it.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool finishType;
      public bool color;
      public bool carPartVariant;
    }

    /// <summary>
    /// Reads fields until a Stop marker, in whatever order they arrive. A known ID with an
    /// unexpected wire type, or an unknown ID, is skipped so the stream stays aligned for the next
    /// field.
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
              // The raw 32-bit value is cast straight to the enum, so a number with no named
              // member is kept as it is.
              FinishType = (PaintFinishType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Color = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              CarPartVariant = (CustomizationVariant)iprot.ReadI32();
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
    /// Writes only flagged fields, in ID order 1 to 3, refilling one TField instance for each. It
    /// then writes the Stop marker that ends the reading loop on the other side.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CarPartInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.finishType) {
        field.Name = "finishType";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)FinishType);
        oprot.WriteFieldEnd();
      }
      if (__isset.color) {
        field.Name = "color";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Color);
        oprot.WriteFieldEnd();
      }
      if (__isset.carPartVariant) {
        field.Name = "carPartVariant";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)CarPartVariant);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two objects match only if every flag agrees and the flagged values are equal. So Color set
    /// to 0 differs from Color never set, even though both hold 0.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CarPartInfo;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.finishType == other.__isset.finishType) && ((!__isset.finishType) || (System.Object.Equals(FinishType, other.FinishType))))
        && ((__isset.color == other.__isset.color) && ((!__isset.color) || (System.Object.Equals(Color, other.Color))))
        && ((__isset.carPartVariant == other.__isset.carPartVariant) && ((!__isset.carPartVariant) || (System.Object.Equals(CarPartVariant, other.CarPartVariant))));
    }

    /// <summary>
    /// Worked example with only Color = 5 set: field 1 gives 0 ^ 0 = 0, field 2 gives 0*397 ^ 5 =
    /// 5, and field 3 gives 5*397 ^ 0 = 1985. Unset fields add 0 but still multiply the running
    /// value.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.finishType) ? (0) : FinishType.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.color) ? (0) : Color.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carPartVariant) ? (0) : CarPartVariant.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only flagged fields, putting a comma before every entry after the first. With none set
    /// the result is "CarPartInfo()".
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("CarPartInfo(");
      bool __first = true;
      if (__isset.finishType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FinishType: ");
        __sb.Append(FinishType);
      }
      if (__isset.color) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Color: ");
        __sb.Append(Color);
      }
      if (__isset.carPartVariant) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarPartVariant: ");
        __sb.Append(CarPartVariant);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
