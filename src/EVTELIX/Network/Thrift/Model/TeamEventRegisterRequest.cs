/*
 * Holds four numeric values for a team event registration call and converts them to and from a
 * Thrift protocol stream. Each property setter also raises a matching flag in the nested Isset
 * struct. Write, Equals, GetHashCode and ToString all check those flags, so a value counts as
 * present only if it was assigned through its property or read by Read. Read fills the properties
 * from field IDs 1 to 4 in whatever order they arrive. Write emits the set fields in ID order,
 * then a stop marker.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// The field IDs 1 to 4 and their wire types in Read and Write must match the other end of the
  /// stream. If a type differs, Read skips that field instead of storing it.
  /// </summary>
  [Serializable]
  public class TeamEventRegisterRequest : TBase, TAbstractBase
  {
    /// <summary>
    /// Backing fields. Assigning one directly leaves its presence flag down, so Write, Equals and
    /// ToString would treat the value as absent.
    /// </summary>
    private int _eventId;
    private int _profileVersion;
    private long _playerCarId;
    private long _playerCarVersion;

    /// <summary>
    /// Assigning any value, including 0, marks EventId as present. This is how an explicit zero is
    /// told apart from a value never set, and the other three properties follow the same pattern.
    /// </summary>
    public int EventId
    {
      get
      {
        return this._eventId;
      }
      set
      {
        this.__isset.eventId = true;
        this._eventId = value;
      }
    }

    public int ProfileVersion
    {
      get
      {
        return this._profileVersion;
      }
      set
      {
        this.__isset.profileVersion = true;
        this._profileVersion = value;
      }
    }

    public long PlayerCarId
    {
      get
      {
        return this._playerCarId;
      }
      set
      {
        this.__isset.playerCarId = true;
        this._playerCarId = value;
      }
    }

    public long PlayerCarVersion
    {
      get
      {
        return this._playerCarVersion;
      }
      set
      {
        this.__isset.playerCarVersion = true;
        this._playerCarVersion = value;
      }
    }

    /// <summary>
    /// Presence flags, all false on a new instance because Isset is a struct with default bools. It
    /// is a public field, so callers can also raise or clear a flag without touching the value.
    /// </summary>
    public TeamEventRegisterRequest.Isset __isset;

    public TeamEventRegisterRequest()
    {
    }

        /// <summary>
        /// Reads fields until the stop marker, skipping IDs outside 1 to 4 and known IDs that
        /// arrive with another wire type. Nothing is reset first, so reading into a used instance
        /// keeps earlier values for fields the stream does not contain.
        /// </summary>
        public void Read(TProtocol iprot)
        {
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop)
                {
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        // If field 1 arrives with any type other than I32, the value is skipped so
                        // the stream stays aligned on the next field header.
                        if (field.Type == TType.I32)
                        {
                            this.EventId = iprot.ReadI32();
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 2:
                        if (field.Type == TType.I32)
                        {
                            this.ProfileVersion = iprot.ReadI32();
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 3:
                        if (field.Type == TType.I64)
                        {
                            this.PlayerCarId = iprot.ReadI64();
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 4:
                        if (field.Type == TType.I64)
                        {
                            this.PlayerCarVersion = iprot.ReadI64();
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    default:
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Fields that are not flagged are left out entirely, so a reader sees them as absent
        /// rather than zero. The closing WriteFieldStop is what ends the receiving side's read
        /// loop.
        /// </summary>
        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("TeamEventRegisterRequest");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            if (this.__isset.eventId)
            {
                field.Name = "eventId";
                field.Type = TType.I32;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(this.EventId);
                oprot.WriteFieldEnd();
            }
            if (this.__isset.profileVersion)
            {
                field.Name = "profileVersion";
                field.Type = TType.I32;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(this.ProfileVersion);
                oprot.WriteFieldEnd();
            }
            if (this.__isset.playerCarId)
            {
                field.Name = "playerCarId";
                field.Type = TType.I64;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteI64(this.PlayerCarId);
                oprot.WriteFieldEnd();
            }
            if (this.__isset.playerCarVersion)
            {
                field.Name = "playerCarVersion";
                field.Type = TType.I64;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteI64(this.PlayerCarVersion);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

    /// <summary>
    /// Equal only when each field has the same presence flag and, where present, the same value.
    /// The stored value of an unset field is ignored, so a field set to 0 never equals one left
    /// unset.
    /// </summary>
    public override bool Equals(object that)
    {
      TeamEventRegisterRequest eventRegisterRequest = that as TeamEventRegisterRequest;
      if (eventRegisterRequest == null)
        return false;
      if (object.ReferenceEquals((object) this, (object) eventRegisterRequest))
        return true;
      if (this.__isset.eventId != eventRegisterRequest.__isset.eventId || this.__isset.eventId && !object.Equals((object) this.EventId, (object) eventRegisterRequest.EventId) || (this.__isset.profileVersion != eventRegisterRequest.__isset.profileVersion || this.__isset.profileVersion && !object.Equals((object) this.ProfileVersion, (object) eventRegisterRequest.ProfileVersion)) || (this.__isset.playerCarId != eventRegisterRequest.__isset.playerCarId || this.__isset.playerCarId && !object.Equals((object) this.PlayerCarId, (object) eventRegisterRequest.PlayerCarId)))
        return false;
      return this.__isset.playerCarVersion == eventRegisterRequest.__isset.playerCarVersion && (!this.__isset.playerCarVersion || object.Equals((object) this.PlayerCarVersion, (object) eventRegisterRequest.PlayerCarVersion));
    }

    /// <summary>
    /// Folds each field into an accumulator by multiplying by 397 and XOR-ing, with unset fields
    /// adding 0. For example, with only EventId = 5 set: 0*397^5 = 5, then 5*397 = 1985, 1985*397 =
    /// 788045, and 788045*397 = 312853865. Because this skips unset fields just as Equals does,
    /// equal instances hash alike.
    /// </summary>
    public override int GetHashCode()
    {
      int num = 0;
      num = num * 397 ^ (this.__isset.eventId ? this.EventId.GetHashCode() : 0);
      num = num * 397 ^ (this.__isset.profileVersion ? this.ProfileVersion.GetHashCode() : 0);
      num = num * 397 ^ (this.__isset.playerCarId ? this.PlayerCarId.GetHashCode() : 0);
      num = num * 397 ^ (this.__isset.playerCarVersion ? this.PlayerCarVersion.GetHashCode() : 0);
      return num;
    }

    /// <summary>
    /// The flag suppresses the separator before the first printed field. With only EventId = 7 and
    /// PlayerCarId = 9 set, the result is TeamEventRegisterRequest(EventId: 7, PlayerCarId: 9).
    /// </summary>
    public override string ToString()
    {
      TStringBuilder tstringBuilder = new TStringBuilder("TeamEventRegisterRequest(");
      bool flag = true;
      if (this.__isset.eventId)
      {
        if (!flag)
          tstringBuilder.Append(", ");
        flag = false;
        tstringBuilder.Append("EventId: ");
        tstringBuilder.Append((object) this.EventId);
      }
      if (this.__isset.profileVersion)
      {
        if (!flag)
          tstringBuilder.Append(", ");
        flag = false;
        tstringBuilder.Append("ProfileVersion: ");
        tstringBuilder.Append((object) this.ProfileVersion);
      }
      if (this.__isset.playerCarId)
      {
        if (!flag)
          tstringBuilder.Append(", ");
        flag = false;
        tstringBuilder.Append("PlayerCarId: ");
        tstringBuilder.Append((object) this.PlayerCarId);
      }
      if (this.__isset.playerCarVersion)
      {
        if (!flag)
          tstringBuilder.Append(", ");
        flag = false;
        tstringBuilder.Append("PlayerCarVersion: ");
        tstringBuilder.Append((object) this.PlayerCarVersion);
      }
      tstringBuilder.Append(")");
      return ((object) tstringBuilder).ToString();
    }

    /// <summary>
    /// One flag per property, raised by that property's setter or by Read. Nothing in this type
    /// lowers a flag.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool eventId;
      public bool profileVersion;
      public bool playerCarId;
      public bool playerCarVersion;
    }
  }
}
