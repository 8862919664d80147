/*
 * Carries a reply made of one enum-typed error code and three nested Thrift structs (IDs 1 to 4),
 * and converts it to and from a Thrift protocol stream. Setters raise per-field flags in __isset,
 * which Write, Equals, GetHashCode and ToString all consult. For the three struct fields, Write
 * and ToString also require a non-null reference. Read decodes a nested field by creating a new
 * object and passing the same protocol to that object's Read, so nesting is followed recursively
 * through the stream.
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
  public class DriftRealtimeSearchOpponentResponse : TBase, global::Thrift.Protocol.TAbstractBase
  {
    private ResponseError _error;
    private DriftRealtimeRace _race;
    private Profile _profile;
    private PlayerCars _playerCars;

    /// <summary>
    /// Presence flags. Setting a struct property to null still raises its flag.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool error;
      public bool race;
      public bool profile;
      public bool playerCars;
    }

    public DriftRealtimeSearchOpponentResponse() {
    }

    public ResponseError Error
    {
      get
      {
        return _error;
      }
      set
      {
        __isset.error = true;
        this._error = value;
      }
    }

    public DriftRealtimeRace Race
    {
      get
      {
        return _race;
      }
      set
      {
        __isset.race = true;
        this._race = value;
      }
    }

    public Profile Profile
    {
      get
      {
        return _profile;
      }
      set
      {
        __isset.profile = true;
        this._profile = value;
      }
    }

    public PlayerCars PlayerCars
    {
      get
      {
        return _playerCars;
      }
      set
      {
        __isset.playerCars = true;
        this._playerCars = value;
      }
    }

    /// <summary>
    /// Loops until the Stop marker. Fields absent from the stream keep whatever the instance
    /// already held, and a repeated ID replaces the earlier value.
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
            if (field.Type == TType.I32) {
              // The 32-bit value is cast straight to ResponseError with no range check. A code
              // this side does not define therefore still arrives, as a bare numeric enum value.
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A fresh object is assigned before reading, so a nested struct decoded earlier is
              // replaced rather than merged. The inner Read consumes everything up to that
              // struct's own Stop marker.
              Race = new DriftRealtimeRace();
              Race.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Profile = new Profile();
              Profile.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              PlayerCars = new PlayerCars();
              PlayerCars.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs and mistyped fields are skipped, so newer peers do not break decoding.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }

        iprot.ReadFieldEnd();
      }

      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Error is written whenever its flag is set. Each struct field is written only when it is
    /// flagged and non-null, so a property set to null is left out of the stream even though its
    /// flag stays true.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("DriftRealtimeSearchOpponentResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The enum goes on the wire as its underlying int, the reverse of the cast in Read.
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      if (Race != null && __isset.race) {
        field.Name = "race";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Race.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Profile != null && __isset.profile) {
        field.Name = "profile";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Profile.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PlayerCars != null && __isset.playerCars) {
        field.Name = "playerCars";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        PlayerCars.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Compares the flags first, then the values of flagged fields. System.Object.Equals treats two
    /// null references as equal and otherwise calls the nested type's own Equals.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as DriftRealtimeSearchOpponentResponse;
      if (other == null) { return false; }
      if (ReferenceEquals(this, other)) {
        return true;
      }
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.race == other.__isset.race) && ((!__isset.race) || (System.Object.Equals(Race, other.Race))))
        && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
        && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))));
    }

    /// <summary>
    /// Multiplies the running hash by 397 and XORs in each field in turn. A field that is unset or
    /// null adds 0, so a flagged null and an unflagged field hash alike, while Equals still tells
    /// them apart through the flags.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.error ? 0 : Error.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.race || Race == null ? 0 : Race.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.profile || Profile == null ? 0 : Profile.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCars || PlayerCars == null ? 0 : PlayerCars.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Leaves out struct fields that are null as well as those that are unflagged, so the text
    /// matches what Write would send.
    /// </summary>
    public override string ToString() {
      var __sb = new StringBuilder("DriftRealtimeSearchOpponentResponse(");
      bool __first = true;
      if (__isset.error) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Error: ");
        __sb.Append(Error);
      }
      if (Race != null && __isset.race) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Race: ");
        __sb.Append(Race== null ? "<null>" : Race.ToString());
      }
      if (Profile != null && __isset.profile) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Profile: ");
        __sb.Append(Profile== null ? "<null>" : Profile.ToString());
      }
      if (PlayerCars != null && __isset.playerCars) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCars: ");
        __sb.Append(PlayerCars== null ? "<null>" : PlayerCars.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
