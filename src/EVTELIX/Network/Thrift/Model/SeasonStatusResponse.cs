/*
 * Carries an error code plus three nested Thrift structures and moves them to and from a Thrift
 * protocol. The presence flags in __isset work as in the request type. Each nested structure is
 * created and filled by its own Read and emitted by its own Write. The error code travels as an
 * I32: it is converted by a cast in Read and written back with (int) in Write. The nested fields
 * are written or printed only when their flag is set and the reference is non-null.
 */
using System;
using Thrift;
using Thrift.Collections;
using System.Xml.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class SeasonStatusResponse : TBase
  {
    private ResponseError _error;

    public ResponseError Error
    {
      get
      {
        return _error;
      }
      // Setters raise the flag even when given null. This is why Write, GetHashCode and ToString
      // also check for null.
      set
      {
        __isset.error = true;
        this._error = value;
      }
    }

    private Profile _profile;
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

    private PlayerCars _playerCars;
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

    private Season _season;
    public Season Season
    {
      get
      {
        return _season;
      }
      set
      {
        __isset.season = true;
        this._season = value;
      }
    }


    /// <summary>
    /// Public per-field presence flags. All of them start false.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool error;
      public bool profile;
      public bool playerCars;
      public bool season;
    }

    public SeasonStatusResponse() {
    }

    /// <summary>
    /// Nothing is cleared before reading. Fields absent from the input keep whatever the instance
    /// held before.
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
              // A field with this ID but a wire type other than I32 is skipped, and Error stays
              // unset.
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A new object replaces any previous one for each occurrence of this field. The
              // nested Read consumes the whole sub-struct, up to its own stop marker, before
              // ReadFieldEnd runs.
              Profile = new Profile();
              Profile.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              PlayerCars = new PlayerCars();
              PlayerCars.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              Season = new Season();
              Season.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped, including whole nested structures, so later fields are
            // still read from the right position.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SeasonStatusResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      // A flagged but null Profile is omitted, so it writes the same bytes as an unset one. Equals
      // still tells the two apart because their flags differ.
      if (Profile != null && __isset.profile) {
        field.Name = "profile";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Profile.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PlayerCars != null && __isset.playerCars) {
        field.Name = "playerCars";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        PlayerCars.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Season != null && __isset.season) {
        field.Name = "season";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Season.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Ends the field list so that Read's loop can stop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Nested values are compared with Object.Equals, which treats two nulls as equal and otherwise
    /// calls the first value's Equals override.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as SeasonStatusResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
        && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))))
        && ((__isset.season == other.__isset.season) && ((!__isset.season) || (System.Object.Equals(Season, other.Season))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.error ? 0 : Error.GetHashCode());
        // The null guard lets a flagged but null Profile hash as 0 instead of throwing.
        hashcode = (hashcode * 397) ^ (!__isset.profile || Profile == null ? 0 : Profile.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCars || PlayerCars == null ? 0 : PlayerCars.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.season || Season == null ? 0 : Season.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Nested structures are printed with their own ToString, so the output nests. Flagged but null
    /// references are left out entirely.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("SeasonStatusResponse(");
      bool __first = true;
      if (__isset.error) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Error: ");
        __sb.Append(Error);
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
      if (Season != null && __isset.season) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Season: ");
        __sb.Append(Season== null ? "<null>" : Season.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
