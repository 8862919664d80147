/*
 * Holds five optional connection settings for a realtime game service and converts them to and
 * from the Thrift wire format. Each property setter also sets a matching flag in __isset. That
 * flag, not the stored value, decides whether Write emits the field, whether Equals compares it,
 * whether GetHashCode mixes it in and whether ToString prints it. Read fills the properties
 * through the same setters, so a field that arrives on the wire is marked as set, and an absent
 * field stays unset with its default of 0 or false. Unknown field IDs and fields of an unexpected
 * wire type are skipped rather than raising an error.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Describes the server configuration for the Realtime Game Service.
  /// </summary>
  [Serializable]
  public class RealtimeConnectionConfig : TBase
  {
    /// <summary>
    /// Backing fields for the properties below. Only the setters mark a value in __isset, so
    /// assigning one of these fields directly leaves it out of Write, Equals, GetHashCode and
    /// ToString.
    /// </summary>
    private int _connectionTimeoutInMillis;
    private int _ingameConnectionTimeoutInMillis;
    private int _connectAttempts;
    private bool _enableTunnel;
    private int _betStatusRefreshIntervalInMillis;

    /// <summary>
    /// A new instance has every flag cleared, so writing it right away produces a struct that holds
    /// only the stop marker.
    /// </summary>
    public RealtimeConnectionConfig() {
    }

    /// <summary>
    /// server timeout to receive the "connect" commend. 0 means no timeout, this is the default.
    /// </summary>
    public int ConnectionTimeoutInMillis
    {
      get
      {
        return _connectionTimeoutInMillis;
      }
      set
      {
        // Any assignment marks the field as present, including 0. Explicitly setting the
        // documented "no timeout" default therefore still sends it on the wire.
        __isset.connectionTimeoutInMillis = true;
        this._connectionTimeoutInMillis = value;
      }
    }

    /// <summary>
    /// server timeout to detect a disconnect while a game is running (meaning the client time
    /// is on persisting the game state). 0 means no timeout, this is the default.
    /// </summary>
    public int IngameConnectionTimeoutInMillis
    {
      get
      {
        return _ingameConnectionTimeoutInMillis;
      }
      set
      {
        __isset.ingameConnectionTimeoutInMillis = true;
        this._ingameConnectionTimeoutInMillis = value;
      }
    }

    /// <summary>
    /// The number of times a race client should try to connect
    /// to the Realtime Game Service.
    /// </summary>
    public int ConnectAttempts
    {
      get
      {
        return _connectAttempts;
      }
      set
      {
        __isset.connectAttempts = true;
        this._connectAttempts = value;
      }
    }

    /// <summary>
    /// Clients should connect using a tunneled connection.
    /// </summary>
    public bool EnableTunnel
    {
      get
      {
        return _enableTunnel;
      }
      set
      {
        __isset.enableTunnel = true;
        this._enableTunnel = value;
      }
    }

    /// <summary>
    /// The delay in milliseconds to poll the realtime game status between two races.
    /// </summary>
    public int BetStatusRefreshIntervalInMillis
    {
      get
      {
        return _betStatusRefreshIntervalInMillis;
      }
      set
      {
        __isset.betStatusRefreshIntervalInMillis = true;
        this._betStatusRefreshIntervalInMillis = value;
      }
    }


    /// <summary>
    /// Public and mutable: clearing a flag here stops that field from being written, compared,
    /// hashed or printed, while its stored value stays unchanged.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool connectionTimeoutInMillis;
      public bool ingameConnectionTimeoutInMillis;
      public bool connectAttempts;
      public bool enableTunnel;
      public bool betStatusRefreshIntervalInMillis;
    }

    /// <summary>
    /// Expects the protocol to be positioned at the start of a struct and reads fields until the
    /// stop marker, in whatever order they arrive. A repeated field ID overwrites the earlier
    /// value. Example: field 3 arriving as a Bool fails the I32 check and is skipped, so
    /// ConnectAttempts stays unset and reads as 0.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // The stop marker ends the struct; ReadFieldEnd is not called for it, and ReadStructEnd
        // follows the loop.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // The wire type must match the declared type. Otherwise the value is consumed with
            // Skip, which keeps the stream aligned for the next field.
            if (field.Type == TType.I32) {
              ConnectionTimeoutInMillis = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              IngameConnectionTimeoutInMillis = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              ConnectAttempts = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              EnableTunnel = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              BetStatusRefreshIntervalInMillis = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognised IDs are skipped, so a sender with extra fields can still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits the set fields in ID order 1 to 5 and then the stop marker that Read waits for. The
    /// fields are value types, so the flag alone decides whether each one is written.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RealtimeConnectionConfig");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field; each block overwrites Name, Type and ID before
      // calling WriteFieldBegin.
      TField field = new TField();
      if (__isset.connectionTimeoutInMillis) {
        field.Name = "connectionTimeoutInMillis";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ConnectionTimeoutInMillis);
        oprot.WriteFieldEnd();
      }
      if (__isset.ingameConnectionTimeoutInMillis) {
        field.Name = "ingameConnectionTimeoutInMillis";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IngameConnectionTimeoutInMillis);
        oprot.WriteFieldEnd();
      }
      if (__isset.connectAttempts) {
        field.Name = "connectAttempts";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ConnectAttempts);
        oprot.WriteFieldEnd();
      }
      if (__isset.enableTunnel) {
        field.Name = "enableTunnel";
        field.Type = TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(EnableTunnel);
        oprot.WriteFieldEnd();
      }
      if (__isset.betStatusRefreshIntervalInMillis) {
        field.Name = "betStatusRefreshIntervalInMillis";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BetStatusRefreshIntervalInMillis);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances are equal when the same fields are set and every set field holds equal values.
    /// Unset fields are ignored. Example: ConnectAttempts set to 0 on one side and unset on the
    /// other is not equal, although both getters return 0.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as RealtimeConnectionConfig;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.connectionTimeoutInMillis == other.__isset.connectionTimeoutInMillis) && ((!__isset.connectionTimeoutInMillis) || (System.Object.Equals(ConnectionTimeoutInMillis, other.ConnectionTimeoutInMillis))))
        && ((__isset.ingameConnectionTimeoutInMillis == other.__isset.ingameConnectionTimeoutInMillis) && ((!__isset.ingameConnectionTimeoutInMillis) || (System.Object.Equals(IngameConnectionTimeoutInMillis, other.IngameConnectionTimeoutInMillis))))
        && ((__isset.connectAttempts == other.__isset.connectAttempts) && ((!__isset.connectAttempts) || (System.Object.Equals(ConnectAttempts, other.ConnectAttempts))))
        && ((__isset.enableTunnel == other.__isset.enableTunnel) && ((!__isset.enableTunnel) || (System.Object.Equals(EnableTunnel, other.EnableTunnel))))
        && ((__isset.betStatusRefreshIntervalInMillis == other.__isset.betStatusRefreshIntervalInMillis) && ((!__isset.betStatusRefreshIntervalInMillis) || (System.Object.Equals(BetStatusRefreshIntervalInMillis, other.BetStatusRefreshIntervalInMillis))));
    }

    /// <summary>
    /// Folds the fields in ID order: multiply by 397, then XOR in the field hash, with 0 for an
    /// unset field, which keeps the hash consistent with Equals. Example: with only ConnectAttempts
    /// = 3 set, the steps give 0, 0, 3, 1191 and then 472827. unchecked lets the multiplication
    /// wrap instead of throwing.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.connectionTimeoutInMillis ? 0 : ConnectionTimeoutInMillis.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.ingameConnectionTimeoutInMillis ? 0 : IngameConnectionTimeoutInMillis.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.connectAttempts ? 0 : ConnectAttempts.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.enableTunnel ? 0 : EnableTunnel.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.betStatusRefreshIntervalInMillis ? 0 : BetStatusRefreshIntervalInMillis.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only the set fields, for example "RealtimeConnectionConfig(ConnectAttempts: 3)". With
    /// nothing set it returns "RealtimeConnectionConfig()".
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("RealtimeConnectionConfig(");
      // Suppresses the ", " separator before the first printed field.
      bool __first = true;
      if(__isset.connectionTimeoutInMillis) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ConnectionTimeoutInMillis: ");
        __sb.Append(ConnectionTimeoutInMillis);
      }
      if(__isset.ingameConnectionTimeoutInMillis) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IngameConnectionTimeoutInMillis: ");
        __sb.Append(IngameConnectionTimeoutInMillis);
      }
      if(__isset.connectAttempts) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ConnectAttempts: ");
        __sb.Append(ConnectAttempts);
      }
      if(__isset.enableTunnel) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EnableTunnel: ");
        __sb.Append(EnableTunnel);
      }
      if(__isset.betStatusRefreshIntervalInMillis) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BetStatusRefreshIntervalInMillis: ");
        __sb.Append(BetStatusRefreshIntervalInMillis);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
