/*
 * Holds one race record with six optional fields and moves it to and from a Thrift protocol stream
 * under field IDs 1 to 6. Every property setter raises the matching __isset flag. That flag, not
 * the stored value, decides what Write emits, what Equals compares, what GetHashCode mixes in and
 * what ToString prints. Read fills the instance through the same setters, so fields found on the
 * wire end up flagged. The nested CarDetails and OpponentGame values are decoded and encoded by
 * their own Read and Write, called in the middle of this struct.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class RealtimeRace : TBase
  {
    /// <summary>
    /// The backing fields have no unset marker of their own: Host false or an enum at 0 looks the
    /// same whether it was sent or not, so __isset carries that difference.
    /// </summary>
    private string _token;
    private bool _host;
    private Distance _distance;
    private CarDetails _playerCarDetails;
    private OpponentGame _opponent;
    private RaceTrack _raceTrack;

    public string Token
    {
      get
      {
        return _token;
      }
      set
      {
        // The flag is raised even when value is null, so assigning null still counts as set; Write
        // then leaves the field out because of its own null check.
        __isset.token = true;
        this._token = value;
      }
    }

    public bool Host
    {
      get
      {
        return _host;
      }
      set
      {
        __isset.host = true;
        this._host = value;
      }
    }

    public Distance Distance
    {
      get
      {
        return _distance;
      }
      set
      {
        __isset.distance = true;
        this._distance = value;
      }
    }

    public CarDetails PlayerCarDetails
    {
      get
      {
        return _playerCarDetails;
      }
      set
      {
        __isset.playerCarDetails = true;
        this._playerCarDetails = value;
      }
    }

    public OpponentGame Opponent
    {
      get
      {
        return _opponent;
      }
      set
      {
        __isset.opponent = true;
        this._opponent = value;
      }
    }

    public RaceTrack RaceTrack
    {
      get
      {
        return _raceTrack;
      }
      set
      {
        __isset.raceTrack = true;
        this._raceTrack = value;
      }
    }


    /// <summary>
    /// Public, so a caller can clear a flag to drop a field from Write, Equals and GetHashCode
    /// without touching the stored value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool token;
      public bool host;
      public bool distance;
      public bool playerCarDetails;
      public bool opponent;
      public bool raceTrack;
    }

    /// <summary>
    /// Loops over field headers until the Stop marker. Each known ID is accepted only with its
    /// expected wire type; any other type is skipped so the stream stays aligned for the next
    /// header. Nothing is reset first, so on a reused instance, fields absent from the stream keep
    /// their earlier values and flags.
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
            if (field.Type == TType.String) {
              Token = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Bool) {
              Host = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              // The int is cast to the enum without a range check, so a number with no named
              // member is stored as that raw value.
              Distance = (Distance)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              // The nested Read consumes that struct's fields up to its own Stop marker before
              // this loop reads the next header.
              PlayerCarDetails = new CarDetails();
              PlayerCarDetails.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              Opponent = new OpponentGame();
              Opponent.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              RaceTrack = (RaceTrack)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs other than 1 to 6 are skipped whole, so extra fields in the stream don't stop
          // decoding.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields go out in ascending ID order, and one TField is reused by overwriting Name, Type and
    /// ID before each WriteFieldBegin. A field is written only when flagged, and reference-typed
    /// fields must also be non-null. The closing WriteFieldStop is what ends Read's loop on the
    /// other side.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RealtimeRace");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Token != null && __isset.token) {
        field.Name = "token";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Token);
        oprot.WriteFieldEnd();
      }
      if (__isset.host) {
        field.Name = "host";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Host);
        oprot.WriteFieldEnd();
      }
      if (__isset.distance) {
        field.Name = "distance";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Distance);
        oprot.WriteFieldEnd();
      }
      if (PlayerCarDetails != null && __isset.playerCarDetails) {
        field.Name = "playerCarDetails";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        PlayerCarDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Opponent != null && __isset.opponent) {
        field.Name = "opponent";
        field.Type = TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        Opponent.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.raceTrack) {
        field.Name = "raceTrack";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)RaceTrack);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Instances are equal when each field has the same flag on both sides and, where flagged,
    /// equal values by Object.Equals. Unflagged values are ignored, so two objects with Token
    /// unflagged but different _token strings compare equal.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as RealtimeRace;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.token == other.__isset.token) && ((!__isset.token) || (System.Object.Equals(Token, other.Token))))
        && ((__isset.host == other.__isset.host) && ((!__isset.host) || (System.Object.Equals(Host, other.Host))))
        && ((__isset.distance == other.__isset.distance) && ((!__isset.distance) || (System.Object.Equals(Distance, other.Distance))))
        && ((__isset.playerCarDetails == other.__isset.playerCarDetails) && ((!__isset.playerCarDetails) || (System.Object.Equals(PlayerCarDetails, other.PlayerCarDetails))))
        && ((__isset.opponent == other.__isset.opponent) && ((!__isset.opponent) || (System.Object.Equals(Opponent, other.Opponent))))
        && ((__isset.raceTrack == other.__isset.raceTrack) && ((!__isset.raceTrack) || (System.Object.Equals(RaceTrack, other.RaceTrack))));
    }

    /// <summary>
    /// Folds the fields in ID order as h = h*397 ^ fieldHash, using 0 for unflagged or null fields
    /// and wrapping on overflow. Example: Token hash 5, Host hash 1 and the rest unset gives 5,
    /// then 5*397^1 = 1985^1 = 1984, then four more multiply-by-397 steps XOR 0.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.token || Token == null ? 0 : (Token.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.host ? 0 : (Host.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.distance ? 0 : (Distance.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.playerCarDetails || PlayerCarDetails == null ? 0 : (PlayerCarDetails.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.opponent || Opponent == null ? 0 : (Opponent.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.raceTrack ? 0 : (RaceTrack.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only the fields Write would send, as "Name: value" pairs. __first keeps a comma off
    /// the first pair, and an object with no flags prints "RealtimeRace()".
    /// </summary>
    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("RealtimeRace(");
      bool __first = true;
      if (Token != null && __isset.token) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Token: ");
        __sb.Append(Token);
      }
      if (__isset.host) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Host: ");
        __sb.Append(Host);
      }
      if (__isset.distance) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Distance: ");
        __sb.Append(Distance);
      }
      if (PlayerCarDetails != null && __isset.playerCarDetails) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarDetails: ");
        __sb.Append(PlayerCarDetails== null ? "<null>" : PlayerCarDetails.ToString());
      }
      if (Opponent != null && __isset.opponent) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Opponent: ");
        __sb.Append(Opponent== null ? "<null>" : Opponent.ToString());
      }
      if (__isset.raceTrack) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceTrack: ");
        __sb.Append(RaceTrack);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
