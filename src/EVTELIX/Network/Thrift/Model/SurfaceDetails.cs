using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Surface details
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class SurfaceDetails : TBase
  {
    private Surface _surface;
    private int _frictionMultiplier;
    private int _wheelRollFriction;

    public Surface Surface
    {
      get
      {
        return _surface;
      }
      set
      {
        __isset.surface = true;
        this._surface = value;
      }
    }

    public int FrictionMultiplier
    {
      get
      {
        return _frictionMultiplier;
      }
      set
      {
        __isset.frictionMultiplier = true;
        this._frictionMultiplier = value;
      }
    }

    public int WheelRollFriction
    {
      get
      {
        return _wheelRollFriction;
      }
      set
      {
        __isset.wheelRollFriction = true;
        this._wheelRollFriction = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool surface;
      public bool frictionMultiplier;
      public bool wheelRollFriction;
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
              Surface = (Surface)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              FrictionMultiplier = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              WheelRollFriction = iprot.ReadI32();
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
      TStruct struc = new TStruct("SurfaceDetails");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.surface) {
        field.Name = "surface";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Surface);
        oprot.WriteFieldEnd();
      }
      if (__isset.frictionMultiplier) {
        field.Name = "frictionMultiplier";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FrictionMultiplier);
        oprot.WriteFieldEnd();
      }
      if (__isset.wheelRollFriction) {
        field.Name = "wheelRollFriction";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WheelRollFriction);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as SurfaceDetails;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.surface == other.__isset.surface) && ((!__isset.surface) || (System.Object.Equals(Surface, other.Surface))))
        && ((__isset.frictionMultiplier == other.__isset.frictionMultiplier) && ((!__isset.frictionMultiplier) || (System.Object.Equals(FrictionMultiplier, other.FrictionMultiplier))))
        && ((__isset.wheelRollFriction == other.__isset.wheelRollFriction) && ((!__isset.wheelRollFriction) || (System.Object.Equals(WheelRollFriction, other.WheelRollFriction))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.surface ? 0 : Surface.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.frictionMultiplier ? 0 : FrictionMultiplier.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.wheelRollFriction ? 0 : WheelRollFriction.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      var tmp16 = new TStringBuilder("SurfaceDetails(");
      bool __first = true;
      if (__isset.surface)
      {
        if(!__first) { tmp16.Append(", "); }
        __first = false;
        tmp16.Append("Surface: ");
        tmp16.Append(Surface);
      }
      if (__isset.frictionMultiplier)
      {
        if(!__first) { tmp16.Append(", "); }
        __first = false;
        tmp16.Append("FrictionMultiplier: ");
        tmp16.Append(FrictionMultiplier);
      }
      if (__isset.wheelRollFriction)
      {
        if(!__first) { tmp16.Append(", "); }
        __first = false;
        tmp16.Append("WheelRollFriction: ");
        tmp16.Append(WheelRollFriction);
      }
      tmp16.Append(")");
      return tmp16.ToString();
    }

  }

}
