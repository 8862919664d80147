/*
 * Holds one team chat snapshot for a Thrift protocol: the latest message and notification ids, two
 * lists of TeamChatEntryData, a team id and a list of Ticker values. Every property setter marks
 * its slot in __isset. Read, Write, Equals, GetHashCode and ToString all check those flags, so a
 * field counts as present only after it has been assigned or read. Read fills the object from a
 * protocol stream by field id and hands each list element to that element's own Read. Write emits
 * the same ids in ascending order and delegates each element to its own Write.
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
  public class TeamChatData : TBase
  {
    /// <summary>
    /// Backing fields hold only the values; presence is tracked separately in __isset because a
    /// stored 0 cannot be told apart from a field that was never sent.
    /// </summary>
    private int _latestMessageId;
    private int _latestNotificationId;
    private List<TeamChatEntryData> _messages;
    private List<TeamChatEntryData> _newMessages;
    private long _teamId;
    private List<global::EVTELIX.Network.Thrift.Model.Ticker> _futureTickers;

    /// <summary>
    /// The flags are public and mutable, so a caller can clear one to drop that field from Write,
    /// Equals, GetHashCode and ToString without touching its value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool latestMessageId;
      public bool latestNotificationId;
      public bool messages;
      public bool newMessages;
      public bool teamId;
      public bool futureTickers;
    }

    public int LatestMessageId
    {
      get
      {
        return _latestMessageId;
      }
      set
      {
        // Assigning any value, including 0, marks the field as present.
        __isset.latestMessageId = true;
        this._latestMessageId = value;
      }
    }

    public int LatestNotificationId
    {
      get
      {
        return _latestNotificationId;
      }
      set
      {
        __isset.latestNotificationId = true;
        this._latestNotificationId = value;
      }
    }

    public List<TeamChatEntryData> Messages
    {
      get
      {
        return _messages;
      }
      set
      {
        // Setting null still marks the list as present. Write and ToString then skip it because
        // they also test for null, but Equals still compares it.
        __isset.messages = true;
        this._messages = value;
      }
    }

    public List<TeamChatEntryData> NewMessages
    {
      get
      {
        return _newMessages;
      }
      set
      {
        __isset.newMessages = true;
        this._newMessages = value;
      }
    }

    public long TeamId
    {
      get
      {
        return _teamId;
      }
      set
      {
        __isset.teamId = true;
        this._teamId = value;
      }
    }

    public List<global::EVTELIX.Network.Thrift.Model.Ticker> FutureTickers
    {
      get
      {
        return _futureTickers;
      }
      set
      {
        __isset.futureTickers = true;
        this._futureTickers = value;
      }
    }

    /// <summary>
    /// Reads fields until the Stop marker and dispatches on field id, so the order in which fields
    /// arrive does not matter, and a repeated id overwrites the earlier value through the setter.
    /// Unknown ids, and known ids with an unexpected wire type, are skipped rather than failing, so
    /// the rest of the struct stays readable.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // Stop ends the struct and has no matching ReadFieldEnd, so the loop breaks before that
        // call.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              LatestMessageId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              LatestNotificationId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // A fresh list replaces any previous one, so reading into a reused object does not
                // append to old messages.
                Messages = new List<TeamChatEntryData>();
                TList _list24 = iprot.ReadListBegin();
                // The count comes from the list header, and each element's Read consumes exactly
                // its own nested struct, which keeps the stream aligned for the next element. A
                // count of 0 leaves an empty list that is still flagged as set.
                for( int _i25 = 0; _i25 < _list24.Count; ++_i25)
                {
                  TeamChatEntryData _elem26 = new TeamChatEntryData();
                  _elem26 = new TeamChatEntryData();
                  _elem26.Read(iprot);
                  Messages.Add(_elem26);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List) {
              {
                NewMessages = new List<TeamChatEntryData>();
                TList _list27 = iprot.ReadListBegin();
                for( int _i28 = 0; _i28 < _list27.Count; ++_i28)
                {
                  TeamChatEntryData _elem29 = new TeamChatEntryData();
                  _elem29 = new TeamChatEntryData();
                  _elem29.Read(iprot);
                  NewMessages.Add(_elem29);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I64) {
              TeamId = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.List) {
              {
                FutureTickers = new List<global::EVTELIX.Network.Thrift.Model.Ticker>();
                TList _list30 = iprot.ReadListBegin();
                for( int _i31 = 0; _i31 < _list30.Count; ++_i31)
                {
                  global::EVTELIX.Network.Thrift.Model.Ticker _elem32 = new global::EVTELIX.Network.Thrift.Model.Ticker();
                  _elem32 = new global::EVTELIX.Network.Thrift.Model.Ticker();
                  _elem32.Read(iprot);
                  FutureTickers.Add(_elem32);
                }
                iprot.ReadListEnd();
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
    /// Writes only flagged fields, in ascending id order, and then the Stop marker that Read relies
    /// on to end its loop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TeamChatData");
      oprot.WriteStructBegin(struc);
      // One TField is reused; each block sets Name, Type and ID before WriteFieldBegin, so every
      // field header carries its own values.
      TField field = new TField();
      if (__isset.latestMessageId) {
        field.Name = "latestMessageId";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LatestMessageId);
        oprot.WriteFieldEnd();
      }
      if (__isset.latestNotificationId) {
        field.Name = "latestNotificationId";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LatestNotificationId);
        oprot.WriteFieldEnd();
      }
      // A list that is flagged but null is left out entirely rather than written as empty.
      if (Messages != null && __isset.messages) {
        field.Name = "messages";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the current count, so the list must not change
          // while it is being written.
          oprot.WriteListBegin(new TList(TType.Struct, Messages.Count));
          foreach (TeamChatEntryData _iter33 in Messages)
          {
            _iter33.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (NewMessages != null && __isset.newMessages) {
        field.Name = "newMessages";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, NewMessages.Count));
          foreach (TeamChatEntryData _iter34 in NewMessages)
          {
            _iter34.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.teamId) {
        field.Name = "teamId";
        field.Type = TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(TeamId);
        oprot.WriteFieldEnd();
      }
      if (FutureTickers != null && __isset.futureTickers) {
        field.Name = "futureTickers";
        field.Type = TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, FutureTickers.Count));
          foreach (global::EVTELIX.Network.Thrift.Model.Ticker _iter35 in FutureTickers)
          {
            _iter35.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances are equal when every field has the same presence flag and, where present, an
    /// equal value; unset fields are ignored even if their backing values differ. Lists are
    /// compared with TCollections.Equals rather than by reference.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as TeamChatData;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.latestMessageId == other.__isset.latestMessageId) && ((!__isset.latestMessageId) || (System.Object.Equals(LatestMessageId, other.LatestMessageId))))
        && ((__isset.latestNotificationId == other.__isset.latestNotificationId) && ((!__isset.latestNotificationId) || (System.Object.Equals(LatestNotificationId, other.LatestNotificationId))))
        && ((__isset.messages == other.__isset.messages) && ((!__isset.messages) || (TCollections.Equals(Messages, other.Messages))))
        && ((__isset.newMessages == other.__isset.newMessages) && ((!__isset.newMessages) || (TCollections.Equals(NewMessages, other.NewMessages))))
        && ((__isset.teamId == other.__isset.teamId) && ((!__isset.teamId) || (System.Object.Equals(TeamId, other.TeamId))))
        && ((__isset.futureTickers == other.__isset.futureTickers) && ((!__isset.futureTickers) || (TCollections.Equals(FutureTickers, other.FutureTickers))));
    }

    /// <summary>
    /// Mixes each field's hash in ascending id order with a multiplier of 397, and unset fields
    /// contribute 0, which matches Equals ignoring them. The unchecked block lets the product wrap
    /// on overflow. Example: with only LatestMessageId = 5 set, the first step gives 5, the next
    /// gives 5 * 397 = 1985, then 1985 * 397 = 788045, and so on through the remaining steps.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.latestMessageId) ? (0) : (LatestMessageId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.latestNotificationId) ? (0) : (LatestNotificationId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.messages) ? (0) : (TCollections.GetHashCode(Messages)));
        hashcode = (hashcode * 397) ^ ((!__isset.newMessages) ? (0) : (TCollections.GetHashCode(NewMessages)));
        hashcode = (hashcode * 397) ^ ((!__isset.teamId) ? (0) : (TeamId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.futureTickers) ? (0) : (TCollections.GetHashCode(FutureTickers)));
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only the present fields inside "TeamChatData(...)", and the __first flag puts ", "
    /// between entries; with nothing set the result is "TeamChatData()".
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("TeamChatData(");
      bool __first = true;
      if (__isset.latestMessageId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LatestMessageId: ");
        __sb.Append(LatestMessageId);
      }
      if (__isset.latestNotificationId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LatestNotificationId: ");
        __sb.Append(LatestNotificationId);
      }
      if (Messages != null && __isset.messages) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Messages: ");
        __sb.Append(Messages);
      }
      if (NewMessages != null && __isset.newMessages) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("NewMessages: ");
        __sb.Append(NewMessages);
      }
      if (__isset.teamId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamId: ");
        __sb.Append(TeamId);
      }
      if (FutureTickers != null && __isset.futureTickers) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FutureTickers: ");
        __sb.Append(FutureTickers);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
