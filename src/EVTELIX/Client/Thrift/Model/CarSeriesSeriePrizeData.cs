/*
 * Carries a Thrift struct with a nested PrizeAwardResult and a string, both reference types, and
 * serializes it through a Thrift protocol. Setters mark the matching __isset flag. Read goes
 * through those setters, and Write, Equals, GetHashCode and ToString consult the flags. Because
 * both fields can be null, Write and ToString also require a non-null value before emitting a
 * field.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Client.Thrift.Model
{
  [Serializable]
  public partial class CarSeriesSeriePrizeData : TBase
  {
    /// <summary>
    /// Both fields start null and unflagged after construction.
    /// </summary>
    private EVTELIX.Network.Thrift.Model.PrizeAwardResult _seriePrizeAwardResult;
    private string _lastFinishedCarSerieName;

    public EVTELIX.Network.Thrift.Model.PrizeAwardResult SeriePrizeAwardResult
    {
      get
      {
        return _seriePrizeAwardResult;
      }
      set
      {
        __isset.seriePrizeAwardResult = true;
        this._seriePrizeAwardResult = value;
      }
    }

    public string LastFinishedCarSerieName
    {
      get
      {
        return _lastFinishedCarSerieName;
      }
      set
      {
        __isset.lastFinishedCarSerieName = true;
        this._lastFinishedCarSerieName = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool seriePrizeAwardResult;
      public bool lastFinishedCarSerieName;
    }

    public CarSeriesSeriePrizeData() {
    }

    /// <summary>
    /// Loops until the Stop field. Field 1 must arrive as Struct and field 2 as String; otherwise
    /// the value is skipped and the property is left untouched.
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
            if (field.Type == TType.Struct) {
              // A fresh PrizeAwardResult is assigned before its Read runs, so the setter flags it
              // even if the nested struct carries no fields.
              SeriePrizeAwardResult = new EVTELIX.Network.Thrift.Model.PrizeAwardResult();
              SeriePrizeAwardResult.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              LastFinishedCarSerieName = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Any other ID is skipped over, which keeps the reader aligned with the stream.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CarSeriesSeriePrizeData");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // The null check comes before the flag check. A property set to null is flagged but omitted,
      // and reading that output back leaves the field unset.
      if (SeriePrizeAwardResult != null) {
        if (__isset.seriePrizeAwardResult) {
          field.Name = "seriePrizeAwardResult";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          SeriePrizeAwardResult.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      if (LastFinishedCarSerieName != null) {
        if (__isset.lastFinishedCarSerieName) {
          field.Name = "lastFinishedCarSerieName";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(LastFinishedCarSerieName);
          oprot.WriteFieldEnd();
        }
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as CarSeriesSeriePrizeData;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Flags must match pairwise, and values are compared only where set; static Object.Equals
      // covers null on either side.
      return ((__isset.seriePrizeAwardResult == other.__isset.seriePrizeAwardResult) && ((!__isset.seriePrizeAwardResult) || (System.Object.Equals(SeriePrizeAwardResult, other.SeriePrizeAwardResult))))
        && ((__isset.lastFinishedCarSerieName == other.__isset.lastFinishedCarSerieName) && ((!__isset.lastFinishedCarSerieName) || (System.Object.Equals(LastFinishedCarSerieName, other.LastFinishedCarSerieName))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // A field flagged as set but null adds 0, as an unset one does.
        hashcode = (hashcode * 397) ^ ((!__isset.seriePrizeAwardResult || SeriePrizeAwardResult == null) ? 0 : SeriePrizeAwardResult.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.lastFinishedCarSerieName || LastFinishedCarSerieName == null) ? 0 : LastFinishedCarSerieName.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Prints set, non-null fields as "Name: value", separated by commas; with neither present the
    /// result is CarSeriesSeriePrizeData().
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("CarSeriesSeriePrizeData(");
      bool __first = true;
      if (SeriePrizeAwardResult != null && __isset.seriePrizeAwardResult) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SeriePrizeAwardResult: ");
        __sb.Append(SeriePrizeAwardResult== null ? "<null>" : SeriePrizeAwardResult.ToString());
      }
      if (LastFinishedCarSerieName != null && __isset.lastFinishedCarSerieName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LastFinishedCarSerieName: ");
        __sb.Append(LastFinishedCarSerieName);
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
