/*
 * Describes one gift entry: a string id, a PrizeBoxType, a cooldown in seconds and an active flag,
 * stored as Thrift fields 1 to 4. Each setter records its field in __isset. Read calls those
 * setters for fields that arrive with the expected wire type, and Write, Equals, GetHashCode and
 * ToString consider only flagged fields. GiftConfig reads and writes lists of these entries by
 * calling this Read and Write once per element.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class GiftConfigEntry : TBase
  {
    private string _id;
    private PrizeBoxType _prizeBoxType;
    private int _cooldownInSeconds;
    private bool _active;

    public string Id
    {
      get
      {
        return _id;
      }
      // Setting Id to null still flags it. Write and ToString then leave it out, while Equals
      // still compares it as a set field.
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public PrizeBoxType PrizeBoxType
    {
      get
      {
        return _prizeBoxType;
      }
      set
      {
        __isset.prizeBoxType = true;
        this._prizeBoxType = value;
      }
    }

    public int CooldownInSeconds
    {
      get
      {
        return _cooldownInSeconds;
      }
      set
      {
        __isset.cooldownInSeconds = true;
        this._cooldownInSeconds = value;
      }
    }

    public bool Active
    {
      get
      {
        return _active;
      }
      set
      {
        __isset.active = true;
        this._active = value;
      }
    }


    /// <summary>
    /// Flags start false, so a new entry has no fields until a setter or Read runs.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool id;
      public bool prizeBoxType;
      public bool cooldownInSeconds;
      public bool active;
    }

    public GiftConfigEntry() {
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
            if (field.Type == TType.String) {
              Id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              // The enum travels as a plain 32-bit integer. The cast accepts any int, including
              // values with no named PrizeBoxType member, so a decoded value may not be one of the
              // declared names.
              PrizeBoxType = (PrizeBoxType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              // The value is stored as sent; zero or negative cooldowns are not rejected here.
              CooldownInSeconds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              Active = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd follows every field, whether it was read, skipped for a type mismatch or
        // skipped as unknown.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GiftConfigEntry");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A flagged but null Id is left out of the output, so a reader sees field 1 as absent.
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.prizeBoxType) {
        field.Name = "prizeBoxType";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        // Written as its underlying int, mirroring the cast in Read.
        oprot.WriteI32((int)PrizeBoxType);
        oprot.WriteFieldEnd();
      }
      if (__isset.cooldownInSeconds) {
        field.Name = "cooldownInSeconds";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CooldownInSeconds);
        oprot.WriteFieldEnd();
      }
      if (__isset.active) {
        field.Name = "active";
        field.Type = TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Active);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Matching requires the same set flags on both sides and, for each set field, equal values; Id
    /// is compared with string equality through Object.Equals.
    /// </summary>
    public override bool Equals(object that) {
      GiftConfigEntry other = that as GiftConfigEntry;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
        && ((__isset.prizeBoxType == other.__isset.prizeBoxType) && ((!__isset.prizeBoxType) || (System.Object.Equals(PrizeBoxType, other.PrizeBoxType))))
        && ((__isset.cooldownInSeconds == other.__isset.cooldownInSeconds) && ((!__isset.cooldownInSeconds) || (System.Object.Equals(CooldownInSeconds, other.CooldownInSeconds))))
        && ((__isset.active == other.__isset.active) && ((!__isset.active) || (System.Object.Equals(Active, other.Active))));
    }

    /// <summary>
    /// Uses the same fold as the other model types: multiply by 397, then XOR in the next field.
    /// With only Active = true set, the first three steps give 0 and the last gives 0*397 ^
    /// true.GetHashCode(), which is 1.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.id || Id == null ? 0 : Id.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.prizeBoxType ? 0 : PrizeBoxType.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.cooldownInSeconds ? 0 : CooldownInSeconds.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.active ? 0 : Active.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Lists the flagged fields in declaration order, separated by commas; a null Id is left out
    /// just like an unset one.
    /// </summary>
    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("GiftConfigEntry(");
      bool __first = true;
      if (Id != null && __isset.id) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Id: ");
        __sb.Append(Id);
      }
      if (__isset.prizeBoxType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PrizeBoxType: ");
        __sb.Append(PrizeBoxType);
      }
      if (__isset.cooldownInSeconds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CooldownInSeconds: ");
        __sb.Append(CooldownInSeconds);
      }
      if (__isset.active) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Active: ");
        __sb.Append(Active);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
