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
public class TeamWarsRaceStartRequest : TBase
{
private int _profileVersion;
private long _playerCarsVersion;
private int _mapSectorId;
private int _eventId;
private long _playerCarId;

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

public int EventId
{
  get
  {
    return _eventId;
  }
  set
  {
    __isset.eventId = true;
    this._eventId = value;
  }
}

public long PlayerCarId
{
  get
  {
    return _playerCarId;
  }
  set
  {
    __isset.playerCarId = true;
    this._playerCarId = value;
  }
}


public Isset __isset;
#if !SILVERLIGHT
[Serializable]
#endif
public struct Isset {
  public bool profileVersion;
  public bool playerCarsVersion;
  public bool mapSectorId;
  public bool eventId;
  public bool playerCarId;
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
        if (field.Type == TType.I32) {
          ProfileVersion = iprot.ReadI32();
        } else { 
          TProtocolUtil.Skip(iprot, field.Type);
        }
        break;
      case 2:
        if (field.Type == TType.I64) {
          PlayerCarsVersion = iprot.ReadI64();
        } else { 
          TProtocolUtil.Skip(iprot, field.Type);
        }
        break;
      case 3:
        if (field.Type == TType.I32) {
          MapSectorId = iprot.ReadI32();
        } else { 
          TProtocolUtil.Skip(iprot, field.Type);
        }
        break;
      case 4:
        if (field.Type == TType.I32) {
          EventId = iprot.ReadI32();
        } else { 
          TProtocolUtil.Skip(iprot, field.Type);
        }
        break;
      case 5:
        if (field.Type == TType.I64) {
          PlayerCarId = iprot.ReadI64();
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
  TStruct struc = new TStruct("TeamWarsRaceStartRequest");
  oprot.WriteStructBegin(struc);
  TField field = new TField();
  if (__isset.profileVersion) {
    field.Name = "profileVersion";
    field.Type = TType.I32;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteI32(ProfileVersion);
    oprot.WriteFieldEnd();
  }
  if (__isset.playerCarsVersion) {
    field.Name = "playerCarsVersion";
    field.Type = TType.I64;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    oprot.WriteI64(PlayerCarsVersion);
    oprot.WriteFieldEnd();
  }
  if (__isset.mapSectorId) {
    field.Name = "mapSectorId";
    field.Type = TType.I32;
    field.ID = 3;
    oprot.WriteFieldBegin(field);
    oprot.WriteI32(MapSectorId);
    oprot.WriteFieldEnd();
  }
  if (__isset.eventId) {
    field.Name = "eventId";
    field.Type = TType.I32;
    field.ID = 4;
    oprot.WriteFieldBegin(field);
    oprot.WriteI32(EventId);
    oprot.WriteFieldEnd();
  }
  if (__isset.playerCarId) {
    field.Name = "playerCarId";
    field.Type = TType.I64;
    field.ID = 5;
    oprot.WriteFieldBegin(field);
    oprot.WriteI64(PlayerCarId);
    oprot.WriteFieldEnd();
  }
  oprot.WriteFieldStop();
  oprot.WriteStructEnd();
}

public override bool Equals(object that) {
  var other = that as TeamWarsRaceStartRequest;
  if (other == null) return false;
  if (ReferenceEquals(this, other)) return true;
  return ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))))
    && ((__isset.playerCarsVersion == other.__isset.playerCarsVersion) && ((!__isset.playerCarsVersion) || (System.Object.Equals(PlayerCarsVersion, other.PlayerCarsVersion))))
    && ((__isset.mapSectorId == other.__isset.mapSectorId) && ((!__isset.mapSectorId) || (System.Object.Equals(MapSectorId, other.MapSectorId))))
    && ((__isset.eventId == other.__isset.eventId) && ((!__isset.eventId) || (System.Object.Equals(EventId, other.EventId))))
    && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))));
}

public override int GetHashCode() {
  int hashcode = 0;
  unchecked {
    hashcode = (hashcode * 397) ^ (!__isset.profileVersion ? 0 : ProfileVersion.GetHashCode());
    hashcode = (hashcode * 397) ^ (!__isset.playerCarsVersion ? 0 : PlayerCarsVersion.GetHashCode());
    hashcode = (hashcode * 397) ^ (!__isset.mapSectorId ? 0 : MapSectorId.GetHashCode());
    hashcode = (hashcode * 397) ^ (!__isset.eventId ? 0 : EventId.GetHashCode());
    hashcode = (hashcode * 397) ^ (!__isset.playerCarId ? 0 : PlayerCarId.GetHashCode());
  }
  return hashcode;
}

public override string ToString() {
  TStringBuilder __sb = new TStringBuilder("TeamWarsRaceStartRequest(");
  bool __first = true;
  if(__isset.profileVersion) {
    if(!__first) { __sb.Append(", "); }
    __first = false;
    __sb.Append("ProfileVersion: ");
    __sb.Append(ProfileVersion);
  }
  if(__isset.playerCarsVersion) {
    if(!__first) { __sb.Append(", "); }
    __first = false;
    __sb.Append("PlayerCarsVersion: ");
    __sb.Append(PlayerCarsVersion);
  }
  if(__isset.mapSectorId) {
    if(!__first) { __sb.Append(", "); }
    __first = false;
    __sb.Append("MapSectorId: ");
    __sb.Append(MapSectorId);
  }
  if(__isset.eventId) {
    if(!__first) { __sb.Append(", "); }
    __first = false;
    __sb.Append("EventId: ");
    __sb.Append(EventId);
  }
  if(__isset.playerCarId) {
    if(!__first) { __sb.Append(", "); }
    __first = false;
    __sb.Append("PlayerCarId: ");
    __sb.Append(PlayerCarId);
  }
  __sb.Append(")");
  return __sb.ToString();
}

}

}
