using System;
using System.Linq;
using EVTELIX.Network.Thrift;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model {
#if !SILVERLIGHT
[Serializable]
#endif
public class TeamWarsRaceState : TBase
{
private string _token;
private CarDetails _playerCarDetails;
private OpponentGame _opponentGame;
private long _timeCreatedInMillis;
private int _mapSectorId;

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

public int MapSectorId
{
  get
  {
    return _mapSectorId;
  }
  set
  {
    __isset.mapSectorId = true;
    this._mapSectorId = value;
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
  public bool mapSectorId;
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
          MapSectorId = iprot.ReadI32();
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
  TStruct struc = new TStruct("TeamWarsRaceState");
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
  if (__isset.mapSectorId) {
    field.Name = "mapSectorId";
    field.Type = TType.I32;
    field.ID = 5;
    oprot.WriteFieldBegin(field);
    oprot.WriteI32(MapSectorId);
    oprot.WriteFieldEnd();
  }
  oprot.WriteFieldStop();
  oprot.WriteStructEnd();
}

public override bool Equals(object that) {
  var other = that as TeamWarsRaceState;
  if (other == null) return false;
  if (ReferenceEquals(this, other)) return true;
  return ((__isset.token == other.__isset.token) && ((!__isset.token) || (System.Object.Equals(Token, other.Token))))
    && ((__isset.playerCarDetails == other.__isset.playerCarDetails) && ((!__isset.playerCarDetails) || (System.Object.Equals(PlayerCarDetails, other.PlayerCarDetails))))
    && ((__isset.opponentGame == other.__isset.opponentGame) && ((!__isset.opponentGame) || (System.Object.Equals(OpponentGame, other.OpponentGame))))
    && ((__isset.timeCreatedInMillis == other.__isset.timeCreatedInMillis) && ((!__isset.timeCreatedInMillis) || (System.Object.Equals(TimeCreatedInMillis, other.TimeCreatedInMillis))))
    && ((__isset.mapSectorId == other.__isset.mapSectorId) && ((!__isset.mapSectorId) || (System.Object.Equals(MapSectorId, other.MapSectorId))));
}

public override int GetHashCode() {
  int hashcode = 0;
  unchecked {
    hashcode = (hashcode * 397) ^ (!__isset.token || Token == null ? 0 : Token.GetHashCode());
    hashcode = (hashcode * 397) ^ (!__isset.playerCarDetails || PlayerCarDetails == null ? 0 : PlayerCarDetails.GetHashCode());
    hashcode = (hashcode * 397) ^ (!__isset.opponentGame || OpponentGame == null ? 0 : OpponentGame.GetHashCode());
    hashcode = (hashcode * 397) ^ (!__isset.timeCreatedInMillis ? 0 : TimeCreatedInMillis.GetHashCode());
    hashcode = (hashcode * 397) ^ (!__isset.mapSectorId ? 0 : MapSectorId.GetHashCode());
  }
  return hashcode;
}

public override string ToString() {
  TStringBuilder __sb = new TStringBuilder("TeamWarsRaceState(");
  bool __first = true;
  if(Token != null && __isset.token) {
    if(!__first) { __sb.Append(", "); }
    __first = false;
    __sb.Append("Token: ");
    __sb.Append(Token);
  }
  if(PlayerCarDetails != null && __isset.playerCarDetails) {
    if(!__first) { __sb.Append(", "); }
    __first = false;
    __sb.Append("PlayerCarDetails: ");
    __sb.Append(PlayerCarDetails == null ? "<null>" : PlayerCarDetails.ToString());
  }
  if(OpponentGame != null && __isset.opponentGame) {
    if(!__first) { __sb.Append(", "); }
    __first = false;
    __sb.Append("OpponentGame: ");
    __sb.Append(OpponentGame == null ? "<null>" : OpponentGame.ToString());
  }
  if(__isset.timeCreatedInMillis) {
    if(!__first) { __sb.Append(", "); }
    __first = false;
    __sb.Append("TimeCreatedInMillis: ");
    __sb.Append(TimeCreatedInMillis);
  }
  if(__isset.mapSectorId) {
    if(!__first) { __sb.Append(", "); }
    __first = false;
    __sb.Append("MapSectorId: ");
    __sb.Append(MapSectorId);
  }
  __sb.Append(")");
  return __sb.ToString();
}

}

}
