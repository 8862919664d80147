using System;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// End a race while user was in the rating ladder response
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class RatingLadderRaceEndResponse : TBase
  {
    private ResponseError _error;
    private Profile _profile;
    private PlayerCars _playerCars;
    private PlayerCarModifications _playerCarModifications;
    private RaceResult _raceResult;
    private RatingLadder _ratingLadder;

    /// <summary>
    /// Response Error
    /// </summary>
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

    /// <summary>
    /// Updated Player profile
    /// </summary>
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

    /// <summary>
    /// Updated Player cars structure
    /// </summary>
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
    /// Updated Player car modifications structure
    /// </summary>
    public PlayerCarModifications PlayerCarModifications
    {
      get
      {
        return _playerCarModifications;
      }
      set
      {
        __isset.playerCarModifications = true;
        this._playerCarModifications = value;
      }
    }

    /// <summary>
    /// The result of the race for the player
    /// </summary>
    public RaceResult RaceResult
    {
      get
      {
        return _raceResult;
      }
      set
      {
        __isset.raceResult = true;
        this._raceResult = value;
      }
    }

    public RatingLadder RatingLadder
    {
      get
      {
        return _ratingLadder;
      }
      set
      {
        __isset.ratingLadder = true;
        this._ratingLadder = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool error;
      public bool profile;
      public bool playerCars;
      public bool playerCarModifications;
      public bool raceResult;
      public bool ratingLadder;
    }

    public RatingLadderRaceEndResponse() {
    }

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
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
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
              RatingLadder = new RatingLadder();
              RatingLadder.Read(iprot);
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
      TStruct struc = new TStruct("RatingLadderRaceEndResponse");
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
      if (RatingLadder != null && __isset.ratingLadder) {
        field.Name = "ratingLadder";
        field.Type = TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        RatingLadder.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as RatingLadderRaceEndResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
        && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))))
        && ((__isset.playerCarModifications == other.__isset.playerCarModifications) && ((!__isset.playerCarModifications) || (System.Object.Equals(PlayerCarModifications, other.PlayerCarModifications))))
        && ((__isset.raceResult == other.__isset.raceResult) && ((!__isset.raceResult) || (System.Object.Equals(RaceResult, other.RaceResult))))
        && ((__isset.ratingLadder == other.__isset.ratingLadder) && ((!__isset.ratingLadder) || (System.Object.Equals(RatingLadder, other.RatingLadder))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.error ? 0 :  Error.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.profile || Profile == null ? 0 :  Profile.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCars || PlayerCars == null ? 0 :  PlayerCars.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCarModifications || PlayerCarModifications == null ? 0 :  PlayerCarModifications.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.raceResult || RaceResult == null ? 0 :  RaceResult.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.ratingLadder || RatingLadder == null ? 0 :  RatingLadder.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RatingLadderRaceEndResponse(");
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
      if (RatingLadder != null && __isset.ratingLadder) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RatingLadder: ");
        __sb.Append(RatingLadder== null ? "<null>" : RatingLadder.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
