/*
 * Holds seven optional request values, namely two version numbers, a car ID, a token string, a
 * nested RaceDetails struct and two bool flags, and converts them to and from the Thrift wire
 * form. Each setter flags its field in __isset, and Read, Write, Equals, GetHashCode and ToString
 * all go by those flags. Read routes each incoming value by field ID and wire type; Write emits
 * the flagged fields in ID order and closes with a Stop marker. RaceDetails is handled by calling
 * that struct's own Read and Write.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [System.Serializable]
  public class CareerRaceEndRequest : TBase {
    private int _profileVersion;
    private long _playerCarsVersion;
    private long _playerCarId;
    private string _token;
    private RaceDetails _raceDetails;
    private bool _cheatWin;
    private bool _disqualified;

    /// <summary>
    /// One presence flag per field; a freshly constructed request has none set, and Write then
    /// sends only the struct markers and the Stop marker.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool profileVersion;
      public bool playerCarsVersion;
      public bool playerCarId;
      public bool token;
      public bool raceDetails;
      public bool cheatWin;
      public bool disqualified;
    }

    public Isset __isset;

    public CareerRaceEndRequest() {
    }

    public int ProfileVersion {
      get {
        return _profileVersion;
      }
      set {
        __isset.profileVersion = true;
        this._profileVersion = value;
      }
    }

    public long PlayerCarsVersion {
      get {
        return _playerCarsVersion;
      }
      set {
        __isset.playerCarsVersion = true;
        this._playerCarsVersion = value;
      }
    }

    public long PlayerCarId {
      get {
        return _playerCarId;
      }
      set {
        __isset.playerCarId = true;
        this._playerCarId = value;
      }
    }

    /// <summary>
    /// Setting Token to null still flags it; Write and ToString skip a null token, but Equals
    /// treats it as a set field.
    /// </summary>
    public string Token {
      get {
        return _token;
      }
      set {
        __isset.token = true;
        this._token = value;
      }
    }

    public RaceDetails RaceDetails {
      get {
        return _raceDetails;
      }
      set {
        __isset.raceDetails = true;
        this._raceDetails = value;
      }
    }

    /// <summary>
    /// A bool set to false is still flagged and written, so the receiver sees an explicit false
    /// rather than an absent field.
    /// </summary>
    public bool CheatWin {
      get {
        return _cheatWin;
      }
      set {
        __isset.cheatWin = true;
        this._cheatWin = value;
      }
    }

    public bool Disqualified {
      get {
        return _disqualified;
      }
      set {
        __isset.disqualified = true;
        this._disqualified = value;
      }
    }

    /// <summary>
    /// Each case accepts only its declared wire type (I32, I64, String, Struct or Bool); any other
    /// type, and any unknown ID, is skipped so the protocol stays positioned on the next field
    /// header.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // The Stop marker ends the loop; without it the reader would carry on into whatever
        // follows the struct.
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
              // A new RaceDetails is created for each occurrence, so a repeated field 5 replaces
              // the earlier object instead of merging into it.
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

    /// <summary>
    /// The single TField is refilled before each WriteFieldBegin, so Name, Type and ID are set
    /// afresh for every field written.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CareerRaceEndRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Value fields depend on the flag alone, so a set 0 is sent while an unset field is not.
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
      // Ends the field list; Read stops its loop on this marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as CareerRaceEndRequest;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Compares flag by flag, then the values of set fields through Object.Equals, which for
      // Token is string value equality and for RaceDetails defers to that type's own Equals.
      return ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))))
        && ((__isset.playerCarsVersion == other.__isset.playerCarsVersion) && ((!__isset.playerCarsVersion) || (System.Object.Equals(PlayerCarsVersion, other.PlayerCarsVersion))))
        && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))))
        && ((__isset.token == other.__isset.token) && ((!__isset.token) || (System.Object.Equals(Token, other.Token))))
        && ((__isset.raceDetails == other.__isset.raceDetails) && ((!__isset.raceDetails) || (System.Object.Equals(RaceDetails, other.RaceDetails))))
        && ((__isset.cheatWin == other.__isset.cheatWin) && ((!__isset.cheatWin) || (System.Object.Equals(CheatWin, other.CheatWin))))
        && ((__isset.disqualified == other.__isset.disqualified) && ((!__isset.disqualified) || (System.Object.Equals(Disqualified, other.Disqualified))));
    }

    /// <summary>
    /// Same fold as hash = hash * 397 XOR fieldHash, with 0 for unset fields. With only
    /// ProfileVersion = 3 set the running value goes 3, 1191, 472827, 187712319, and the next
    /// multiply by 397 passes the int range; unchecked makes it wrap rather than throw
    /// OverflowException.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((__isset.profileVersion) ? (ProfileVersion.GetHashCode()) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.playerCarsVersion) ? (PlayerCarsVersion.GetHashCode()) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.playerCarId) ? (PlayerCarId.GetHashCode()) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.token) ? (Token.GetHashCode()) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.raceDetails) ? (RaceDetails.GetHashCode()) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.cheatWin) ? (CheatWin.GetHashCode()) : (0));
        hashcode = (hashcode * 397) ^ ((__isset.disqualified) ? (Disqualified.GetHashCode()) : (0));
      }
      return hashcode;
    }

    /// <summary>
    /// Only flagged fields are listed, in ID order; Token and RaceDetails are also left out when
    /// null.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("CareerRaceEndRequest(");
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
