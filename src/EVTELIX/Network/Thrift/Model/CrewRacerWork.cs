/*
 * Describes the current state of one crew racer work: a cooldown end time, a favorite car class
 * tier, a work duration in seconds and a player car id. Each field is optional and flagged in
 * __isset by its setter. It is the value type in CrewRacer's work map, so CrewRacer.Read and Write
 * call its Read and Write for each entry. All four fields are value types, so presence rests on
 * the flags alone. Write, Equals, GetHashCode and ToString need no null checks, and a field set to
 * 0 is still sent and compared.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Current state of work
  /// </summary>
  [Serializable]
  public class CrewRacerWork : TBase
  {
    /// <summary>
    /// Stored as a 32-bit int. Nothing here converts it to a time value or checks it against a
    /// clock.
    /// </summary>
    private int _workCooldownEndTime;
    private CarClassTierCode _favoriteClass;
    private int _workTimeInSeconds;
    private long _playerCarId;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool workCooldownEndTime;
      public bool favoriteClass;
      public bool workTimeInSeconds;
      public bool playerCarId;
    }

    public int WorkCooldownEndTime
    {
      get
      {
        return _workCooldownEndTime;
      }
      set
      {
        __isset.workCooldownEndTime = true;
        this._workCooldownEndTime = value;
      }
    }

    public CarClassTierCode FavoriteClass
    {
      get
      {
        return _favoriteClass;
      }
      set
      {
        __isset.favoriteClass = true;
        this._favoriteClass = value;
      }
    }

    /// <summary>
    /// Member has work for that amount of time
    /// </summary>
    public int WorkTimeInSeconds
    {
      get
      {
        return _workTimeInSeconds;
      }
      set
      {
        __isset.workTimeInSeconds = true;
        this._workTimeInSeconds = value;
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

    /// <summary>
    /// When CrewRacer.Read calls this for a map value, it consumes exactly one struct up to its
    /// Stop marker, leaving the stream at the next map key.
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
            if (field.Type == TType.I32) {
              WorkCooldownEndTime = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              // The tier code is cast from I32 without checking that it names a defined member.
              FavoriteClass = (CarClassTierCode)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              WorkTimeInSeconds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I64) {
              // Field 4 must arrive as I64. Any other type is skipped, and PlayerCarId keeps its
              // previous value and flag.
              PlayerCarId = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped, so a newer peer's extra fields do not break reading this
            // map value.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CrewRacerWork");
      oprot.WriteStructBegin(struc);
      // The single TField is refilled for each field. IDs 1 to 4 here mirror the case labels in
      // Read, and changing one side alone would make the other skip the field.
      TField field = new TField();
      if (__isset.workCooldownEndTime) {
        field.Name = "workCooldownEndTime";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WorkCooldownEndTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.favoriteClass) {
        field.Name = "favoriteClass";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)FavoriteClass);
        oprot.WriteFieldEnd();
      }
      if (__isset.workTimeInSeconds) {
        field.Name = "workTimeInSeconds";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WorkTimeInSeconds);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarId) {
        field.Name = "playerCarId";
        field.Type = TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarId);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the nested struct, which lets the enclosing map reader move on to the
      // next key.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      var other = that as CrewRacerWork;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // An instance with no fields set equals any other with none set, since every clause then
      // reduces to matching false flags.
      return ((__isset.workCooldownEndTime == other.__isset.workCooldownEndTime) && ((!__isset.workCooldownEndTime) || (System.Object.Equals(WorkCooldownEndTime, other.WorkCooldownEndTime))))
        && ((__isset.favoriteClass == other.__isset.favoriteClass) && ((!__isset.favoriteClass) || (System.Object.Equals(FavoriteClass, other.FavoriteClass))))
        && ((__isset.workTimeInSeconds == other.__isset.workTimeInSeconds) && ((!__isset.workTimeInSeconds) || (System.Object.Equals(WorkTimeInSeconds, other.WorkTimeInSeconds))))
        && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Example with only WorkTimeInSeconds = 7 set: the first two steps leave 0, the third
        // gives 0*397 ^ 7 = 7, and the unset PlayerCarId step gives 7*397 ^ 0 = 2779.
        hashcode = (hashcode * 397) ^ (!__isset.workCooldownEndTime ? 0 : WorkCooldownEndTime.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.favoriteClass ? 0 : FavoriteClass.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.workTimeInSeconds ? 0 : WorkTimeInSeconds.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCarId ? 0 : PlayerCarId.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString()
    {
      TStringBuilder __sb = new TStringBuilder("CrewRacerWork(");
      // With only WorkCooldownEndTime = 100 and WorkTimeInSeconds = 30 set, this yields
      // CrewRacerWork(WorkCooldownEndTime: 100, WorkTimeInSeconds: 30). Unset fields leave no
      // trace.
      bool __first = true;
      if (__isset.workCooldownEndTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("WorkCooldownEndTime: ");
        __sb.Append(WorkCooldownEndTime);
      }
      if (__isset.favoriteClass) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FavoriteClass: ");
        __sb.Append(FavoriteClass);
      }
      if (__isset.workTimeInSeconds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("WorkTimeInSeconds: ");
        __sb.Append(WorkTimeInSeconds);
      }
      if (__isset.playerCarId) {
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
