/*
 * Holds four numeric Thrift fields (IDs 1 to 4, two 32-bit and two 64-bit integers) and moves them
 * to and from a Thrift protocol stream. Every setter records presence in __isset, and that record,
 * not the stored values, decides what is serialized, compared, hashed and printed. Read assigns
 * decoded values through the setters, so a received field counts as present exactly as a locally
 * assigned one does. Fields never assigned stay absent even though their backing values read as
 * zero.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class DriftRealtimeStatusRequest : TBase, global::Thrift.Protocol.TAbstractBase
  {
    private int _profileVersion;
    private long _playerCarId;
    private long _playerCarsVersion;
    private int _eventId;

    /// <summary>
    /// One flag per field. They become true only through the setters or a direct write to this
    /// struct, and no code here resets them.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool profileVersion;
      public bool playerCarId;
      public bool playerCarsVersion;
      public bool eventId;
    }

    public DriftRealtimeStatusRequest() {
    }

    public int ProfileVersion
    {
      get
      {
        return _profileVersion;
      }
      set
      {
        // Raising the flag on every assignment means an explicit 0 is still sent, unlike a field
        // that was never assigned.
        __isset.profileVersion = true;
        this._profileVersion = value;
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

    /// <summary>
    /// Field order in the stream does not matter; the loop runs until the Stop marker. Fields
    /// missing from the input keep their prior values and flags, so decoding into a used instance
    /// can leave stale data, and a duplicated ID keeps the last value read.
    /// </summary>
    public void Read(global::Thrift.Protocol.TProtocol iprot) {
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
            // A matching ID with an unexpected wire type is skipped, leaving the property and its
            // flag as they were.
            if (field.Type == TType.I32) {
              ProfileVersion = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              PlayerCarId = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I64) {
              PlayerCarsVersion = iprot.ReadI64();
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
          // Unrecognized IDs are skipped, so input carrying extra fields still decodes.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }

        iprot.ReadFieldEnd();
      }

      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits only the flagged fields, followed by the Stop marker that ends Read's loop. The same
    /// TField object is reused for each field, with its name, type and ID overwritten each time.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("DriftRealtimeStatusRequest");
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
      if (__isset.playerCarId) {
        field.Name = "playerCarId";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarId);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarsVersion) {
        field.Name = "playerCarsVersion";
        field.Type = TType.I64;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarsVersion);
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
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Equality requires each field's flag to match on both sides and, where the flag is set, the
    /// values to match. Values of unset fields are never compared.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as DriftRealtimeStatusRequest;
      if (other == null) { return false; }
      if (ReferenceEquals(this, other)) {
        return true;
      }
      return ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))))
        && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))))
        && ((__isset.playerCarsVersion == other.__isset.playerCarsVersion) && ((!__isset.playerCarsVersion) || (System.Object.Equals(PlayerCarsVersion, other.PlayerCarsVersion))))
        && ((__isset.eventId == other.__isset.eventId) && ((!__isset.eventId) || (System.Object.Equals(EventId, other.EventId))));
    }

    /// <summary>
    /// Each step multiplies the running hash by 397 and XORs in the next field, with 0 for an unset
    /// field, so equal objects hash equally. Example: with only EventId = 7 set, the first three
    /// steps leave 0 and the last gives 0 * 397 ^ 7 = 7. The unchecked block lets overflow wrap
    /// instead of throwing.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.profileVersion ? 0 : ProfileVersion.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCarId ? 0 : PlayerCarId.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCarsVersion ? 0 : PlayerCarsVersion.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.eventId ? 0 : EventId.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Prints the set fields in ID order, with __first keeping a comma off the front. If no flags
    /// are set, the result is only the type name followed by "()".
    /// </summary>
    public override string ToString() {
      var __sb = new StringBuilder("DriftRealtimeStatusRequest(");
      bool __first = true;
      if (__isset.profileVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProfileVersion: ");
        __sb.Append(ProfileVersion);
      }
      if (__isset.playerCarId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarId: ");
        __sb.Append(PlayerCarId);
      }
      if (__isset.playerCarsVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarsVersion: ");
        __sb.Append(PlayerCarsVersion);
      }
      if (__isset.eventId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EventId: ");
        __sb.Append(EventId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
