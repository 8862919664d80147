/*
 * Carries four integer-valued settings (a Tier, a CarClass and two int coefficients) and reads and
 * writes them over a Thrift protocol as I32 fields with IDs 1 to 4. Property setters record
 * presence in __isset, and Write, Equals, GetHashCode and ToString act only on fields whose flag
 * is set. Tier and CarClass travel as plain integers, cast on the way in and out. Because every
 * field is a value type, an unset field still reads back as its default, and only the flag tells
 * it apart from a value set explicitly.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  #pragma warning restore 169

  public class BreakageInfo : TBase
  {
    /// <summary>
    /// Backing fields; writing them directly bypasses the flags, so the value would be neither
    /// written nor compared.
    /// </summary>
    private Tier _tier;
    private CarClass _cls;
    private int _coefficient;
    private int _repairCost;

    /// <summary>
    /// 耐久取值档位
    /// </summary>
    public Tier Tier
    {
      get
      {
        return _tier;
      }
      set
      {
        // The flag is what makes a default value count: setting Coefficient to 0 gets it written,
        // while never assigning it leaves it out even though the getter also returns 0.
        __isset.tier = true;
        this._tier = value;
      }
    }

    /// <summary>
    /// 汽车等级
    /// </summary>
    public CarClass Cls
    {
      get
      {
        return _cls;
      }
      set
      {
        __isset.cls = true;
        this._cls = value;
      }
    }

    /// <summary>
    /// 耐久损耗系数
    /// </summary>
    public int Coefficient
    {
      get
      {
        return _coefficient;
      }
      set
      {
        __isset.coefficient = true;
        this._coefficient = value;
      }
    }

    /// <summary>
    /// 维修费用系数
    /// </summary>
    public int RepairCost
    {
      get
      {
        return _repairCost;
      }
      set
      {
        __isset.repairCost = true;
        this._repairCost = value;
      }
    }


    /// <summary>
    /// One presence flag per field; a flag can be cleared directly to drop that field from Write
    /// and ToString.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool tier;
      public bool cls;
      public bool coefficient;
      public bool repairCost;
    }

    public BreakageInfo() {
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Fields are taken in whatever order they arrive; a repeated ID overwrites the earlier
      // value, and the loop ends only at a stop field.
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
              // The integer is cast as received, and Read does no range check on it.
              Tier = (Tier)iprot.ReadI32();
            } else { 
              // A matching ID with a wire type other than I32 is consumed and ignored, leaving the
              // field and its flag unchanged.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Cls = (CarClass)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Coefficient = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              RepairCost = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped rather than failing the read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("BreakageInfo");
      oprot.WriteStructBegin(struc);
      // One TField is reused, with name, type and ID overwritten before each WriteFieldBegin.
      TField field = new TField();
      // No null check is needed here as in Box3Q, since every field is a value type; the flag
      // alone decides.
      if (__isset.tier) {
        field.Name = "tier";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Tier);
        oprot.WriteFieldEnd();
      }
      if (__isset.cls) {
        field.Name = "cls";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Cls);
        oprot.WriteFieldEnd();
      }
      if (__isset.coefficient) {
        field.Name = "coefficient";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Coefficient);
        oprot.WriteFieldEnd();
      }
      if (__isset.repairCost) {
        field.Name = "repairCost";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RepairCost);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the field loop in Read on the other side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as BreakageInfo;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // A field matches when both objects leave it unset or both set it to equal values, so
      // Coefficient set to 0 on one side and unset on the other makes them unequal.
      return ((__isset.tier == other.__isset.tier) && ((!__isset.tier) || (System.Object.Equals(Tier, other.Tier))))
        && ((__isset.cls == other.__isset.cls) && ((!__isset.cls) || (System.Object.Equals(Cls, other.Cls))))
        && ((__isset.coefficient == other.__isset.coefficient) && ((!__isset.coefficient) || (System.Object.Equals(Coefficient, other.Coefficient))))
        && ((__isset.repairCost == other.__isset.repairCost) && ((!__isset.repairCost) || (System.Object.Equals(RepairCost, other.RepairCost))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // An unset field contributes 0, as a field set to 0 may too, so such pairs can share a
        // hash even though Equals tells them apart. With only RepairCost set to 5, the hash stays
        // 0 through the first three steps and ends as 0 XOR 5 = 5.
        hashcode = (hashcode * 397) ^ ((!__isset.tier) ? 0 : (Tier.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.cls) ? 0 : (Cls.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.coefficient) ? 0 : (Coefficient.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.repairCost) ? 0 : (RepairCost.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("BreakageInfo(");
      bool __first = true;
      // Only set fields are printed, comma-separated; with Coefficient 3 and RepairCost 7 set this
      // yields "BreakageInfo(Coefficient: 3, RepairCost: 7)".
      if (__isset.tier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Tier: ");
        __sb.Append(Tier);
      }
      if (__isset.cls) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Cls: ");
        __sb.Append(Cls);
      }
      if (__isset.coefficient) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Coefficient: ");
        __sb.Append(Coefficient);
      }
      if (__isset.repairCost) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RepairCost: ");
        __sb.Append(RepairCost);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
