/*
 * Carries the result of a tuning test race for a Thrift protocol: an OpponentGame struct, three
 * int measurements named Time60, Time100 and TopSpeed, and a map from Distance to int times. Each
 * setter flags its field in __isset, and Read, Write, Equals, GetHashCode and ToString act only on
 * flagged fields. Read and Write share field ids 1 to 5 and the same map layout, an I32 key
 * followed by an I32 value, so the two must change together.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Client.Thrift.Model
{
  [Serializable]
  public class TuningTestRaceData : TBase
  {
    private global::EVTELIX.Network.Thrift.Model.OpponentGame _opponentGame;
    private int _time60;
    private int _time100;
    private int _topSpeed;
    /// <summary>
    /// Keys are Distance enum values, which travel on the wire as their int values.
    /// </summary>
    private Dictionary<global::EVTELIX.Network.Thrift.Model.Distance, int> _times;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool opponentGame;
      public bool time60;
      public bool time100;
      public bool topSpeed;
      public bool times;
    }

    public global::EVTELIX.Network.Thrift.Model.OpponentGame OpponentGame
    {
      get
      {
        return _opponentGame;
      }
      set
      {
        __isset.opponentGame = true;
        this._opponentGame = value;
      }
    }

    public int Time60
    {
      get
      {
        return _time60;
      }
      set
      {
        __isset.time60 = true;
        this._time60 = value;
      }
    }

    public int Time100
    {
      get
      {
        return _time100;
      }
      set
      {
        __isset.time100 = true;
        this._time100 = value;
      }
    }

    public int TopSpeed
    {
      get
      {
        return _topSpeed;
      }
      set
      {
        __isset.topSpeed = true;
        this._topSpeed = value;
      }
    }

    public Dictionary<global::EVTELIX.Network.Thrift.Model.Distance, int> Times
    {
      get
      {
        return _times;
      }
      set
      {
        __isset.times = true;
        this._times = value;
      }
    }

    /// <summary>
    /// Parses fields by id until Stop, skipping unknown ids and mismatched types. A field absent
    /// from the stream keeps both its old value and its old flag.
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
            if (field.Type == TType.Struct) {
              OpponentGame = new global::EVTELIX.Network.Thrift.Model.OpponentGame();
              OpponentGame.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Time60 = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Time100 = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              TopSpeed = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Map) {
              {
                // Each map read starts a new dictionary, so entries from a previous read are
                // discarded.
                Times = new Dictionary<global::EVTELIX.Network.Thrift.Model.Distance, int>();
                TMap _map19 = iprot.ReadMapBegin();
                for( int _i20 = 0; _i20 < _map19.Count; ++_i20)
                {
                  global::EVTELIX.Network.Thrift.Model.Distance _key21;
                  int _val22;
                  // The cast keeps any int as a Distance, even one with no named member, because
                  // C# enum casts do not check the range.
                  _key21 = (global::EVTELIX.Network.Thrift.Model.Distance)iprot.ReadI32();
                  _val22 = iprot.ReadI32();
                  // Using the indexer rather than Add means a duplicate key in the stream
                  // overwrites the earlier value instead of throwing. For two entries with the
                  // same key carrying 100 and then 120, the stored time is 120.
                  Times[_key21] = _val22;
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
    /// Emits flagged fields in id order. Ints are written even when they are 0, because presence
    /// comes from the flag, not the value.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TuningTestRaceData");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (OpponentGame != null && __isset.opponentGame) {
        field.Name = "opponentGame";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        OpponentGame.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.time60) {
        field.Name = "time60";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Time60);
        oprot.WriteFieldEnd();
      }
      if (__isset.time100) {
        field.Name = "time100";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Time100);
        oprot.WriteFieldEnd();
      }
      if (__isset.topSpeed) {
        field.Name = "topSpeed";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TopSpeed);
        oprot.WriteFieldEnd();
      }
      if (Times != null && __isset.times) {
        field.Name = "times";
        field.Type = TType.Map;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The header fixes the key and value types as I32 and sets the entry count, which must
          // equal the number of pairs written after it.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, Times.Count));
          foreach (global::EVTELIX.Network.Thrift.Model.Distance _iter23 in Times.Keys)
          {
            // The enum is written as its int value, which is the inverse of the cast in Read.
            oprot.WriteI32((int)_iter23);
            oprot.WriteI32(Times[_iter23]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// For each field, the presence flags must match and present values must be equal; the
    /// dictionary is compared with TCollections.Equals.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as TuningTestRaceData;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.opponentGame == other.__isset.opponentGame) && ((!__isset.opponentGame) || (System.Object.Equals(OpponentGame, other.OpponentGame))))
        && ((__isset.time60 == other.__isset.time60) && ((!__isset.time60) || (System.Object.Equals(Time60, other.Time60))))
        && ((__isset.time100 == other.__isset.time100) && ((!__isset.time100) || (System.Object.Equals(Time100, other.Time100))))
        && ((__isset.topSpeed == other.__isset.topSpeed) && ((!__isset.topSpeed) || (System.Object.Equals(TopSpeed, other.TopSpeed))))
        && ((__isset.times == other.__isset.times) && ((!__isset.times) || (TCollections.Equals(Times, other.Times))));
    }

    /// <summary>
    /// Example with only TopSpeed = 10 set: the first three steps stay 0, the fourth gives (0 *
    /// 397) ^ 10 = 10, and the last, with Times unset, gives 10 * 397 = 3970.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.opponentGame) ? (0) : (OpponentGame.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.time60) ? (0) : (Time60.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.time100) ? (0) : (Time100.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.topSpeed) ? (0) : (TopSpeed.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.times) ? (0) : (TCollections.GetHashCode(Times)));
      }
      return hashcode;
    }

    /// <summary>
    /// Appends each present field after "TuningTestRaceData(" with ", " between entries;
    /// OpponentGame is rendered through its own ToString.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("TuningTestRaceData(");
      bool __first = true;
      if (OpponentGame != null && __isset.opponentGame) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OpponentGame: ");
        __sb.Append(OpponentGame== null ? "<null>" : OpponentGame.ToString());
      }
      if (__isset.time60) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Time60: ");
        __sb.Append(Time60);
      }
      if (__isset.time100) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Time100: ");
        __sb.Append(Time100);
      }
      if (__isset.topSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TopSpeed: ");
        __sb.Append(TopSpeed);
      }
      if (Times != null && __isset.times) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Times: ");
        __sb.Append(Times);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
