using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Contains all details about a season race.
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class SeasonRaceState : TBase
  {
    private string _token;
    private CarDetails _playerCarDetails;
    private OpponentGame _opponentGame;
    private long _timeCreatedInMillis;
    private int _seasonId;
    private int _stageId;
    private DriftOpponentGame _driftOpponentGame;

    /// <summary>
    /// The valid state token.
    /// </summary>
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

    /// <summary>
    /// Details of the player car.
    /// </summary>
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

    /// <summary>
    /// The OpponentGame for regular Season-Races.
    /// </summary>
    public OpponentGame OpponentGame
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

    /// <summary>
    /// A timestamp in milliseconds when this state was created.
    /// </summary>
    public long TimeCreatedInMillis
    {
      get
      {
        return _timeCreatedInMillis;
      }
      set
      {
        __isset.timeCreatedInMillis = true;
        this._timeCreatedInMillis = value;
      }
    }

    /// <summary>
    /// The season id of the selected season.
    /// </summary>
    public int SeasonId
    {
      get
      {
        return _seasonId;
      }
      set
      {
        __isset.seasonId = true;
        this._seasonId = value;
      }
    }

    /// <summary>
    /// The stage id of the selected season and stage.
    /// </summary>
    public int StageId
    {
      get
      {
        return _stageId;
      }
      set
      {
        __isset.stageId = true;
        this._stageId = value;
      }
    }

    /// <summary>
    /// The DriftOpponentGame for Drifting Season-Races.
    /// </summary>
    public DriftOpponentGame DriftOpponentGame
    {
      get
      {
        return _driftOpponentGame;
      }
      set
      {
        __isset.driftOpponentGame = true;
        this._driftOpponentGame = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool token;
      public bool playerCarDetails;
      public bool opponentGame;
      public bool timeCreatedInMillis;
      public bool seasonId;
      public bool stageId;
      public bool driftOpponentGame;
    }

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
            if (field.Type == TType.Struct) {
              PlayerCarDetails = new CarDetails();
              PlayerCarDetails.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              OpponentGame = new OpponentGame();
              OpponentGame.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I64) {
              TimeCreatedInMillis = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              SeasonId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              StageId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Struct) {
              DriftOpponentGame = new DriftOpponentGame();
              DriftOpponentGame.Read(iprot);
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
      TStruct struc = new TStruct("SeasonRaceState");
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
      if (PlayerCarDetails != null && __isset.playerCarDetails) {
        field.Name = "playerCarDetails";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        PlayerCarDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (OpponentGame != null && __isset.opponentGame) {
        field.Name = "opponentGame";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        OpponentGame.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.timeCreatedInMillis) {
        field.Name = "timeCreatedInMillis";
        field.Type = TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(TimeCreatedInMillis);
        oprot.WriteFieldEnd();
      }
      if (__isset.seasonId) {
        field.Name = "seasonId";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SeasonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.stageId) {
        field.Name = "stageId";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StageId);
        oprot.WriteFieldEnd();
      }
      if (DriftOpponentGame != null && __isset.driftOpponentGame) {
        field.Name = "driftOpponentGame";
        field.Type = TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        DriftOpponentGame.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as SeasonRaceState;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.token == other.__isset.token) && ((!__isset.token) || (System.Object.Equals(Token, other.Token))))
        && ((__isset.playerCarDetails == other.__isset.playerCarDetails) && ((!__isset.playerCarDetails) || (System.Object.Equals(PlayerCarDetails, other.PlayerCarDetails))))
        && ((__isset.opponentGame == other.__isset.opponentGame) && ((!__isset.opponentGame) || (System.Object.Equals(OpponentGame, other.OpponentGame))))
        && ((__isset.timeCreatedInMillis == other.__isset.timeCreatedInMillis) && ((!__isset.timeCreatedInMillis) || (System.Object.Equals(TimeCreatedInMillis, other.TimeCreatedInMillis))))
        && ((__isset.seasonId == other.__isset.seasonId) && ((!__isset.seasonId) || (System.Object.Equals(SeasonId, other.SeasonId))))
        && ((__isset.stageId == other.__isset.stageId) && ((!__isset.stageId) || (System.Object.Equals(StageId, other.StageId))))
        && ((__isset.driftOpponentGame == other.__isset.driftOpponentGame) && ((!__isset.driftOpponentGame) || (System.Object.Equals(DriftOpponentGame, other.DriftOpponentGame))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.token || Token == null ? 0 : Token.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCarDetails || PlayerCarDetails == null ? 0 : PlayerCarDetails.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.opponentGame || OpponentGame == null ? 0 : OpponentGame.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.timeCreatedInMillis ? 0 : TimeCreatedInMillis.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.seasonId ? 0 : SeasonId.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.stageId ? 0 : StageId.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.driftOpponentGame || DriftOpponentGame == null ? 0 : DriftOpponentGame.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("SeasonRaceState(");
      bool __first = true;
      if (Token != null && __isset.token) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Token: ");
        __sb.Append(Token);
      }
      if (PlayerCarDetails != null && __isset.playerCarDetails) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarDetails: ");
        __sb.Append(PlayerCarDetails== null ? "<null>" : PlayerCarDetails.ToString());
      }
      if (OpponentGame != null && __isset.opponentGame) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OpponentGame: ");
        __sb.Append(OpponentGame== null ? "<null>" : OpponentGame.ToString());
      }
      if (__isset.timeCreatedInMillis) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TimeCreatedInMillis: ");
        __sb.Append(TimeCreatedInMillis);
      }
      if (__isset.seasonId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SeasonId: ");
        __sb.Append(SeasonId);
      }
      if (__isset.stageId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StageId: ");
        __sb.Append(StageId);
      }
      if (DriftOpponentGame != null && __isset.driftOpponentGame) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftOpponentGame: ");
        __sb.Append(DriftOpponentGame== null ? "<null>" : DriftOpponentGame.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
