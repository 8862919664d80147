/*
 * Carries cash-related blueprint settings as two on/off switches and two maps from
 * CarClassTierCode to an int, read from and written to a Thrift protocol. Each setter flags its
 * field in __isset. Those flags govern what Write emits, what Equals and GetHashCode consider and
 * what ToString shows. IDs 1 and 3 are the bools and 2 and 4 the maps, and Read and Write both
 * keep that order.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using System.Linq;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class CrewMechanicConfig : TBase, TAbstractBase
  {
    private bool _blueprintUpgradeCashEnabled;
    private Dictionary<CarClassTierCode, int> _blueprintUpgradeCashPercents;
    private bool _blueprintModifyCashEnabled;
    private Dictionary<CarClassTierCode, int> _blueprintModifyCashPercents;

    /// <summary>
    /// A bool can't show absence, so these flags separate the cases. An explicit false sets its
    /// flag and is written. A false that was never assigned is not written and compares unequal to
    /// an explicit false.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool blueprintUpgradeCashEnabled;
      public bool blueprintUpgradeCashPercents;
      public bool blueprintModifyCashEnabled;
      public bool blueprintModifyCashPercents;
    }

    public CrewMechanicConfig() {
    }

    public bool BlueprintUpgradeCashEnabled {
      get {
        return _blueprintUpgradeCashEnabled;
      }
      set {
        __isset.blueprintUpgradeCashEnabled = true;
        this._blueprintUpgradeCashEnabled = value;
      }
    }

    public Dictionary<CarClassTierCode, int> BlueprintUpgradeCashPercents {
      get {
        return _blueprintUpgradeCashPercents;
      }
      set {
        __isset.blueprintUpgradeCashPercents = true;
        this._blueprintUpgradeCashPercents = value;
      }
    }

    public bool BlueprintModifyCashEnabled {
      get {
        return _blueprintModifyCashEnabled;
      }
      set {
        __isset.blueprintModifyCashEnabled = true;
        this._blueprintModifyCashEnabled = value;
      }
    }

    public Dictionary<CarClassTierCode, int> BlueprintModifyCashPercents {
      get {
        return _blueprintModifyCashPercents;
      }
      set {
        __isset.blueprintModifyCashPercents = true;
        this._blueprintModifyCashPercents = value;
      }
    }


    /// <summary>
    /// Public and mutable; changing a flag directly changes what Write sends without altering the
    /// stored value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Reads field headers until Stop and dispatches on ID. A field with the wrong wire type or an
    /// unknown ID is skipped. Fields that don't arrive keep whatever value and flag they already
    /// had.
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
            if (field.Type == TType.Bool) {
              // Assigning through the property rather than the backing field is what raises the
              // flag, so a received false stays distinct from an absent field.
              BlueprintUpgradeCashEnabled = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Map) {
              {
                // A fresh dictionary replaces the old one, and the header count drives the loop.
                // Each entry is an I32 tier code, cast to CarClassTierCode without a range check,
                // then an I32 value. A repeated key overwrites its earlier value.
                BlueprintUpgradeCashPercents = new Dictionary<CarClassTierCode, int>();
                TMap _map4 = iprot.ReadMapBegin();
                for( int _i5 = 0; _i5 < _map4.Count; ++_i5)
                {
                  CarClassTierCode _key6;
                  int _val7;
                  _key6 = (CarClassTierCode)iprot.ReadI32();
                  _val7 = iprot.ReadI32();
                  BlueprintUpgradeCashPercents[_key6] = _val7;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Bool) {
              BlueprintModifyCashEnabled = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Map) {
              {
                // Same layout as field 2, but this loop fills only the modify dictionary and its
                // own flag.
                BlueprintModifyCashPercents = new Dictionary<CarClassTierCode, int>();
                TMap _map8 = iprot.ReadMapBegin();
                for( int _i9 = 0; _i9 < _map8.Count; ++_i9)
                {
                  CarClassTierCode _key10;
                  int _val11;
                  _key10 = (CarClassTierCode)iprot.ReadI32();
                  _val11 = iprot.ReadI32();
                  BlueprintModifyCashPercents[_key10] = _val11;
                }
                iprot.ReadMapEnd();
              }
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
    /// Emits flagged fields in ID order, then a Stop marker ends the struct. The bools depend only
    /// on their flag, while the maps also need a non-null reference.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CrewMechanicConfig");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.blueprintUpgradeCashEnabled) {
        field.Name = "blueprintUpgradeCashEnabled";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(BlueprintUpgradeCashEnabled);
        oprot.WriteFieldEnd();
      }
      if (BlueprintUpgradeCashPercents != null && __isset.blueprintUpgradeCashPercents) {
        field.Name = "blueprintUpgradeCashPercents";
        field.Type = TType.Map;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // Example: a map of tier codes a to 10 and b to 25 writes a header of two I32-to-I32
          // entries, then a as its number, 10, b as its number, 25. The count is taken before
          // iterating, so the map must stay unchanged during the write.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, BlueprintUpgradeCashPercents.Count));
          foreach (CarClassTierCode _iter12 in BlueprintUpgradeCashPercents.Keys)
          {
            oprot.WriteI32((int)_iter12);
            oprot.WriteI32(BlueprintUpgradeCashPercents[_iter12]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.blueprintModifyCashEnabled) {
        field.Name = "blueprintModifyCashEnabled";
        field.Type = TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(BlueprintModifyCashEnabled);
        oprot.WriteFieldEnd();
      }
      if (BlueprintModifyCashPercents != null && __isset.blueprintModifyCashPercents) {
        field.Name = "blueprintModifyCashPercents";
        field.Type = TType.Map;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, BlueprintModifyCashPercents.Count));
          foreach (CarClassTierCode _iter13 in BlueprintModifyCashPercents.Keys)
          {
            oprot.WriteI32((int)_iter13);
            oprot.WriteI32(BlueprintModifyCashPercents[_iter13]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Equal when each flag matches and each flagged value matches. The maps go through
    /// TCollections.Equals rather than reference comparison, and the bools are boxed and compared
    /// with Object.Equals.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CrewMechanicConfig;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.blueprintUpgradeCashEnabled == other.__isset.blueprintUpgradeCashEnabled) && ((!__isset.blueprintUpgradeCashEnabled) || (System.Object.Equals(BlueprintUpgradeCashEnabled, other.BlueprintUpgradeCashEnabled))))
        && ((__isset.blueprintUpgradeCashPercents == other.__isset.blueprintUpgradeCashPercents) && ((!__isset.blueprintUpgradeCashPercents) || (TCollections.Equals(BlueprintUpgradeCashPercents, other.BlueprintUpgradeCashPercents))))
        && ((__isset.blueprintModifyCashEnabled == other.__isset.blueprintModifyCashEnabled) && ((!__isset.blueprintModifyCashEnabled) || (System.Object.Equals(BlueprintModifyCashEnabled, other.BlueprintModifyCashEnabled))))
        && ((__isset.blueprintModifyCashPercents == other.__isset.blueprintModifyCashPercents) && ((!__isset.blueprintModifyCashPercents) || (TCollections.Equals(BlueprintModifyCashPercents, other.BlueprintModifyCashPercents))));
    }

    /// <summary>
    /// Mixes the four fields in ID order as hash*397 XOR part, with 0 for unflagged fields.
    /// Example: with only BlueprintModifyCashEnabled set to true, the first two steps leave 0 and
    /// the third gives true's hash code h. The last step multiplies that to h times 397.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      hash = (hash * 397) ^ (!__isset.blueprintUpgradeCashEnabled ? 0 : BlueprintUpgradeCashEnabled.GetHashCode());
      hash = (hash * 397) ^ (!__isset.blueprintUpgradeCashPercents ? 0 : TCollections.GetHashCode(BlueprintUpgradeCashPercents));
      hash = (hash * 397) ^ (!__isset.blueprintModifyCashEnabled ? 0 : BlueprintModifyCashEnabled.GetHashCode());
      hash = (hash * 397) ^ (!__isset.blueprintModifyCashPercents ? 0 : TCollections.GetHashCode(BlueprintModifyCashPercents));
      return hash;
    }

    /// <summary>
    /// Prints flagged fields as "Name: value", with ", " only after the first. The bools print
    /// whenever flagged; the maps print only when also non-null.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("CrewMechanicConfig(");
      bool __first = true;
      if(__isset.blueprintUpgradeCashEnabled) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BlueprintUpgradeCashEnabled: ");
        __sb.Append(BlueprintUpgradeCashEnabled);
      }
      if(BlueprintUpgradeCashPercents != null && __isset.blueprintUpgradeCashPercents) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BlueprintUpgradeCashPercents: ");
        __sb.Append(BlueprintUpgradeCashPercents);
      }
      if(__isset.blueprintModifyCashEnabled) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BlueprintModifyCashEnabled: ");
        __sb.Append(BlueprintModifyCashEnabled);
      }
      if(BlueprintModifyCashPercents != null && __isset.blueprintModifyCashPercents) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BlueprintModifyCashPercents: ");
        __sb.Append(BlueprintModifyCashPercents);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
