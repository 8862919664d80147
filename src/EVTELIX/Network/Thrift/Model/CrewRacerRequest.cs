/*
 * Describes one crew racer action sent by the client: a Price, the last known profile version, the
 * work type, the request type, a player car id and a seconds value. Each field is optional and
 * tracked by a flag in __isset that its setter raises. Read walks the stream field by field,
 * casting the two enum fields from I32 and handing Price to its own Read. Write emits fields 1 to
 * 6 in ID order, and only those whose flags are set. Equals, GetHashCode and ToString follow the
 * same flags, so a request is defined by which fields are present as much as by their values.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Request for clan wedge race actions
  /// </summary>
  [Serializable]
  public class CrewRacerRequest : TBase
  {
    private Price _price;
    private int _profileVersion;
    private CrewRacerWorkType _workType;
    private CrewRacerRequestType _requestType;
    private long _playerCarId;
    private int _secondsBeforeWorkCompleted;

    /// <summary>
    /// Setters raise these flags. Assigning a default such as 0 still marks the field present, so
    /// Write sends it.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool price;
      public bool profileVersion;
      public bool workType;
      public bool requestType;
      public bool playerCarId;
      public bool secondsBeforeWorkCompleted;
    }

    public Price Price
    {
      get
      {
        return _price;
      }
      set
      {
        __isset.price = true;
        this._price = value;
      }
    }

    /// <summary>
    /// The last known client version of profile
    /// </summary>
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

    public CrewRacerWorkType WorkType
    {
      get
      {
        return _workType;
      }
      set
      {
        __isset.workType = true;
        this._workType = value;
      }
    }

    /// <summary>
    /// Action with member
    /// </summary>
    public CrewRacerRequestType RequestType
    {
      get
      {
        return _requestType;
      }
      set
      {
        __isset.requestType = true;
        this._requestType = value;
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

    public int SecondsBeforeWorkCompleted
    {
      get
      {
        return _secondsBeforeWorkCompleted;
      }
      set
      {
        __isset.secondsBeforeWorkCompleted = true;
        this._secondsBeforeWorkCompleted = value;
      }
    }

    /// <summary>
    /// Fields may arrive in any order because each is matched by its ID in the switch. The loop
    /// ends only at the Stop marker.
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
              // A new Price is created before reading, so its own Read consumes the nested struct
              // up to its Stop marker and leaves the stream at this struct's next field.
              Price = new Price();
              Price.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              ProfileVersion = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              // Like RequestType below, the enum is cast from the raw integer without validation.
              WorkType = (CrewRacerWorkType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              RequestType = (CrewRacerRequestType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // PlayerCarId is the one 64-bit field here. If a peer sends it with another type, it
            // is skipped and the id keeps its previous value and flag.
            if (field.Type == TType.I64) {
              PlayerCarId = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              SecondsBeforeWorkCompleted = iprot.ReadI32();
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
      TStruct struc = new TStruct("CrewRacerRequest");
      oprot.WriteStructBegin(struc);
      // One TField is reused, with Name, Type and ID overwritten before each WriteFieldBegin. The
      // IDs here must stay equal to the case labels in Read.
      TField field = new TField();
      // Price is the only reference-typed field, so it alone also needs a null check. A null Price
      // with its flag set is left out.
      if (Price != null && __isset.price) {
        field.Name = "price";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Price.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.profileVersion) {
        field.Name = "profileVersion";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ProfileVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.workType) {
        field.Name = "workType";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)WorkType);
        oprot.WriteFieldEnd();
      }
      if (__isset.requestType) {
        field.Name = "requestType";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)RequestType);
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
      if (__isset.secondsBeforeWorkCompleted) {
        field.Name = "secondsBeforeWorkCompleted";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SecondsBeforeWorkCompleted);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the reading loop on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      var other = that as CrewRacerRequest;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // For each field both presence flags must match, and values are compared only when set.
      // Price goes through Object.Equals, which calls Price's own Equals when both are non-null.
      return ((__isset.price == other.__isset.price) && ((!__isset.price) || (System.Object.Equals(Price, other.Price))))
        && ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))))
        && ((__isset.workType == other.__isset.workType) && ((!__isset.workType) || (System.Object.Equals(WorkType, other.WorkType))))
        && ((__isset.requestType == other.__isset.requestType) && ((!__isset.requestType) || (System.Object.Equals(RequestType, other.RequestType))))
        && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))))
        && ((__isset.secondsBeforeWorkCompleted == other.__isset.secondsBeforeWorkCompleted) && ((!__isset.secondsBeforeWorkCompleted) || (System.Object.Equals(SecondsBeforeWorkCompleted, other.SecondsBeforeWorkCompleted))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Example with only ProfileVersion = 5 set: after Price the hash is 0, then 0*397 ^ 5 = 5.
        // The next three unset fields give 1985, 788045 and 312853865, and the last multiplication
        // wraps around because the block is unchecked.
        hashcode = (hashcode * 397) ^ (!__isset.price || Price == null ? 0 : Price.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.profileVersion ? 0 : ProfileVersion.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.workType ? 0 : WorkType.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.requestType ? 0 : RequestType.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCarId ? 0 : PlayerCarId.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.secondsBeforeWorkCompleted ? 0 : SecondsBeforeWorkCompleted.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString()
    {
      TStringBuilder __sb = new TStringBuilder("CrewRacerRequest(");
      // __first suppresses the separator before the first present field. With only ProfileVersion
      // = 5 and PlayerCarId = 42 set, the result is CrewRacerRequest(ProfileVersion: 5,
      // PlayerCarId: 42).
      bool __first = true;
      if (Price != null && __isset.price) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Price: ");
        __sb.Append(Price== null ? "<null>" : Price.ToString());
      }
      if (__isset.profileVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProfileVersion: ");
        __sb.Append(ProfileVersion);
      }
      if (__isset.workType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("WorkType: ");
        __sb.Append(WorkType);
      }
      if (__isset.requestType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RequestType: ");
        __sb.Append(RequestType);
      }
      if (__isset.playerCarId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarId: ");
        __sb.Append(PlayerCarId);
      }
      if (__isset.secondsBeforeWorkCompleted) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SecondsBeforeWorkCompleted: ");
        __sb.Append(SecondsBeforeWorkCompleted);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
