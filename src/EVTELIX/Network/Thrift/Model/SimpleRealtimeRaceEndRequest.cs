/*
 * Reports the end of a realtime race and converts it to and from a Thrift protocol. It carries
 * profile and cars versions, a token, a nested race details struct and two booleans. Every setter
 * raises a flag in __isset, and Write, Equals, GetHashCode and ToString use those flags to tell an
 * absent field from one set to a default. This matters most for the two booleans: a field
 * explicitly set to false is still written and compared, while an unset one is left out. Read
 * assigns through the same setters and nests RaceDetails.Read for field 4.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class SimpleRealtimeRaceEndRequest : TBase
{
    private int _profileVersion;
    private long _playerCarsVersion;
    private string _token;
    private RaceDetails _raceDetails;
    private bool _connectionLost;
    private bool _tunnelled;

    /// <summary>
    /// These are flags for the six fields. Each starts false and becomes true only through its
    /// setter, including a successful Read of that field.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool profileVersion;
      public bool playerCarsVersion;
      public bool token;
      public bool raceDetails;
      public bool connectionLost;
      public bool tunnelled;
    }

    public SimpleRealtimeRaceEndRequest() {
    }

    public int ProfileVersion
    {
      get
      {
        return _profileVersion;
      }
      set
      {
        __isset.profileVersion = true;
        this._profileVersion = value;
      }
    }

    public long PlayerCarsVersion
    {
      get
      {
        return _playerCarsVersion;
      }
      set
      {
        __isset.playerCarsVersion = true;
        this._playerCarsVersion = value;
      }
    }

    public string Token
    {
      get
      {
        return _token;
      }
      set
      {
        __isset.token = true;
        this._token = value;
      }
    }

    public RaceDetails RaceDetails
    {
      get
      {
        return _raceDetails;
      }
      set
      {
        __isset.raceDetails = true;
        this._raceDetails = value;
      }
    }

    public bool ConnectionLost
    {
      get
      {
        return _connectionLost;
      }
      // Assigning false still raises the flag, so Write sends an explicit false as field 5 instead
      // of omitting it.
      set
      {
        __isset.connectionLost = true;
        this._connectionLost = value;
      }
    }

    public bool Tunnelled
    {
      get
      {
        return _tunnelled;
      }
      set
      {
        __isset.tunnelled = true;
        this._tunnelled = value;
      }
    }

    /// <summary>
    /// Loops over incoming fields until Stop, matching IDs 1 to 6 against their expected wire
    /// types. A field with the wrong type or an unknown ID is skipped, so the next header is read
    /// from the right position. The object is not cleared first, so values set before Read survive
    /// when the stream lacks them.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        global::Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == global::Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              ProfileVersion = iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == global::Thrift.Protocol.TType.I64) {
              PlayerCarsVersion = iprot.ReadI64();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == global::Thrift.Protocol.TType.String) {
              Token = iprot.ReadString();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              // Assigning the new RaceDetails through the setter marks the field as set before its
              // contents are read from the nested struct.
              RaceDetails = new RaceDetails();
              RaceDetails.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // A boolean is accepted only with the Bool wire type; for example, an integer arriving
            // under ID 5 is skipped and leaves ConnectionLost as it was.
            if (field.Type == global::Thrift.Protocol.TType.Bool) {
              ConnectionLost = iprot.ReadBool();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == global::Thrift.Protocol.TType.Bool) {
              Tunnelled = iprot.ReadBool();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits the fields in ID order, 1 to 6, each only when its flag is set. The token and the race
    /// details also need a non-null value to be written.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SimpleRealtimeRaceEndRequest");
      oprot.WriteStructBegin(struc);
      global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
      if (__isset.profileVersion) {
        field.Name = "profileVersion";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ProfileVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarsVersion) {
        field.Name = "playerCarsVersion";
        field.Type = global::Thrift.Protocol.TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarsVersion);
        oprot.WriteFieldEnd();
      }
      // A Token set to null is flagged but not written, so the receiver sees field 3 as absent.
      if (Token != null && __isset.token) {
        field.Name = "token";
        field.Type = global::Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Token);
        oprot.WriteFieldEnd();
      }
      if (RaceDetails != null && __isset.raceDetails) {
        field.Name = "raceDetails";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        RaceDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Once the flag is set, both false and true are written, so the receiver can tell a value
      // that was never reported from an explicit false.
      if (__isset.connectionLost) {
        field.Name = "connectionLost";
        field.Type = global::Thrift.Protocol.TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(ConnectionLost);
        oprot.WriteFieldEnd();
      }
      if (__isset.tunnelled) {
        field.Name = "tunnelled";
        field.Type = global::Thrift.Protocol.TType.Bool;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Tunnelled);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as SimpleRealtimeRaceEndRequest;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Two requests are equal when every field has the same set or unset state and each set field
      // holds equal values. For example, ConnectionLost set to false on one side and unset on the
      // other makes the two unequal, even though both getters return false.
      return ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (global::System.Object.Equals(ProfileVersion, other.ProfileVersion))))
        && ((__isset.playerCarsVersion == other.__isset.playerCarsVersion) && ((!__isset.playerCarsVersion) || (global::System.Object.Equals(PlayerCarsVersion, other.PlayerCarsVersion))))
        && ((__isset.token == other.__isset.token) && ((!__isset.token) || (global::System.Object.Equals(Token, other.Token))))
        && ((__isset.raceDetails == other.__isset.raceDetails) && ((!__isset.raceDetails) || (global::System.Object.Equals(RaceDetails, other.RaceDetails))))
        && ((__isset.connectionLost == other.__isset.connectionLost) && ((!__isset.connectionLost) || (global::System.Object.Equals(ConnectionLost, other.ConnectionLost))))
        && ((__isset.tunnelled == other.__isset.tunnelled) && ((!__isset.tunnelled) || (global::System.Object.Equals(Tunnelled, other.Tunnelled))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Multiplies by 397 and XORs each field in unchecked arithmetic. An unset field
        // contributes 0, and a set boolean contributes its own hash, which is 1 for true and 0 for
        // false.
        hashcode = (hashcode * 397) ^ (__isset.profileVersion ? ProfileVersion.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.playerCarsVersion ? PlayerCarsVersion.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.token ? Token.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.raceDetails ? RaceDetails.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.connectionLost ? ConnectionLost.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.tunnelled ? Tunnelled.GetHashCode() : 0);
      }
      return hashcode;
    }

    public override string ToString() {
      var sb = new TStringBuilder("SimpleRealtimeRaceEndRequest(");
      // __first places the comma separator only between printed fields. Unset fields, a null Token
      // and a null RaceDetails are all left out of the text.
      bool __first = true;
      if (__isset.profileVersion) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("ProfileVersion: ");
        sb.Append(ProfileVersion);
      }
      if (__isset.playerCarsVersion) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("PlayerCarsVersion: ");
        sb.Append(PlayerCarsVersion);
      }
      if (Token != null && __isset.token) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("Token: ");
        sb.Append(Token);
      }
      if (RaceDetails != null && __isset.raceDetails) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("RaceDetails: ");
        sb.Append(RaceDetails == null ? "<null>" : RaceDetails.ToString());
      }
      if (__isset.connectionLost) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("ConnectionLost: ");
        sb.Append(ConnectionLost);
      }
      if (__isset.tunnelled) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("Tunnelled: ");
        sb.Append(Tunnelled);
      }
      sb.Append(")");
      return sb.ToString();
    }

  }

}
