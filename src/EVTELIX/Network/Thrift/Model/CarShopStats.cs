/*
 * Carries five optional integer stats for a car shop entry and converts them to and from a Thrift
 * protocol stream. Each setter records presence in __isset. Read fills values through those
 * setters as it meets field IDs 1 to 5, and Write sends back only the flagged ones. Equals,
 * GetHashCode and ToString also look only at flagged fields, so a value whose flag is false acts
 * as absent everywhere.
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
  public class CarShopStats : TBase
  {
    private int _power;
    private int _weight;
    private int _grip;
    private int _time60mphInMillis;
    private int _time14mileInMillis;

    /// <summary>
    /// Every flag starts false. Because every field here is an int, the flag is the only way to
    /// tell "sent as 0" from "never sent".
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool power;
      public bool weight;
      public bool grip;
      public bool time60mphInMillis;
      public bool time14mileInMillis;
    }

    public CarShopStats() {
    }

    public int Power
    {
      get
      {
        return _power;
      }
      set
      {
        __isset.power = true;
        this._power = value;
      }
    }

    public int Weight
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

    public int Grip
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

    public int Time60mphInMillis
    {
      get
      {
        return _time60mphInMillis;
      }
      set
      {
        __isset.time60mphInMillis = true;
        this._time60mphInMillis = value;
      }
    }

    public int Time14mileInMillis
    {
      get
      {
        return _time14mileInMillis;
      }
      set
      {
        __isset.time14mileInMillis = true;
        this._time14mileInMillis = value;
      }
    }

    /// <summary>
    /// Every field is expected as I32. A field with another wire type is skipped rather than
    /// converted, and its flag stays as it was. Earlier values are not reset, so reading into a
    /// reused instance merges the new fields over the old ones.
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
              Power = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Weight = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Grip = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Time60mphInMillis = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Time14mileInMillis = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 5 are consumed and discarded, so a sender with extra fields does not
          // break this reader.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// No null checks are needed because all five fields are ints. A flagged zero is written, an
    /// unflagged value of any size is not, and the stop marker closes the struct for Read.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CarShopStats");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.power) {
        field.Name = "power";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Power);
        oprot.WriteFieldEnd();
      }
      if (__isset.weight) {
        field.Name = "weight";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Weight);
        oprot.WriteFieldEnd();
      }
      if (__isset.grip) {
        field.Name = "grip";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Grip);
        oprot.WriteFieldEnd();
      }
      if (__isset.time60mphInMillis) {
        field.Name = "time60mphInMillis";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Time60mphInMillis);
        oprot.WriteFieldEnd();
      }
      if (__isset.time14mileInMillis) {
        field.Name = "time14mileInMillis";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Time14mileInMillis);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Equal only when all five flags match and every flagged pair of ints is equal. Example: Power
    /// 0 set on one side and Power unset on the other compares false, even though both stored
    /// values are 0.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CarShopStats;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.power == other.__isset.power) && ((!__isset.power) || (System.Object.Equals(Power, other.Power))))
        && ((__isset.weight == other.__isset.weight) && ((!__isset.weight) || (System.Object.Equals(Weight, other.Weight))))
        && ((__isset.grip == other.__isset.grip) && ((!__isset.grip) || (System.Object.Equals(Grip, other.Grip))))
        && ((__isset.time60mphInMillis == other.__isset.time60mphInMillis) && ((!__isset.time60mphInMillis) || (System.Object.Equals(Time60mphInMillis, other.Time60mphInMillis))))
        && ((__isset.time14mileInMillis == other.__isset.time14mileInMillis) && ((!__isset.time14mileInMillis) || (System.Object.Equals(Time14mileInMillis, other.Time14mileInMillis))));
    }

    /// <summary>
    /// Each step is hash * 397 XOR the int value, or 0 if unset, with wrapping overflow. Example
    /// with only Weight 2 set: 0, then 2, then 794, 315218 and finally 125141546; with only
    /// Time14mileInMillis 9 set the result is just 9.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.power) ? 0 : (Power.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.weight) ? 0 : (Weight.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.grip) ? 0 : (Grip.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.time60mphInMillis) ? 0 : (Time60mphInMillis.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.time14mileInMillis) ? 0 : (Time14mileInMillis.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Prints flagged fields in ID order; with Power 120 and Grip 3 set the result is
    /// "CarShopStats(Power: 120, Grip: 3)", and with nothing set it is "CarShopStats()".
    /// </summary>
    public override string ToString() {
      var __sb = new StringBuilder("CarShopStats(");
      bool __first = true;
      if (__isset.power) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Power: ");
        __sb.Append(Power);
      }
      if (__isset.weight) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Weight: ");
        __sb.Append(Weight);
      }
      if (__isset.grip) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Grip: ");
        __sb.Append(Grip);
      }
      if (__isset.time60mphInMillis) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Time60mphInMillis: ");
        __sb.Append(Time60mphInMillis);
      }
      if (__isset.time14mileInMillis) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Time14mileInMillis: ");
        __sb.Append(Time14mileInMillis);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
