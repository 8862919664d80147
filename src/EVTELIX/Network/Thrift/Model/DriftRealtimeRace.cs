/*
 * Carries one record made of a string token, a bool, a CarDetails, an OpponentGame, two enum
 * values, a list of DriftRaceBonusPoint and an int, and moves it to and from a Thrift protocol
 * stream. Property setters raise per-field flags in __isset; Read assigns through those setters,
 * and Write emits only flagged fields, leaving out the string, the nested structs and the list
 * when they are null. Equals, GetHashCode and ToString consult the same flags. The two enums
 * travel as I32 and are cast in both directions, and the list travels as a Thrift list of structs.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class DriftRealtimeRace : TBase
  {

    /// <summary>
    /// Presence flags, one per field, all false on a new instance; inside this class only the
    /// setters turn them true.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool token;
      public bool host;
      public bool playerCarDetails;
      public bool opponent;
      public bool raceTrack;
      public bool startPointId;
      public bool bonusPoints;
      public bool raceTime;
    }

    private string _token;
    private bool _host;
    private CarDetails _playerCarDetails;
    private OpponentGame _opponent;
    private RaceTrack _raceTrack;
    private DriftRacePointId _startPointId;
    private List<DriftRaceBonusPoint> _bonusPoints;
    private int _raceTime;

    /// <summary>
    /// Public, so a caller can clear a flag to keep a field out of Write, Equals, GetHashCode and
    /// ToString.
    /// </summary>
    public Isset __isset;

    public DriftRealtimeRace() {
    }

    public string Token {
      get {
        return _token;
      }
      set {
        __isset.token = true;
        this._token = value;
      }
    }

    /// <summary>
    /// A flagged false is still written, and Read sets the flag only when the field was sent, so a
    /// sent false stays distinct from an absent one after a round trip.
    /// </summary>
    public bool Host {
      get {
        return _host;
      }
      set {
        __isset.host = true;
        this._host = value;
      }
    }

    public CarDetails PlayerCarDetails {
      get {
        return _playerCarDetails;
      }
      set {
        __isset.playerCarDetails = true;
        this._playerCarDetails = value;
      }
    }

    public OpponentGame Opponent {
      get {
        return _opponent;
      }
      set {
        __isset.opponent = true;
        this._opponent = value;
      }
    }

    /// <summary>
    /// The property shares its type's name, which C# allows; inside this class RaceTrack in a cast
    /// refers to the enum type.
    /// </summary>
    public RaceTrack RaceTrack {
      get {
        return _raceTrack;
      }
      set {
        __isset.raceTrack = true;
        this._raceTrack = value;
      }
    }

    public DriftRacePointId StartPointId {
      get {
        return _startPointId;
      }
      set {
        __isset.startPointId = true;
        this._startPointId = value;
      }
    }

    /// <summary>
    /// The setter stores the given list reference without copying, so later changes to that list
    /// show up in Write, Equals and GetHashCode.
    /// </summary>
    public List<DriftRaceBonusPoint> BonusPoints {
      get {
        return _bonusPoints;
      }
      set {
        __isset.bonusPoints = true;
        this._bonusPoints = value;
      }
    }

    public int RaceTime {
      get {
        return _raceTime;
      }
      set {
        __isset.raceTime = true;
        this._raceTime = value;
      }
    }

    /// <summary>
    /// Decodes fields in any order until the stop marker. Fields that do not appear keep their
    /// earlier value and flag, and a wrong wire type or unknown ID is skipped without touching any
    /// property.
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
            if (field.Type == TType.Struct) {
              PlayerCarDetails = new CarDetails();
              PlayerCarDetails.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              Opponent = new OpponentGame();
              Opponent.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              // The cast accepts any int, so a number with no named enum member is stored as that
              // number rather than rejected.
              RaceTrack = (RaceTrack)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              StartPointId = (DriftRacePointId)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // The header's Count alone decides how many elements are read, each decoded as a
            // DriftRaceBonusPoint; a count of 0 yields an empty list that is still flagged.
            if (field.Type == TType.List) {
              {
                // A new list replaces any earlier one, so if the stream held field 7 twice, only
                // the second occurrence's elements would remain.
                BonusPoints = new List<DriftRaceBonusPoint>();
                TList _list288 = iprot.ReadListBegin();
                for( int _i289 = 0; _i289 < _list288.Count; ++_i289)
                {
                  DriftRaceBonusPoint _elem290 = new DriftRaceBonusPoint();
                  _elem290 = new DriftRaceBonusPoint();
                  _elem290.Read(iprot);
                  BonusPoints.Add(_elem290);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              RaceTime = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Skip consumes the whole unknown value, nested containers included, keeping the
            // stream aligned for the next field header.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields in ascending ID order, reusing one TField whose Name, Type and ID each block
    /// overwrites. Value and enum fields go out whenever flagged; Token, PlayerCarDetails, Opponent
    /// and BonusPoints also need to be non-null.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DriftRealtimeRace");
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
      if (PlayerCarDetails != null && __isset.playerCarDetails) {
        field.Name = "playerCarDetails";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        PlayerCarDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Opponent != null && __isset.opponent) {
        field.Name = "opponent";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Opponent.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Enums are written as their underlying int, mirroring the cast in Read, so the numeric
      // values, not the member names, form the wire contract.
      if (__isset.raceTrack) {
        field.Name = "raceTrack";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)RaceTrack);
        oprot.WriteFieldEnd();
      }
      if (__isset.startPointId) {
        field.Name = "startPointId";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)StartPointId);
        oprot.WriteFieldEnd();
      }
      if (BonusPoints != null && __isset.bonusPoints) {
        field.Name = "bonusPoints";
        field.Type = TType.List;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          // The list header declares struct elements and the current Count, so the count must not
          // change while the loop runs; enumerating a List that is modified mid-loop throws.
          oprot.WriteListBegin(new TList(TType.Struct, BonusPoints.Count));
          foreach (DriftRaceBonusPoint _iter291 in BonusPoints)
          {
            _iter291.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.raceTime) {
        field.Name = "raceTime";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RaceTime);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the reader's field loop; omitting it would let the reader run into
      // the following bytes.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Each field must have the same flag on both sides and, where flagged, equal values.
    /// BonusPoints goes through TCollections.Equals, which compares list contents, so two
    /// separately read copies with matching elements are equal, whereas Object.Equals on List would
    /// compare references.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as DriftRealtimeRace;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.token == other.__isset.token) && ((!__isset.token) || (System.Object.Equals(Token, other.Token))))
        && ((__isset.host == other.__isset.host) && ((!__isset.host) || (System.Object.Equals(Host, other.Host))))
        && ((__isset.playerCarDetails == other.__isset.playerCarDetails) && ((!__isset.playerCarDetails) || (System.Object.Equals(PlayerCarDetails, other.PlayerCarDetails))))
        && ((__isset.opponent == other.__isset.opponent) && ((!__isset.opponent) || (System.Object.Equals(Opponent, other.Opponent))))
        && ((__isset.raceTrack == other.__isset.raceTrack) && ((!__isset.raceTrack) || (System.Object.Equals(RaceTrack, other.RaceTrack))))
        && ((__isset.startPointId == other.__isset.startPointId) && ((!__isset.startPointId) || (System.Object.Equals(StartPointId, other.StartPointId))))
        && ((__isset.bonusPoints == other.__isset.bonusPoints) && ((!__isset.bonusPoints) || (TCollections.Equals(BonusPoints, other.BonusPoints))))
        && ((__isset.raceTime == other.__isset.raceTime) && ((!__isset.raceTime) || (System.Object.Equals(RaceTime, other.RaceTime))));
    }

    /// <summary>
    /// Same fold as the other structs: multiply by 397, XOR in each field's hash or 0 when
    /// unflagged, wrapping under unchecked. With only RaceTime 7 flagged the result is 7, because
    /// every earlier step leaves 0 * 397 XOR 0 = 0. The list hash comes from
    /// TCollections.GetHashCode, consistent with the content comparison in Equals.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.token || Token == null) ? (0) : (Token.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.host) ? (0) : (Host.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.playerCarDetails || PlayerCarDetails == null) ? (0) : (PlayerCarDetails.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.opponent || Opponent == null) ? (0) : (Opponent.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.raceTrack) ? (0) : (RaceTrack.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.startPointId) ? (0) : (StartPointId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.bonusPoints) ? (0) : (TCollections.GetHashCode(BonusPoints)));
        hashcode = (hashcode * 397) ^ ((!__isset.raceTime) ? (0) : (RaceTime.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Prints only flagged fields, and only non-null ones for references, as "Name: value" pairs
    /// joined by ", ". With just Host true and RaceTime 90 set, the output reads
    /// DriftRealtimeRace(Host: True, RaceTime: 90).
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("DriftRealtimeRace(");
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
      if (PlayerCarDetails != null && __isset.playerCarDetails) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarDetails: ");
        __sb.Append(PlayerCarDetails == null ? "<null>" : PlayerCarDetails.ToString());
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
      if (__isset.startPointId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StartPointId: ");
        __sb.Append(StartPointId);
      }
      if (BonusPoints != null && __isset.bonusPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BonusPoints: ");
        __sb.Append(BonusPoints);
      }
      if (__isset.raceTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceTime: ");
        __sb.Append(RaceTime);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
