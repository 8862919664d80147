/*
 * Describes a tuning test drive key as a Distance and a Surface, both enums carried on the wire as
 * I32 values under field ids 1 and 2. Each setter flags its field in __isset. Read casts incoming
 * ints back to the enums, and Write sends only flagged fields. Equals and GetHashCode also ignore
 * unset fields, so two keys with the same flagged values compare equal and hash alike.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Client.Thrift.Model
{
  [Serializable]
  public class TuningTestdriveKey : TBase
  {
    private global::EVTELIX.Network.Thrift.Model.Distance _distance;
    private global::EVTELIX.Network.Thrift.Model.Surface _surface;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool distance;
      public bool surface;
    }

    public global::EVTELIX.Network.Thrift.Model.Distance Distance
    {
      get
      {
        return _distance;
      }
      set
      {
        __isset.distance = true;
        this._distance = value;
      }
    }

    public global::EVTELIX.Network.Thrift.Model.Surface Surface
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

    /// <summary>
    /// The enum cast accepts any int read, including values with no named member. Fields with
    /// another wire type or an unknown id are skipped.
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
              Distance = (global::EVTELIX.Network.Thrift.Model.Distance)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Surface = (global::EVTELIX.Network.Thrift.Model.Surface)iprot.ReadI32();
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
      TStruct struc = new TStruct("TuningTestdriveKey");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // An unset field is omitted, so a reader sees it as absent rather than as the enum's zero
      // value.
      if (__isset.distance) {
        field.Name = "distance";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Distance);
        oprot.WriteFieldEnd();
      }
      if (__isset.surface) {
        field.Name = "surface";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Surface);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// A key with only Distance set never equals one with both fields set, even when that Surface
    /// value is the default.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as TuningTestdriveKey;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.distance == other.__isset.distance) && ((!__isset.distance) || (System.Object.Equals(Distance, other.Distance))))
        && ((__isset.surface == other.__isset.surface) && ((!__isset.surface) || (System.Object.Equals(Surface, other.Surface))));
    }

    /// <summary>
    /// Field order matters: Distance is mixed in first and multiplied by 397 before Surface is
    /// XORed in, so swapping the two values generally changes the hash.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.distance) ? (0) : (Distance.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.surface) ? (0) : (Surface.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// With neither field set, the result is "TuningTestdriveKey()".
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("TuningTestdriveKey(");
      bool __first = true;
      if (__isset.distance) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Distance: ");
        __sb.Append(Distance);
      }
      if (__isset.surface) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Surface: ");
        __sb.Append(Surface);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
