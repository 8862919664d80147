/*
 * Holds the end-of-race request as a Thrift struct of thirteen fields, each paired with a flag in
 * __isset that its property setter raises. Read walks the incoming fields by numeric ID and
 * assigns each one of the expected wire type through its property, so the flag comes up with the
 * value; all other fields are skipped. Write emits only flagged fields, in ID order, and closes
 * with a stop marker. Equals, GetHashCode and ToString consult the same flags, so an unset field
 * is ignored whatever its backing value holds. No member here lowers a flag, so once a property is
 * assigned, even to 0 or false, the field stays part of every later Write.
 */
namespace EVTELIX.Network.Thrift.Model {
  using System;
  using System.Text;
  using global::Thrift;
  using global::Thrift.Collections;
  using global::Thrift.Protocol;
  using global::Thrift.Transport;
  
  [Serializable]
  public class RaceEndRequestV2 : TBase {
    /// <summary>
    /// Backing fields hold raw values only. Whether a value counts as present is decided by the
    /// matching __isset flag, so a default such as 0 or false can be a real value that gets sent.
    /// </summary>
    private int _eventId;
    private long _playerCarId;
    private RaceDetails _raceDetails;
    private int _profileVersion;
    private int _challengeEventSyncVersion;
    private bool _cheatWin;
    private bool _disqualified;
    private bool _ignoreRequestReceiveTime;
    private bool _ignoreRaceVerification;
    private bool _engineBlown;
    private int _opponentRaceTime;
    private long _playerCarVersion;
    private RaceCacheSigned _raceCacheSigned;
    
    public int EventId {
      get {
        return _eventId;
      }
      // The flag is raised before the store, so EventId = 0 still makes Write emit field 1 with
      // value 0.
      set {
        __isset.eventId = true;
        this._eventId = value;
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
    
    public RaceDetails RaceDetails {
      get {
        return _raceDetails;
      }
      // Assigning null still raises the flag. Write and ToString then omit the field because they
      // also test for null, while Equals treats two flagged nulls as equal.
      set {
        __isset.raceDetails = true;
        this._raceDetails = value;
      }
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
    
    public int ChallengeEventSyncVersion {
      get {
        return _challengeEventSyncVersion;
      }
      set {
        __isset.challengeEventSyncVersion = true;
        this._challengeEventSyncVersion = value;
      }
    }
    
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
    
    public bool IgnoreRequestReceiveTime {
      get {
        return _ignoreRequestReceiveTime;
      }
      set {
        __isset.ignoreRequestReceiveTime = true;
        this._ignoreRequestReceiveTime = value;
      }
    }
    
    public bool IgnoreRaceVerification {
      get {
        return _ignoreRaceVerification;
      }
      set {
        __isset.ignoreRaceVerification = true;
        this._ignoreRaceVerification = value;
      }
    }
    
    public bool EngineBlown {
      get {
        return _engineBlown;
      }
      set {
        __isset.engineBlown = true;
        this._engineBlown = value;
      }
    }
    
    public int OpponentRaceTime {
      get {
        return _opponentRaceTime;
      }
      set {
        __isset.opponentRaceTime = true;
        this._opponentRaceTime = value;
      }
    }
    
    public long PlayerCarVersion {
      get {
        return _playerCarVersion;
      }
      set {
        __isset.playerCarVersion = true;
        this._playerCarVersion = value;
      }
    }
    
    public RaceCacheSigned RaceCacheSigned {
      get {
        return _raceCacheSigned;
      }
      set {
        __isset.raceCacheSigned = true;
        this._raceCacheSigned = value;
      }
    }
    
    /// <summary>
    /// This is a public mutable struct field, so callers can lower a flag directly, for example
    /// __isset.cheatWin = false, to drop field 6 from Write without touching _cheatWin.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool eventId;
      public bool playerCarId;
      public bool raceDetails;
      public bool profileVersion;
      public bool challengeEventSyncVersion;
      public bool cheatWin;
      public bool disqualified;
      public bool ignoreRequestReceiveTime;
      public bool ignoreRaceVerification;
      public bool engineBlown;
      public bool opponentRaceTime;
      public bool playerCarVersion;
      public bool raceCacheSigned;
    }
    
    /// <summary>
    /// The protocol must be positioned at the start of a struct. Fields may arrive in any order,
    /// and a repeated ID overwrites the earlier value. Flags are never reset here, so reading into
    /// an instance that was already used keeps any earlier fields the stream does not mention.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // The stop marker ends the loop before ReadFieldEnd, so no field-end is read for it.
        if (field.Type == TType.Stop) { 
          break;
        }
        // Dispatch uses only the numeric ID. Field names on the wire play no part in reading.
        switch (field.ID)
        {
          case 1:
            // On a type mismatch, Skip consumes the field's payload so the stream stays aligned
            // for the next header. The property is not assigned, so the flag keeps whatever state
            // it had.
            if (field.Type == TType.I32) {
              EventId = iprot.ReadI32();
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
            if (field.Type == TType.Struct) {
              // A new RaceDetails replaces any previous instance, and its own Read consumes the
              // whole nested struct, including its stop marker.
              RaceDetails = new RaceDetails();
              RaceDetails.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              ProfileVersion = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              ChallengeEventSyncVersion = iprot.ReadI32();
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
          case 8:
            if (field.Type == TType.Bool) {
              IgnoreRequestReceiveTime = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Bool) {
              IgnoreRaceVerification = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Bool) {
              EngineBlown = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              OpponentRaceTime = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I64) {
              PlayerCarVersion = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.Struct) {
              // Same pattern as field 3. A fresh RaceCacheSigned reads the nested struct in full
              // before control returns to this loop.
              RaceCacheSigned = new RaceCacheSigned();
              RaceCacheSigned.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1–13 are skipped rather than rejected, so a sender that adds fields does
          // not break this reader.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Every field, whether assigned or skipped, is closed here before the next header is read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    /// <summary>
    /// A single TField is reused, and each block sets its name, type and ID before WriteFieldBegin,
    /// so no values leak from the previous field. Fields go out in ascending ID order.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaceEndRequestV2");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.eventId) {
        field.Name = "eventId";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(EventId);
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
      // A nested struct needs both a flag and a non-null reference. If either is missing, field 3
      // is left out entirely and is not sent as an empty struct.
      if (RaceDetails != null && __isset.raceDetails) {
        field.Name = "raceDetails";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        RaceDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.profileVersion) {
        field.Name = "profileVersion";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ProfileVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.challengeEventSyncVersion) {
        field.Name = "challengeEventSyncVersion";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ChallengeEventSyncVersion);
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
      if (__isset.ignoreRequestReceiveTime) {
        field.Name = "ignoreRequestReceiveTime";
        field.Type = TType.Bool;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IgnoreRequestReceiveTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.ignoreRaceVerification) {
        field.Name = "ignoreRaceVerification";
        field.Type = TType.Bool;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IgnoreRaceVerification);
        oprot.WriteFieldEnd();
      }
      if (__isset.engineBlown) {
        field.Name = "engineBlown";
        field.Type = TType.Bool;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(EngineBlown);
        oprot.WriteFieldEnd();
      }
      if (__isset.opponentRaceTime) {
        field.Name = "opponentRaceTime";
        field.Type = TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(OpponentRaceTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarVersion) {
        field.Name = "playerCarVersion";
        field.Type = TType.I64;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarVersion);
        oprot.WriteFieldEnd();
      }
      // Same rule as field 3: a flagged null RaceCacheSigned produces no field 13.
      if (RaceCacheSigned != null && __isset.raceCacheSigned) {
        field.Name = "raceCacheSigned";
        field.Type = TType.Struct;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        RaceCacheSigned.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the reader's field loop on the other side. Without it, Read
      // would treat whatever follows as more fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    /// <summary>
    /// Two instances are equal when every field has the same flag state and, for each flagged
    /// field, equal values. Struct fields defer to their own Equals. For example, if one instance
    /// has EventId flagged at 5 and the other has it unflagged, they are unequal. If both are
    /// unflagged, differing backing values do not matter.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as RaceEndRequestV2;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.eventId == other.__isset.eventId) && ((!__isset.eventId) || (System.Object.Equals(EventId, other.EventId))))
        && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))))
        && ((__isset.raceDetails == other.__isset.raceDetails) && ((!__isset.raceDetails) || (System.Object.Equals(RaceDetails, other.RaceDetails))))
        && ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))))
        && ((__isset.challengeEventSyncVersion == other.__isset.challengeEventSyncVersion) && ((!__isset.challengeEventSyncVersion) || (System.Object.Equals(ChallengeEventSyncVersion, other.ChallengeEventSyncVersion))))
        && ((__isset.cheatWin == other.__isset.cheatWin) && ((!__isset.cheatWin) || (System.Object.Equals(CheatWin, other.CheatWin))))
        && ((__isset.disqualified == other.__isset.disqualified) && ((!__isset.disqualified) || (System.Object.Equals(Disqualified, other.Disqualified))))
        && ((__isset.ignoreRequestReceiveTime == other.__isset.ignoreRequestReceiveTime) && ((!__isset.ignoreRequestReceiveTime) || (System.Object.Equals(IgnoreRequestReceiveTime, other.IgnoreRequestReceiveTime))))
        && ((__isset.ignoreRaceVerification == other.__isset.ignoreRaceVerification) && ((!__isset.ignoreRaceVerification) || (System.Object.Equals(IgnoreRaceVerification, other.IgnoreRaceVerification))))
        && ((__isset.engineBlown == other.__isset.engineBlown) && ((!__isset.engineBlown) || (System.Object.Equals(EngineBlown, other.EngineBlown))))
        && ((__isset.opponentRaceTime == other.__isset.opponentRaceTime) && ((!__isset.opponentRaceTime) || (System.Object.Equals(OpponentRaceTime, other.OpponentRaceTime))))
        && ((__isset.playerCarVersion == other.__isset.playerCarVersion) && ((!__isset.playerCarVersion) || (System.Object.Equals(PlayerCarVersion, other.PlayerCarVersion))))
        && ((__isset.raceCacheSigned == other.__isset.raceCacheSigned) && ((!__isset.raceCacheSigned) || (System.Object.Equals(RaceCacheSigned, other.RaceCacheSigned))));
    }
    
    /// <summary>
    /// The hash starts at 0. For each field in ID order it multiplies by 397 and XORs in that
    /// field's hash, or 0 when the field is unset (or null for structs). The unchecked block lets
    /// the multiplication wrap instead of throwing. With only EventId set to 5, the result is 5
    /// multiplied by 397 twelve times and wrapped to 32 bits. Unset fields add 0, which keeps the
    /// hash consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.eventId) ? (0) : (EventId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.playerCarId) ? (0) : (PlayerCarId.GetHashCode()));
        // A flagged null struct contributes 0, the same as an unset one. This matches Equals,
        // which treats two flagged nulls as equal.
        hashcode = (hashcode * 397) ^ ((!__isset.raceDetails || RaceDetails == null) ? (0) : (RaceDetails.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.profileVersion) ? (0) : (ProfileVersion.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.challengeEventSyncVersion) ? (0) : (ChallengeEventSyncVersion.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.cheatWin) ? (0) : (CheatWin.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.disqualified) ? (0) : (Disqualified.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.ignoreRequestReceiveTime) ? (0) : (IgnoreRequestReceiveTime.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.ignoreRaceVerification) ? (0) : (IgnoreRaceVerification.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.engineBlown) ? (0) : (EngineBlown.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.opponentRaceTime) ? (0) : (OpponentRaceTime.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.playerCarVersion) ? (0) : (PlayerCarVersion.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.raceCacheSigned || RaceCacheSigned == null) ? (0) : (RaceCacheSigned.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Only flagged fields are listed, as "Name: value" pairs separated by ", ". For example, with
    /// EventId 7 and CheatWin true, the result is RaceEndRequestV2(EventId: 7, CheatWin: True).
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RaceEndRequestV2(");
      bool __first = true;
      if (__isset.eventId) {
        // __first suppresses the separator before whichever flagged field happens to be printed
        // first.
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EventId: ");
        __sb.Append(EventId);
      }
      if (__isset.playerCarId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarId: ");
        __sb.Append(PlayerCarId);
      }
      // Nested structs print through their own ToString, and only when they are both flagged and
      // non-null.
      if (RaceDetails != null && __isset.raceDetails) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceDetails: ");
        __sb.Append(RaceDetails== null ? "<null>" : RaceDetails.ToString());
      }
      if (__isset.profileVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProfileVersion: ");
        __sb.Append(ProfileVersion);
      }
      if (__isset.challengeEventSyncVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ChallengeEventSyncVersion: ");
        __sb.Append(ChallengeEventSyncVersion);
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
      if (__isset.ignoreRequestReceiveTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IgnoreRequestReceiveTime: ");
        __sb.Append(IgnoreRequestReceiveTime);
      }
      if (__isset.ignoreRaceVerification) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IgnoreRaceVerification: ");
        __sb.Append(IgnoreRaceVerification);
      }
      if (__isset.engineBlown) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EngineBlown: ");
        __sb.Append(EngineBlown);
      }
      if (__isset.opponentRaceTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OpponentRaceTime: ");
        __sb.Append(OpponentRaceTime);
      }
      if (__isset.playerCarVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarVersion: ");
        __sb.Append(PlayerCarVersion);
      }
      if (RaceCacheSigned != null && __isset.raceCacheSigned) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceCacheSigned: ");
        __sb.Append(RaceCacheSigned== null ? "<null>" : RaceCacheSigned.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
