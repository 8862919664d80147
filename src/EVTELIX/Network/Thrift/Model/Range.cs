/*
 * Carries an optional pair of integer bounds and a unit flag and serializes them with Thrift.
 * Setters mark each field in __isset. Read fills fields by ID until a Stop marker, skipping
 * mismatched types and unknown IDs, and Write emits only set fields in ID order. Equals,
 * GetHashCode and ToString consider only set fields.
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
  public class Range : TBase
  {
    /// <summary>
    /// No check ties Min to Max: any pair is accepted, including Min greater than Max. Unset bounds
    /// read as 0.
    /// </summary>
    private int _min;
    private int _max;
    private bool _metricUnits;

    public int Min
    {
      get
      {
        return _min;
      }
      set
      {
        __isset.min = true;
        this._min = value;
      }
    }

    public int Max
    {
      get
      {
        return _max;
      }
      set
      {
        __isset.max = true;
        this._max = value;
      }
    }

    public bool MetricUnits
    {
      get
      {
        return _metricUnits;
      }
      set
      {
        __isset.metricUnits = true;
        this._metricUnits = value;
      }
    }


    /// <summary>
    /// All three fields are value types, so these flags are the only way to tell an assigned 0 or
    /// false from an absent field.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool min;
      public bool max;
      public bool metricUnits;
    }

    /// <summary>
    /// A field with the right ID but the wrong wire type, such as Min arriving as I64, is skipped,
    /// and its flag stays false.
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
              Min = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Max = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Bool) {
              MetricUnits = iprot.ReadBool();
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
    /// Every set field is written even when it holds 0 or false. An object with no flags set
    /// produces a struct holding only the Stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Range");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.min) {
        field.Name = "min";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Min);
        oprot.WriteFieldEnd();
      }
      if (__isset.max) {
        field.Name = "max";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Max);
        oprot.WriteFieldEnd();
      }
      if (__isset.metricUnits) {
        field.Name = "metricUnits";
        field.Type = TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(MetricUnits);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Fields unset on both sides are ignored, so two Ranges with Max unset compare equal whatever
    /// their backing _max holds.
    /// </summary>
    public override bool Equals(object that) {
      Range other = that as Range;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return ((__isset.min == other.__isset.min) && ((!__isset.min) || (System.Object.Equals(Min, other.Min))))
        && ((__isset.max == other.__isset.max) && ((!__isset.max) || (System.Object.Equals(Max, other.Max))))
        && ((__isset.metricUnits == other.__isset.metricUnits) && ((!__isset.metricUnits) || (System.Object.Equals(MetricUnits, other.MetricUnits))));
    }

    /// <summary>
    /// With only Min = 3 set: 0 * 397 ^ 3 = 3, then 3 * 397 ^ 0 = 1191, then 1191 * 397 ^ 0 =
    /// 472827. An int's hash code is its own value.
    /// </summary>
    public override int GetHashCode() {
      unchecked {
        int hashcode = 0;
        hashcode = (hashcode * 397) ^ (__isset.min ? Min.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.max ? Max.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.metricUnits ? MetricUnits.GetHashCode() : 0);
        return hashcode;
      }
    }

    /// <summary>
    /// With Min = 1 and MetricUnits = false set, the result is Range(Min: 1, MetricUnits: False).
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Range(");
      bool __first = true;
      if (__isset.min) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Min: ");
        __sb.Append(Min);
      }
      if (__isset.max) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Max: ");
        __sb.Append(Max);
      }
      if (__isset.metricUnits) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MetricUnits: ");
        __sb.Append(MetricUnits);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
