/*
 * Holds the end-of-race response as a Thrift struct with six fields: an error code carried on the
 * wire as an I32 and exposed as ResponseError, plus five nested structs. As in the request, each
 * property setter raises a flag in __isset. Read assigns fields through those setters, Write emits
 * only flagged fields (structs only when non-null as well), and equality, hashing and text output
 * follow the same flags. Read expects to be positioned at the start of a struct and consumes
 * everything through the stop marker.
 */
namespace EVTELIX.Network.Thrift.Model {
  using System;
  using System.Text;
  using global::Thrift;
  using global::Thrift.Collections;
  using global::Thrift.Protocol;
  using global::Thrift.Transport;
  
  [Serializable]
  public class RaceEndResponseV2 : TBase {
    /// <summary>
    /// As in the request, presence is tracked by __isset rather than by null. A null struct with
    /// its flag raised is still treated as unset by Write and ToString.
    /// </summary>
    private ResponseError _error;
    private RaceAwards _awards;
    private Profile _profile;
    private ChallengeEventSyncDetails _syncDetails;
    private PlayerCars _playerCars;
    private PlayerCarModifications _playerCarModifications;
    
    public ResponseError Error {
      get {
        return _error;
      }
      set {
        // Assigning Error raises its flag even when the value is the enum's default, so Write will
        // send it.
        __isset.error = true;
        this._error = value;
      }
    }
    
    public RaceAwards Awards {
      get {
        return _awards;
      }
      set {
        __isset.awards = true;
        this._awards = value;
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
    
    public ChallengeEventSyncDetails SyncDetails {
      get {
        return _syncDetails;
      }
      set {
        __isset.syncDetails = true;
        this._syncDetails = value;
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
    
    /// <summary>
    /// This is a public struct field, so a caller can lower a flag directly to leave that field out
    /// of Write.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool error;
      public bool awards;
      public bool profile;
      public bool syncDetails;
      public bool playerCars;
      public bool playerCarModifications;
    }
    
    /// <summary>
    /// Fields may come in any order, and a repeated ID overwrites the earlier one. Flags are not
    /// reset first, so reading into a reused instance keeps fields the stream leaves out.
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
              // The cast from int to the enum accepts any value, including one with no named
              // member, and Write casts it back unchanged.
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // Each struct field gets a new instance whose Read consumes the nested struct
              // through its own stop marker before this loop continues.
              Awards = new RaceAwards();
              Awards.Read(iprot);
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
              SyncDetails = new ChallengeEventSyncDetails();
              SyncDetails.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              PlayerCars = new PlayerCars();
              PlayerCars.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              PlayerCarModifications = new PlayerCarModifications();
              PlayerCarModifications.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, and known IDs with the wrong type, are skipped so the stream stays
          // aligned for the next field.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaceEndResponseV2");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // The error code is written whenever its flag is set. The struct fields that follow also
      // require a non-null value.
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      if (Awards != null && __isset.awards) {
        field.Name = "awards";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Awards.Write(oprot);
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
      if (SyncDetails != null && __isset.syncDetails) {
        field.Name = "syncDetails";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        SyncDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PlayerCars != null && __isset.playerCars) {
        field.Name = "playerCars";
        field.Type = TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        PlayerCars.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PlayerCarModifications != null && __isset.playerCarModifications) {
        field.Name = "playerCarModifications";
        field.Type = TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        PlayerCarModifications.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker lets the receiving Read leave its field loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    public override bool Equals(object that) {
      var other = that as RaceEndResponseV2;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Fields are compared only where both sides agree on the flag. Error compares as boxed enum
      // values, and structs use their own Equals.
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.awards == other.__isset.awards) && ((!__isset.awards) || (System.Object.Equals(Awards, other.Awards))))
        && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
        && ((__isset.syncDetails == other.__isset.syncDetails) && ((!__isset.syncDetails) || (System.Object.Equals(SyncDetails, other.SyncDetails))))
        && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))))
        && ((__isset.playerCarModifications == other.__isset.playerCarModifications) && ((!__isset.playerCarModifications) || (System.Object.Equals(PlayerCarModifications, other.PlayerCarModifications))));
    }
    
    /// <summary>
    /// The hash folds the fields in ID order with multiply-by-397 and XOR, wrapping on overflow. An
    /// unset or null field contributes 0, which keeps the hash consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.error) ? (0) : (Error.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.awards || Awards == null) ? (0) : (Awards.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.profile || Profile == null) ? (0) : (Profile.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.syncDetails || SyncDetails == null) ? (0) : (SyncDetails.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.playerCars || PlayerCars == null) ? (0) : (PlayerCars.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.playerCarModifications || PlayerCarModifications == null) ? (0) : (PlayerCarModifications.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Only present fields are listed. Error prints through the enum's ToString, which gives the
    /// member name, or the number when no member matches.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RaceEndResponseV2(");
      bool __first = true;
      if (__isset.error) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Error: ");
        __sb.Append(Error);
      }
      if (Awards != null && __isset.awards) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Awards: ");
        __sb.Append(Awards== null ? "<null>" : Awards.ToString());
      }
      if (Profile != null && __isset.profile) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Profile: ");
        __sb.Append(Profile== null ? "<null>" : Profile.ToString());
      }
      if (SyncDetails != null && __isset.syncDetails) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SyncDetails: ");
        __sb.Append(SyncDetails== null ? "<null>" : SyncDetails.ToString());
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
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
