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
  /// End a race while user was in the rating ladder.
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class RatingLadderRaceEndRequest : TBase
  {
    private int _profileVersion;
    private long _playerCarsVersion;
    private long _playerCarId;
    private string _token;
    private RaceDetails _raceDetails;
    private bool _cheatWin;
    private bool _disqualified;

    /// <summary>
    /// Profile version as read from client's storage.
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

    /// <summary>
    /// PlayerCars version as read from client's storage.
    /// </summary>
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

    /// <summary>
    /// A User's Player Car Id.
    /// </summary>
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
    /// OUT: Security string
    /// </summary>
    public string Token
    {
      get
      {
        return _token;
      }
      set
      {
        __isset.token = true;
        this._token = value;
      }
    }

    /// <summary>
    /// Details of race to end
    /// </summary>
    public RaceDetails RaceDetails
    {
      get
      {
        return _raceDetails;
      }
      set
      {
        __isset.raceDetails = true;
        this._raceDetails = value;
      }
    }

    /// <summary>
    /// Was the player (winner/loser  / incognito) cheat
    /// </summary>
    public bool CheatWin
    {
      get
      {
        return _cheatWin;
      }
      set
      {
        __isset.cheatWin = true;
        this._cheatWin = value;
      }
    }

    /// <summary>
    /// Was the player disqualified
    /// </summary>
    public bool Disqualified
    {
      get
      {
        return _disqualified;
      }
      set
      {
        __isset.disqualified = true;
        this._disqualified = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool profileVersion;
      public bool playerCarsVersion;
      public bool playerCarId;
      public bool token;
      public bool raceDetails;
      public bool cheatWin;
      public bool disqualified;
    }
    public RatingLadderRaceEndRequest() {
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
              ProfileVersion = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              PlayerCarsVersion = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I64) {
              PlayerCarId = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Token = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              RaceDetails = new RaceDetails();
              RaceDetails.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Bool) {
              CheatWin = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Bool) {
              Disqualified = iprot.ReadBool();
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
      TStruct struc = new TStruct("RatingLadderRaceEndRequest");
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
      if (__isset.playerCarsVersion) {
        field.Name = "playerCarsVersion";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarsVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarId) {
        field.Name = "playerCarId";
        field.Type = TType.I64;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarId);
        oprot.WriteFieldEnd();
      }
      if (Token != null && __isset.token) {
        field.Name = "token";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Token);
        oprot.WriteFieldEnd();
      }
      if (RaceDetails != null && __isset.raceDetails) {
        field.Name = "raceDetails";
        field.Type = TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        RaceDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.cheatWin) {
        field.Name = "cheatWin";
        field.Type = TType.Bool;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(CheatWin);
        oprot.WriteFieldEnd();
      }
      if (__isset.disqualified) {
        field.Name = "disqualified";
        field.Type = TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Disqualified);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as RatingLadderRaceEndRequest;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))))
        && ((__isset.playerCarsVersion == other.__isset.playerCarsVersion) && ((!__isset.playerCarsVersion) || (System.Object.Equals(PlayerCarsVersion, other.PlayerCarsVersion))))
        && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))))
        && ((__isset.token == other.__isset.token) && ((!__isset.token) || (System.Object.Equals(Token, other.Token))))
        && ((__isset.raceDetails == other.__isset.raceDetails) && ((!__isset.raceDetails) || (System.Object.Equals(RaceDetails, other.RaceDetails))))
        && ((__isset.cheatWin == other.__isset.cheatWin) && ((!__isset.cheatWin) || (System.Object.Equals(CheatWin, other.CheatWin))))
        && ((__isset.disqualified == other.__isset.disqualified) && ((!__isset.disqualified) || (System.Object.Equals(Disqualified, other.Disqualified))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.profileVersion ? 0 :  ProfileVersion.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCarsVersion ? 0 :  PlayerCarsVersion.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCarId ? 0 :  PlayerCarId.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.token || Token == null ? 0 :  Token.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.raceDetails || RaceDetails == null ? 0 :  RaceDetails.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.cheatWin ? 0 :  CheatWin.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.disqualified ? 0 :  Disqualified.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RatingLadderRaceEndRequest(");
      bool __first = true;
      if (__isset.profileVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProfileVersion: ");
        __sb.Append(ProfileVersion);
      }
      if (__isset.playerCarsVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarsVersion: ");
        __sb.Append(PlayerCarsVersion);
      }
      if (__isset.playerCarId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarId: ");
        __sb.Append(PlayerCarId);
      }
      if (Token != null && __isset.token) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Token: ");
        __sb.Append(Token);
      }
      if (RaceDetails != null && __isset.raceDetails) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceDetails: ");
        __sb.Append(RaceDetails== null ? "<null>" : RaceDetails.ToString());
      }
      if (__isset.cheatWin) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CheatWin: ");
        __sb.Append(CheatWin);
      }
      if (__isset.disqualified) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Disqualified: ");
        __sb.Append(Disqualified);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
