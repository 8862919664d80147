/*
 * Maps a four-field response struct to and from a Thrift protocol stream: an error code, a
 * profile, a prize award result and the player's cars. Each property setter also sets a flag in
 * __isset. Write, Equals, GetHashCode and ToString consult those flags, so a field that was never
 * assigned is left out of the output and out of comparisons. Read fills the object through the
 * same setters, so after a round trip the flags show exactly which fields the sender included.
 * Nested structs are built empty and then asked to read themselves from the same protocol, which
 * keeps the stream position in step.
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
  public class TapdaqVideoOfferConfirmResponse : TBase
  {

    private ResponseError _error;

    private Profile _profile;

    private PrizeAwardResult _award;

    private PlayerCars _playerCars;

    /// <summary>
    /// One flag per field, set by the property setters and by Read. It is a public mutable struct,
    /// so a caller can clear a flag to drop a field from Write, Equals and ToString without
    /// touching the stored value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool error;
      public bool profile;
      public bool award;
      public bool playerCars;
    }

    public TapdaqVideoOfferConfirmResponse() {
    }

    public ResponseError Error {
      get { 
        return _error;
      }
      // The flag is raised for any assignment, including null. For the reference-typed properties
      // below, a null value therefore counts as set in Equals, but Write and ToString still skip
      // it because they also test for null.
      set {
        __isset.error = true;
        this._error = value;
      }
    }

    public Profile Profile {
      get { 
        return _profile;
      }
      set {
        __isset.profile = true;
        this._profile = value;
      }
    }

    public PrizeAwardResult Award {
      get { 
        return _award;
      }
      set {
        __isset.award = true;
        this._award = value;
      }
    }

    public PlayerCars PlayerCars {
      get { 
        return _playerCars;
      }
      set {
        __isset.playerCars = true;
        this._playerCars = value;
      }
    }

    /// <summary>
    /// Reads fields until the Stop marker and dispatches on field ID. A field with an unknown ID,
    /// or a known ID carrying an unexpected wire type, is skipped whole, so the rest of the stream
    /// still parses. Fields absent from the stream leave their values and flags as they were before
    /// the call.
    /// </summary>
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
              // The integer is cast straight to the enum without range checking, so a number with
              // no named ResponseError member is kept as that raw value.
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A fresh instance replaces any earlier one, then reads its own fields from the
              // current position; the nested Read must consume through its own struct end before
              // control returns here.
              Profile = new Profile();
              Profile.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Award = new PrizeAwardResult();
              Award.Read(iprot);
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
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Each field, whether read or skipped, must be closed before the next ReadFieldBegin, or
        // the protocol's field state falls out of step.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits the set fields in ascending ID order, reusing one TField and overwriting its name,
    /// type and ID before every WriteFieldBegin. WriteFieldStop at the end is the marker that
    /// Read's loop waits for.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TapdaqVideoOfferConfirmResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Error is an enum value type and cannot be null, so only the flag decides whether it is
      // written.
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      if (Profile != null && __isset.profile) {
        field.Name = "profile";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Profile.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Award != null && __isset.award) {
        field.Name = "award";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Award.Write(oprot);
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
    /// Two instances are equal only when every flag matches and, for each set field, the values
    /// match through Object.Equals, which defers to the nested types' own Equals. Values behind
    /// cleared flags are ignored.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as TapdaqVideoOfferConfirmResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))      && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))      && ((__isset.award == other.__isset.award) && ((!__isset.award) || (System.Object.Equals(Award, other.Award))))      && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))));
    }

    /// <summary>
    /// Folds fields in declaration order as hash = hash * 397 XOR fieldHash, and uses 0 for unset
    /// or null fields. Unchecked lets the multiplication wrap instead of throwing, and because of
    /// the chained multiply, the same value in a different field slot gives a different result.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.error) ? 0 : (Error.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.profile || Profile == null) ? 0 : (Profile.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.award || Award == null) ? 0 : (Award.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.playerCars || PlayerCars == null) ? 0 : (PlayerCars.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only set, non-null fields, separated by ", ", so an object with nothing set prints as
    /// the type name followed by empty parentheses.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TapdaqVideoOfferConfirmResponse(");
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
        __sb.Append(Profile == null ? "<null>" : Profile.ToString());
      }
      if (Award != null && __isset.award) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Award: ");
        __sb.Append(Award== null ? "<null>" : Award.ToString());
      }
      if (PlayerCars != null && __isset.playerCars) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCars: ");
        __sb.Append(PlayerCars == null ? "<null>" : PlayerCars.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
