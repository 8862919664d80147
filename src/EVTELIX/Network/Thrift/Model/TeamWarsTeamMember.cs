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
public class TeamWarsTeamMember : TBase
{
private int _sectorId;
private int _raceTime;
private long _userId;

public int SectorId
{
  get
  {
    return _sectorId;
  }
  set
  {
    __isset.sectorId = true;
    this._sectorId = value;
  }
}

public int RaceTime
{
  get
  {
    return _raceTime;
  }
  set
  {
    __isset.raceTime = true;
    this._raceTime = value;
  }
}

public long UserId
{
  get
  {
    return _userId;
  }
  set
  {
    __isset.userId = true;
    this._userId = value;
  }
}


public Isset __isset;
#if !SILVERLIGHT
[Serializable]
#endif
public struct Isset {
  public bool sectorId;
  public bool raceTime;
  public bool userId;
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
          SectorId = iprot.ReadI32();
        } else { 
          TProtocolUtil.Skip(iprot, field.Type);
        }
        break;
      case 2:
        if (field.Type == TType.I32) {
          RaceTime = iprot.ReadI32();
        } else { 
          TProtocolUtil.Skip(iprot, field.Type);
        }
        break;
      case 3:
        if (field.Type == TType.I64) {
          UserId = iprot.ReadI64();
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
  TStruct struc = new TStruct("TeamWarsTeamMember");
  oprot.WriteStructBegin(struc);
  TField field = new TField();
  if (__isset.sectorId) {
    field.Name = "sectorId";
    field.Type = TType.I32;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteI32(SectorId);
    oprot.WriteFieldEnd();
  }
  if (__isset.raceTime) {
    field.Name = "raceTime";
    field.Type = TType.I32;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    oprot.WriteI32(RaceTime);
    oprot.WriteFieldEnd();
  }
  if (__isset.userId) {
    field.Name = "userId";
    field.Type = TType.I64;
    field.ID = 3;
    oprot.WriteFieldBegin(field);
    oprot.WriteI64(UserId);
    oprot.WriteFieldEnd();
  }
  oprot.WriteFieldStop();
  oprot.WriteStructEnd();
}

public override bool Equals(object that) {
  var other = that as TeamWarsTeamMember;
  if (other == null) return false;
  if (ReferenceEquals(this, other)) return true;
  return ((__isset.sectorId == other.__isset.sectorId) && ((!__isset.sectorId) || (System.Object.Equals(SectorId, other.SectorId))))
    && ((__isset.raceTime == other.__isset.raceTime) && ((!__isset.raceTime) || (System.Object.Equals(RaceTime, other.RaceTime))))
    && ((__isset.userId == other.__isset.userId) && ((!__isset.userId) || (System.Object.Equals(UserId, other.UserId))));
}

public override int GetHashCode() {
  int hashcode = 0;
  unchecked {
    hashcode = (hashcode * 397) ^ (!__isset.sectorId ? 0 : SectorId.GetHashCode());
    hashcode = (hashcode * 397) ^ (!__isset.raceTime ? 0 : RaceTime.GetHashCode());
    hashcode = (hashcode * 397) ^ (!__isset.userId ? 0 : UserId.GetHashCode());
  }
  return hashcode;
}

public override string ToString() {
  TStringBuilder __sb = new TStringBuilder("TeamWarsTeamMember(");
  bool __first = true;
  if(__isset.sectorId) {
    if(!__first) { __sb.Append(", "); }
    __first = false;
    __sb.Append("SectorId: ");
    __sb.Append(SectorId);
  }
  if(__isset.raceTime) {
    if(!__first) { __sb.Append(", "); }
    __first = false;
    __sb.Append("RaceTime: ");
    __sb.Append(RaceTime);
  }
  if(__isset.userId) {
    if(!__first) { __sb.Append(", "); }
    __first = false;
    __sb.Append("UserId: ");
    __sb.Append(UserId);
  }
  __sb.Append(")");
  return __sb.ToString();
}

}

}
