/*
 * Pairs an optional TeamChatMessage with an optional Ticker as one entry in a team chat list. The
 * property setters set __isset flags that record which of the two is present. Read parses both as
 * nested structs by field id, and Write emits them under ids 1 and 2, so the two methods must keep
 * the same id-to-field mapping.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Client.Thrift.Model
{
  [Serializable]
  public class TeamChatEntryData : TBase
  {
    private global::EVTELIX.Network.Thrift.Model.TeamChatMessage _message;
    private global::EVTELIX.Network.Thrift.Model.Ticker _ticker;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool message;
      public bool ticker;
    }

    public global::EVTELIX.Network.Thrift.Model.TeamChatMessage Message
    {
      get
      {
        return _message;
      }
      set
      {
        __isset.message = true;
        this._message = value;
      }
    }

    public global::EVTELIX.Network.Thrift.Model.Ticker Ticker
    {
      get
      {
        return _ticker;
      }
      set
      {
        __isset.ticker = true;
        this._ticker = value;
      }
    }

    /// <summary>
    /// Each nested struct is created fresh and fills itself from the stream. A field with an
    /// unknown id or a non-struct type is skipped, and the loop ends at the Stop marker.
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
              Message = new global::EVTELIX.Network.Thrift.Model.TeamChatMessage();
              Message.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Ticker = new global::EVTELIX.Network.Thrift.Model.Ticker();
              Ticker.Read(iprot);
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
      TStruct struc = new TStruct("TeamChatEntryData");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A nested value is written only when it is both flagged and not null, so a field that is
      // flagged but null is absent from the stream and reads back as unset.
      if (Message != null && __isset.message) {
        field.Name = "message";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Message.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Ticker != null && __isset.ticker) {
        field.Name = "ticker";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Ticker.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Equality requires matching presence flags for both fields; present values are compared with
    /// Object.Equals, which calls the nested type's own Equals.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as TeamChatEntryData;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.message == other.__isset.message) && ((!__isset.message) || (System.Object.Equals(Message, other.Message))))
        && ((__isset.ticker == other.__isset.ticker) && ((!__isset.ticker) || (System.Object.Equals(Ticker, other.Ticker))));
    }

    /// <summary>
    /// Only present fields contribute. With just Ticker set, the result is the Ticker hash, because
    /// the first step leaves 0 and 0 * 397 is 0.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.message) ? (0) : (Message.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.ticker) ? (0) : (Ticker.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Shows only the present entries, each rendered through the nested type's ToString.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("TeamChatEntryData(");
      bool __first = true;
      if (Message != null && __isset.message) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Message: ");
        __sb.Append(Message== null ? "<null>" : Message.ToString());
      }
      if (Ticker != null && __isset.ticker) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ticker: ");
        __sb.Append(Ticker== null ? "<null>" : Ticker.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
