/*
 * Holds one crew racer's state as a Thrift struct: an optional current work type and a map from
 * work type to CrewRacerWork. Each field has a flag in __isset, and the property setter raises it.
 * Read fills the properties from a protocol stream and hands each map value to CrewRacerWork.Read.
 * Write emits only fields whose flag is set, so a round trip keeps unset fields absent. Equals
 * treats an unset field and a field set to its default as different, while GetHashCode and
 * ToString simply skip unset fields.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Member of CrewHunting mode which are available on clan profile
  /// </summary>
  [Serializable]
  public class CrewRacer : TBase
  {
    private CrewRacerWorkType _currentWorkType;
    private Dictionary<CrewRacerWorkType, CrewRacerWork> _works;

    /// <summary>
    /// Presence flags are public, so a caller can clear one to drop a field from Write, Equals, the
    /// hash and ToString without touching the stored value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool currentWorkType;
      public bool works;
    }

    /// <summary>
    /// Current work when clan racer works out
    /// </summary>
    public CrewRacerWorkType CurrentWorkType
    {
      get
      {
        return _currentWorkType;
      }
      set
      {
        __isset.currentWorkType = true;
        this._currentWorkType = value;
      }
    }

    public Dictionary<CrewRacerWorkType, CrewRacerWork> Works
    {
      get
      {
        return _works;
      }
      set
      {
        __isset.works = true;
        this._works = value;
      }
    }

    /// <summary>
    /// Reads fields until the Stop marker. Fields absent from the stream keep whatever value and
    /// flag the instance already had, so reading into a reused object can mix old and new data.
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
        // Unknown IDs, and known IDs with an unexpected wire type, are skipped rather than
        // rejected, so the struct tolerates fields it does not know.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // The integer is cast without a range check, so a number outside the enum's named
              // members is stored as is.
              CurrentWorkType = (CrewRacerWorkType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Map) {
              {
                // A fresh dictionary replaces any earlier one, so entries never pile up across
                // reads. A zero count leaves it empty but still marked set.
                Works = new Dictionary<CrewRacerWorkType, CrewRacerWork>();
                TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  CrewRacerWorkType _key3 = (CrewRacerWorkType)iprot.ReadI32();
                  CrewRacerWork _val4 = new CrewRacerWork();
                  _val4.Read (iprot);
                  // Indexer assignment means a key repeated in the stream keeps its last value
                  // instead of throwing.
                  Works[_key3] = _val4;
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
      TStruct struc = new TStruct("CrewRacer");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.currentWorkType) {
        field.Name = "currentWorkType";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)CurrentWorkType);
        oprot.WriteFieldEnd();
      }
      // A map set to null is left out here even though its flag is raised.
      if (Works != null && __isset.works) {
        field.Name = "works";
        field.Type = TType.Map;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header carries the count up front, and each entry follows as an I32 key and then
          // the value's own struct, which is the order Read expects.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Works.Count));
          foreach (CrewRacerWorkType _iter5 in Works.Keys)
          {
            oprot.WriteI32((int)_iter5);
            Works[_iter5].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      var other = that as CrewRacer;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Both sides must agree on each flag, and values are compared only when set. A map
      // explicitly set to null therefore differs from an unset one.
      return ((__isset.currentWorkType == other.__isset.currentWorkType) && ((!__isset.currentWorkType) || (System.Object.Equals(CurrentWorkType, other.CurrentWorkType))))
        && ((__isset.works == other.__isset.works) && ((!__isset.works) || (TCollections.Equals(Works, other.Works))));
    }

    /// <summary>
    /// Combines fields in declaration order by multiplying by 397 and XOR-ing. The block is
    /// unchecked so overflow wraps, and unset fields contribute 0.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.currentWorkType ? 0 : CurrentWorkType.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.works ? 0 : TCollections.GetHashCode(Works));
      }
      return hashcode;
    }

    public override string ToString()
    {
      TStringBuilder __sb = new TStringBuilder("CrewRacer(");
      bool __first = true;
      if (__isset.currentWorkType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CurrentWorkType: ");
        __sb.Append(CurrentWorkType);
      }
      // An unset or null Works is omitted, and the __first flag then keeps a lone CurrentWorkType
      // free of a leading comma.
      if (Works != null && __isset.works) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Works: ");
        __sb.Append(Works);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
