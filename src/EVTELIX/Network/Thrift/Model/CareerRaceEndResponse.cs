/*
 * Holds a response made of an error code plus up to five nested structs, among them the Career
 * record, and converts it to and from the Thrift wire form. Setters flag fields in __isset; Read
 * decodes by field ID and wire type and hands each nested struct to that struct's own Read, while
 * Write emits flagged, non-null fields in ID order followed by a Stop marker. Equals, GetHashCode
 * and ToString follow the same flags, so the nested objects' own overrides decide those results
 * for fields 2 to 6.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [System.Serializable]
  public class CareerRaceEndResponse : TBase {
    private ResponseError _error;
    private Profile _profile;
    private PlayerCars _playerCars;
    private PlayerCarModifications _playerCarModifications;
    private RaceResult _raceResult;
    private Career _career;

    [System.Serializable]
    public struct Isset {
      public bool error;
      public bool profile;
      public bool playerCars;
      public bool playerCarModifications;
      public bool raceResult;
      public bool career;
    }

    public Isset __isset;

    public CareerRaceEndResponse() {
    }

    /// <summary>
    /// Error is a value field: once set it is flagged and written even when its number is 0.
    /// </summary>
    public ResponseError Error {
      get {
        return _error;
      }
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

    public PlayerCars PlayerCars {
      get {
        return _playerCars;
      }
      set {
        __isset.playerCars = true;
        this._playerCars = value;
      }
    }

    public PlayerCarModifications PlayerCarModifications {
      get {
        return _playerCarModifications;
      }
      set {
        __isset.playerCarModifications = true;
        this._playerCarModifications = value;
      }
    }

    public RaceResult RaceResult {
      get {
        return _raceResult;
      }
      set {
        __isset.raceResult = true;
        this._raceResult = value;
      }
    }

    public Career Career {
      get {
        return _career;
      }
      set {
        __isset.career = true;
        this._career = value;
      }
    }

    /// <summary>
    /// A nested struct consumes its own fields and Stop marker before control returns to this loop,
    /// so one Read call decodes the whole tree of objects.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // Stop ends this struct only; nested structs have already consumed their own Stop markers
        // inside their Read calls.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // The int read from the stream is cast straight to ResponseError, and Write casts it
              // back, so the wire carries the plain number.
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A fresh Profile is created before reading, replacing any object this response
              // already held.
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
              PlayerCarModifications = new PlayerCarModifications();
              PlayerCarModifications.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              RaceResult = new RaceResult();
              RaceResult.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              Career = new Career();
              Career.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped so responses with extra fields still decode.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Struct fields are written only when flagged and non-null; each nested Write emits its own
    /// begin marker, fields and Stop marker inside this field.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CareerRaceEndResponse");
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
      if (PlayerCarModifications != null && __isset.playerCarModifications) {
        field.Name = "playerCarModifications";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        PlayerCarModifications.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (RaceResult != null && __isset.raceResult) {
        field.Name = "raceResult";
        field.Type = TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        RaceResult.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Career != null && __isset.career) {
        field.Name = "career";
        field.Type = TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        Career.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Closes the field list so Read on the other side leaves its loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as CareerRaceEndResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Nested values are compared through Object.Equals, which calls the nested type's Equals,
      // for Career its flag-by-flag comparison; two responses with no fields set are equal.
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
        && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))))
        && ((__isset.playerCarModifications == other.__isset.playerCarModifications) && ((!__isset.playerCarModifications) || (System.Object.Equals(PlayerCarModifications, other.PlayerCarModifications))))
        && ((__isset.raceResult == other.__isset.raceResult) && ((!__isset.raceResult) || (System.Object.Equals(RaceResult, other.RaceResult))))
        && ((__isset.career == other.__isset.career) && ((!__isset.career) || (System.Object.Equals(Career, other.Career))));
    }

    /// <summary>
    /// Mixes the error code and nested hash codes in ID order as hash * 397 XOR fieldHash, with 0
    /// for unset fields; with nothing set the result is 0.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((__isset.error) ? (Error.GetHashCode()) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.profile) ? (Profile.GetHashCode()) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.playerCars) ? (PlayerCars.GetHashCode()) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.playerCarModifications) ? (PlayerCarModifications.GetHashCode()) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.raceResult) ? (RaceResult.GetHashCode()) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.career) ? (Career.GetHashCode()) : (0));
      }
      return hashcode;
    }

    /// <summary>
    /// Nested structs print through their own ToString, so the output nests, for example
    /// CareerRaceEndResponse(Career: Career(StagesCount: 10)).
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("CareerRaceEndResponse(");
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
      if (PlayerCarModifications != null && __isset.playerCarModifications) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarModifications: ");
        __sb.Append(PlayerCarModifications== null ? "<null>" : PlayerCarModifications.ToString());
      }
      if (RaceResult != null && __isset.raceResult) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceResult: ");
        __sb.Append(RaceResult== null ? "<null>" : RaceResult.ToString());
      }
      if (Career != null && __isset.career) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Career: ");
        __sb.Append(Career== null ? "<null>" : Career.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
