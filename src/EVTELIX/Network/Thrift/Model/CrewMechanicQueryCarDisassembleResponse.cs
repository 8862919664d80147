/*
 * Holds a response made of an error code, three integer amounts and a map from Consumable to int,
 * each optional, with a presence flag in __isset. Read decodes the map pair by pair into a new
 * Dictionary. Write encodes it back as an I32-to-I32 map whose header carries the dictionary's
 * current Count. DisassembleConsumablesCount is a separate integer field that neither method
 * derives from the map or checks against it. Equals and GetHashCode pass the map to TCollections,
 * while the scalar fields follow the same presence-then-value rule as the other messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;




namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class CrewMechanicQueryCarDisassembleResponse : TBase
  {
    private ResponseError _error;
    private int _disassembleFunds;
    private int _disassembleBlueprintPlusPoints;
    private int _disassembleConsumablesCount;
    /// <summary>
    /// Keys are Consumable values cast from the wire int; the dictionary stays null until field 5
    /// is read or the property is assigned.
    /// </summary>
    private Dictionary<Consumable, int> _disassembleConsumables;

    public ResponseError Error
    {
      get
      {
        return _error;
      }
      set
      {
        __isset.error = true;
        this._error = value;
      }
    }

    public int DisassembleFunds
    {
      get
      {
        return _disassembleFunds;
      }
      set
      {
        __isset.disassembleFunds = true;
        this._disassembleFunds = value;
      }
    }

    public int DisassembleBlueprintPlusPoints
    {
      get
      {
        return _disassembleBlueprintPlusPoints;
      }
      set
      {
        __isset.disassembleBlueprintPlusPoints = true;
        this._disassembleBlueprintPlusPoints = value;
      }
    }

    public int DisassembleConsumablesCount
    {
      get
      {
        return _disassembleConsumablesCount;
      }
      set
      {
        __isset.disassembleConsumablesCount = true;
        this._disassembleConsumablesCount = value;
      }
    }

    public Dictionary<Consumable, int> DisassembleConsumables
    {
      get
      {
        return _disassembleConsumables;
      }
      set
      {
        // Stores the caller's dictionary reference itself, so later changes to that dictionary
        // appear in the next Write and in Equals.
        __isset.disassembleConsumables = true;
        this._disassembleConsumables = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool error;
      public bool disassembleFunds;
      public bool disassembleBlueprintPlusPoints;
      public bool disassembleConsumablesCount;
      public bool disassembleConsumables;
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
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              DisassembleFunds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              DisassembleBlueprintPlusPoints = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              DisassembleConsumablesCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Map) {
              {
                // A new dictionary replaces any earlier one, so entries from a previous Read are
                // not merged in.
                DisassembleConsumables = new Dictionary<Consumable, int>();
                TMap _map16 = iprot.ReadMapBegin();
                // Runs exactly as many times as the count in the map header; a count of 0 leaves
                // an empty dictionary that is still flagged present.
                for( int _i17 = 0; _i17 < _map16.Count; ++_i17)
                {
                  Consumable _key18;
                  int _val19;
                  // The key is read before its value, the same order Write uses for each pair.
                  _key18 = (Consumable)iprot.ReadI32();
                  _val19 = iprot.ReadI32();
                  // Uses indexer assignment rather than Add, so a key repeated in the stream keeps
                  // its last value instead of throwing; pairs (3,10) then (3,4) leave {3: 4}.
                  DisassembleConsumables[_key18] = _val19;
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

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CrewMechanicQueryCarDisassembleResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      if (__isset.disassembleFunds) {
        field.Name = "disassembleFunds";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DisassembleFunds);
        oprot.WriteFieldEnd();
      }
      if (__isset.disassembleBlueprintPlusPoints) {
        field.Name = "disassembleBlueprintPlusPoints";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DisassembleBlueprintPlusPoints);
        oprot.WriteFieldEnd();
      }
      if (__isset.disassembleConsumablesCount) {
        field.Name = "disassembleConsumablesCount";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DisassembleConsumablesCount);
        oprot.WriteFieldEnd();
      }
      if (DisassembleConsumables != null && __isset.disassembleConsumables) {
        field.Name = "disassembleConsumables";
        field.Type = TType.Map;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The header declares I32 keys and values and takes the dictionary's Count, which
          // matches the number of pairs the loop below writes, so the reader consumes exactly
          // those pairs.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, DisassembleConsumables.Count));
          // Walks the keys and looks each value back up, writing key then value, so each pair
          // appears on the wire in the dictionary's enumeration order.
          foreach (Consumable _iter20 in DisassembleConsumables.Keys)
          {
            oprot.WriteI32((int)_iter20);
            oprot.WriteI32(DisassembleConsumables[_iter20]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as CrewMechanicQueryCarDisassembleResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Scalar fields compare by presence and then value; the map clause applies only when both
      // sides flag it, and then defers to TCollections.
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.disassembleFunds == other.__isset.disassembleFunds) && ((!__isset.disassembleFunds) || (System.Object.Equals(DisassembleFunds, other.DisassembleFunds))))
        && ((__isset.disassembleBlueprintPlusPoints == other.__isset.disassembleBlueprintPlusPoints) && ((!__isset.disassembleBlueprintPlusPoints) || (System.Object.Equals(DisassembleBlueprintPlusPoints, other.DisassembleBlueprintPlusPoints))))
        && ((__isset.disassembleConsumablesCount == other.__isset.disassembleConsumablesCount) && ((!__isset.disassembleConsumablesCount) || (System.Object.Equals(DisassembleConsumablesCount, other.DisassembleConsumablesCount))))
        && ((__isset.disassembleConsumables == other.__isset.disassembleConsumables) && ((!__isset.disassembleConsumables) || (TCollections.Equals(DisassembleConsumables, other.DisassembleConsumables))));
    }

    /// <summary>
    /// Folds in field order with multiply-by-397 and XOR, letting the result wrap. With only
    /// DisassembleFunds = 50 set, the steps give 0, 50, 19850, 7880450, and then 7880450*397 =
    /// 3128538650, which wraps past int range to -1166428646; the unset map adds 0.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.error ? 0 : (Error.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.disassembleFunds ? 0 : (DisassembleFunds.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.disassembleBlueprintPlusPoints ? 0 : (DisassembleBlueprintPlusPoints.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.disassembleConsumablesCount ? 0 : (DisassembleConsumablesCount.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.disassembleConsumables ? 0 : (TCollections.GetHashCode(DisassembleConsumables)));
      }
      return hashcode;
    }

    public override string ToString() {
      // Same layout as the other messages: the type name, then the present fields separated by ",
      // ", then a closing parenthesis.
      var __sb = new TStringBuilder("CrewMechanicQueryCarDisassembleResponse(");
      bool __first = true;
      if (__isset.error) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Error: ");
        __sb.Append(Error);
      }
      if (__isset.disassembleFunds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DisassembleFunds: ");
        __sb.Append(DisassembleFunds);
      }
      if (__isset.disassembleBlueprintPlusPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DisassembleBlueprintPlusPoints: ");
        __sb.Append(DisassembleBlueprintPlusPoints);
      }
      if (__isset.disassembleConsumablesCount) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DisassembleConsumablesCount: ");
        __sb.Append(DisassembleConsumablesCount);
      }
      // The map is printed only when it is both flagged and non-null; a set-but-null dictionary is
      // left out of the text.
      if (DisassembleConsumables != null && __isset.disassembleConsumables) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DisassembleConsumables: ");
        __sb.Append((ICollection)DisassembleConsumables);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
