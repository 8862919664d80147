/*
 * Holds one response message of the Thrift protocol, with an error code, a profile, cars, several
 * counters, bet settings, a track, a time, a start point and six league slots. Each property
 * setter also raises a matching flag in __isset. Read fills properties by field ID, which raises
 * those flags, and Write emits only flagged fields, so a message that is read and then written
 * keeps the same fields present. Equals, GetHashCode and ToString consult the same flags, so a
 * field whose flag is down is ignored even when its backing storage still holds a value.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// A mutable data holder with no validation of its own: every int and enum value is stored and
  /// written exactly as given, and nested structs are held by reference.
  /// </summary>
  [Serializable]
  public class DriftRealtimeStatusResponse : TBase
  {

    /// <summary>
    /// Backing fields start at their defaults (null, 0 or the enum's zero value) until assigned.
    /// Writing a field directly rather than through its property leaves its __isset flag down, so
    /// Write, Equals, GetHashCode and ToString would ignore it.
    /// </summary>
    private ResponseError _error;
    private Profile _profile;
    private PlayerCars _playerCars;
    /// <summary>
    /// For int fields a stored 0 and a never-assigned field look the same here; only the __isset
    /// flag tells them apart, and only a raised flag makes Write send the value.
    /// </summary>
    private int _playersOnline;
    private int _fundsAward;
    private RealtimeBet _betEntryFee;
    private int _betBankCashFeePercent;
    private int _betBankGoldFeePercent;
    /// <summary>
    /// The name is spelled raceTrak throughout, and Write uses that spelling as the wire field
    /// name.
    /// </summary>
    private RaceTrack _raceTrak;
    private int _raceTime;
    private DriftRacePointId _startPoint;
    private RealtimeLeague _activeLeague;
    private RealtimeLeague _completedLeague;
    private RealtimeLeague _upcomingLeague;
    private RealtimeLeague _activeTeamLeague;
    private RealtimeLeague _completedTeamLeague;
    private RealtimeLeague _upcomingTeamLeague;

    /// <summary>
    /// 
    /// <seealso cref="ResponseError"/>
    /// </summary>
    public ResponseError Error
    {
      get
      {
        return _error;
      }
      // The flag is raised before the value is stored, and no setter ever lowers a flag, so
      // assigning even the enum's zero value marks the field present; only writing __isset
      // directly clears it.
      set
      {
        __isset.error = true;
        this._error = value;
      }
    }

    public Profile Profile
    {
      get
      {
        return _profile;
      }
      // Assigning null still raises the flag. Write and ToString then skip the field because they
      // also test for null, Equals treats it as set-and-null, and GetHashCode adds 0 for it.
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
    /// Assigning 0 here marks the count present, so Write sends an explicit 0, whereas a fresh
    /// instance sends nothing for field 4.
    /// </summary>
    public int PlayersOnline
    {
      get
      {
        return _playersOnline;
      }
      set
      {
        __isset.playersOnline = true;
        this._playersOnline = value;
      }
    }

    public int FundsAward
    {
      get
      {
        return _fundsAward;
      }
      set
      {
        __isset.fundsAward = true;
        this._fundsAward = value;
      }
    }

    /// <summary>
    /// Nested struct: Read replaces it with a newly created RealtimeBet, and Write delegates to its
    /// own Write, so its fields travel inside field 6.
    /// </summary>
    public RealtimeBet BetEntryFee
    {
      get
      {
        return _betEntryFee;
      }
      set
      {
        __isset.betEntryFee = true;
        this._betEntryFee = value;
      }
    }

    /// <summary>
    /// Stored and sent as any int; no range such as 0..100 is enforced by this class.
    /// </summary>
    public int BetBankCashFeePercent
    {
      get
      {
        return _betBankCashFeePercent;
      }
      set
      {
        __isset.betBankCashFeePercent = true;
        this._betBankCashFeePercent = value;
      }
    }

    public int BetBankGoldFeePercent
    {
      get
      {
        return _betBankGoldFeePercent;
      }
      set
      {
        __isset.betBankGoldFeePercent = true;
        this._betBankGoldFeePercent = value;
      }
    }

    /// <summary>
    /// 
    /// <seealso cref="RaceTrack"/>
    /// </summary>
    public RaceTrack RaceTrak
    {
      get
      {
        return _raceTrak;
      }
      set
      {
        __isset.raceTrak = true;
        this._raceTrak = value;
      }
    }

    /// <summary>
    /// Plain int carried as field 10; no unit or range is checked here.
    /// </summary>
    public int RaceTime
    {
      get
      {
        return _raceTime;
      }
      set
      {
        __isset.raceTime = true;
        this._raceTime = value;
      }
    }

    /// <summary>
    /// 
    /// <seealso cref="DriftRacePointId"/>
    /// </summary>
    public DriftRacePointId StartPoint
    {
      get
      {
        return _startPoint;
      }
      set
      {
        __isset.startPoint = true;
        this._startPoint = value;
      }
    }

    public RealtimeLeague ActiveLeague
    {
      get
      {
        return _activeLeague;
      }
      set
      {
        __isset.activeLeague = true;
        this._activeLeague = value;
      }
    }

    public RealtimeLeague CompletedLeague
    {
      get
      {
        return _completedLeague;
      }
      set
      {
        __isset.completedLeague = true;
        this._completedLeague = value;
      }
    }

    public RealtimeLeague UpcomingLeague
    {
      get
      {
        return _upcomingLeague;
      }
      set
      {
        __isset.upcomingLeague = true;
        this._upcomingLeague = value;
      }
    }

    public RealtimeLeague ActiveTeamLeague
    {
      get
      {
        return _activeTeamLeague;
      }
      set
      {
        __isset.activeTeamLeague = true;
        this._activeTeamLeague = value;
      }
    }

    public RealtimeLeague CompletedTeamLeague
    {
      get
      {
        return _completedTeamLeague;
      }
      set
      {
        __isset.completedTeamLeague = true;
        this._completedTeamLeague = value;
      }
    }

    public RealtimeLeague UpcomingTeamLeague
    {
      get
      {
        return _upcomingTeamLeague;
      }
      set
      {
        __isset.upcomingTeamLeague = true;
        this._upcomingTeamLeague = value;
      }
    }


    /// <summary>
    /// A public field rather than a property, so a caller can clear a flag in place. For example,
    /// setting response.__isset.profile to false makes Write, Equals and ToString ignore the
    /// profile while _profile still references the object.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// One bool per field, all false on a new instance, so a freshly constructed response writes an
    /// empty struct with only the stop marker.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool error;
      public bool profile;
      public bool playerCars;
      public bool playersOnline;
      public bool fundsAward;
      public bool betEntryFee;
      public bool betBankCashFeePercent;
      public bool betBankGoldFeePercent;
      public bool raceTrak;
      public bool raceTime;
      public bool startPoint;
      public bool activeLeague;
      public bool completedLeague;
      public bool upcomingLeague;
      public bool activeTeamLeague;
      public bool completedTeamLeague;
      public bool upcomingTeamLeague;
    }

    /// <summary>
    /// Reads field headers in a loop until the Stop marker, dispatching on the field ID. A known ID
    /// arriving with an unexpected wire type is skipped, not rejected, so that property keeps its
    /// flag down. Existing values and flags are not cleared first, so reading into a reused
    /// instance keeps fields that the new message lacks. If an ID repeats, the last occurrence
    /// wins.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      // Must be balanced by ReadStructEnd after the loop; nested struct reads do the same inside
      // their own Read calls.
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // The Stop marker ends this struct's field list; it is the terminator that Write emits
        // through WriteFieldStop.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // The raw int is cast straight to the enum, so a number with no matching member is
              // still accepted and stored.
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // The property is assigned, and its flag raised, before the nested Read runs. If
              // that Read throws, this instance is left with the flag set and a partly filled
              // Profile.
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
            if (field.Type == TType.I32) {
              PlayersOnline = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              FundsAward = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              BetEntryFee = new RealtimeBet();
              BetEntryFee.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              BetBankCashFeePercent = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              BetBankGoldFeePercent = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              RaceTrak = (RaceTrack)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              RaceTime = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              StartPoint = (DriftRacePointId)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Struct) {
              // The six league fields, IDs 12 through 17, share the RealtimeLeague type, so only
              // the field ID decides which slot a league lands in.
              ActiveLeague = new RealtimeLeague();
              ActiveLeague.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.Struct) {
              CompletedLeague = new RealtimeLeague();
              CompletedLeague.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.Struct) {
              UpcomingLeague = new RealtimeLeague();
              UpcomingLeague.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.Struct) {
              ActiveTeamLeague = new RealtimeLeague();
              ActiveTeamLeague.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Struct) {
              CompletedTeamLeague = new RealtimeLeague();
              CompletedTeamLeague.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.Struct) {
              UpcomingTeamLeague = new RealtimeLeague();
              UpcomingTeamLeague.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped along with their whole payload, nested structs included, so a
          // sender with extra fields can still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every field, skipped ones included, to keep the protocol's field framing
        // balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits the struct header, then each flagged field in ascending ID order from 1 to 17, then
    /// the stop marker and the struct end. Int and enum fields are sent whenever flagged; struct
    /// fields also need a non-null value.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DriftRealtimeStatusResponse");
      oprot.WriteStructBegin(struc);
      // A single TField is reused: Name, Type and ID are all overwritten before each
      // WriteFieldBegin, so every block must set all three.
      TField field = new TField();
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The enum is sent as its underlying int, matching the ReadI32 cast in Read.
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      // A flagged but null Profile is silently omitted rather than causing a null dereference in
      // Profile.Write.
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
      if (__isset.playersOnline) {
        field.Name = "playersOnline";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PlayersOnline);
        oprot.WriteFieldEnd();
      }
      if (__isset.fundsAward) {
        field.Name = "fundsAward";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FundsAward);
        oprot.WriteFieldEnd();
      }
      if (BetEntryFee != null && __isset.betEntryFee) {
        field.Name = "betEntryFee";
        field.Type = TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        BetEntryFee.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.betBankCashFeePercent) {
        field.Name = "betBankCashFeePercent";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BetBankCashFeePercent);
        oprot.WriteFieldEnd();
      }
      if (__isset.betBankGoldFeePercent) {
        field.Name = "betBankGoldFeePercent";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BetBankGoldFeePercent);
        oprot.WriteFieldEnd();
      }
      if (__isset.raceTrak) {
        field.Name = "raceTrak";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)RaceTrak);
        oprot.WriteFieldEnd();
      }
      if (__isset.raceTime) {
        field.Name = "raceTime";
        field.Type = TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RaceTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.startPoint) {
        field.Name = "startPoint";
        field.Type = TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)StartPoint);
        oprot.WriteFieldEnd();
      }
      if (ActiveLeague != null && __isset.activeLeague) {
        field.Name = "activeLeague";
        field.Type = TType.Struct;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        ActiveLeague.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (CompletedLeague != null && __isset.completedLeague) {
        field.Name = "completedLeague";
        field.Type = TType.Struct;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        CompletedLeague.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (UpcomingLeague != null && __isset.upcomingLeague) {
        field.Name = "upcomingLeague";
        field.Type = TType.Struct;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        UpcomingLeague.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ActiveTeamLeague != null && __isset.activeTeamLeague) {
        field.Name = "activeTeamLeague";
        field.Type = TType.Struct;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        ActiveTeamLeague.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (CompletedTeamLeague != null && __isset.completedTeamLeague) {
        field.Name = "completedTeamLeague";
        field.Type = TType.Struct;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        CompletedTeamLeague.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (UpcomingTeamLeague != null && __isset.upcomingTeamLeague) {
        field.Name = "upcomingTeamLeague";
        field.Type = TType.Struct;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        UpcomingTeamLeague.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Without the stop marker the reader's loop in Read would not know where this struct ends.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Returns false for null or another type, and true for the same reference. Otherwise every
    /// field must have matching flags and, when set, values equal under Object.Equals; nested
    /// structs compare through their own Equals. For example, a profile flagged but null on one
    /// side and unflagged on the other compares unequal, even though Write omits the field in both
    /// cases.
    /// </summary>
    public override bool Equals(object that)
    {
      var other = that as DriftRealtimeStatusResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
        && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))))
        && ((__isset.playersOnline == other.__isset.playersOnline) && ((!__isset.playersOnline) || (System.Object.Equals(PlayersOnline, other.PlayersOnline))))
        && ((__isset.fundsAward == other.__isset.fundsAward) && ((!__isset.fundsAward) || (System.Object.Equals(FundsAward, other.FundsAward))))
        && ((__isset.betEntryFee == other.__isset.betEntryFee) && ((!__isset.betEntryFee) || (System.Object.Equals(BetEntryFee, other.BetEntryFee))))
        && ((__isset.betBankCashFeePercent == other.__isset.betBankCashFeePercent) && ((!__isset.betBankCashFeePercent) || (System.Object.Equals(BetBankCashFeePercent, other.BetBankCashFeePercent))))
        && ((__isset.betBankGoldFeePercent == other.__isset.betBankGoldFeePercent) && ((!__isset.betBankGoldFeePercent) || (System.Object.Equals(BetBankGoldFeePercent, other.BetBankGoldFeePercent))))
        && ((__isset.raceTrak == other.__isset.raceTrak) && ((!__isset.raceTrak) || (System.Object.Equals(RaceTrak, other.RaceTrak))))
        && ((__isset.raceTime == other.__isset.raceTime) && ((!__isset.raceTime) || (System.Object.Equals(RaceTime, other.RaceTime))))
        && ((__isset.startPoint == other.__isset.startPoint) && ((!__isset.startPoint) || (System.Object.Equals(StartPoint, other.StartPoint))))
        && ((__isset.activeLeague == other.__isset.activeLeague) && ((!__isset.activeLeague) || (System.Object.Equals(ActiveLeague, other.ActiveLeague))))
        && ((__isset.completedLeague == other.__isset.completedLeague) && ((!__isset.completedLeague) || (System.Object.Equals(CompletedLeague, other.CompletedLeague))))
        && ((__isset.upcomingLeague == other.__isset.upcomingLeague) && ((!__isset.upcomingLeague) || (System.Object.Equals(UpcomingLeague, other.UpcomingLeague))))
        && ((__isset.activeTeamLeague == other.__isset.activeTeamLeague) && ((!__isset.activeTeamLeague) || (System.Object.Equals(ActiveTeamLeague, other.ActiveTeamLeague))))
        && ((__isset.completedTeamLeague == other.__isset.completedTeamLeague) && ((!__isset.completedTeamLeague) || (System.Object.Equals(CompletedTeamLeague, other.CompletedTeamLeague))))
        && ((__isset.upcomingTeamLeague == other.__isset.upcomingTeamLeague) && ((!__isset.upcomingTeamLeague) || (System.Object.Equals(UpcomingTeamLeague, other.UpcomingTeamLeague))));
    }

    /// <summary>
    /// Starts at 0 and, for each field in ID order, multiplies by 397 and XORs in that field's
    /// hash, or 0 when it is unset or null. Unchecked lets the multiplications wrap. With only
    /// PlayersOnline = 3 set, the first three steps leave 0, step four gives 3, and the 13
    /// remaining steps give 3 multiplied by 397 thirteen times, wrapped to 32 bits.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Unset fields add 0, mirroring Equals ignoring them, so instances that Equals calls equal
        // also hash alike.
        hashcode = (hashcode * 397) ^ (!__isset.error ? 0 : Error.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.profile || Profile == null ? 0 : (Profile.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.playerCars || PlayerCars == null ? 0 : (PlayerCars.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.playersOnline ? 0 : PlayersOnline.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.fundsAward ? 0 : FundsAward.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.betEntryFee || BetEntryFee == null ? 0 : (BetEntryFee.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.betBankCashFeePercent ? 0 : BetBankCashFeePercent.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.betBankGoldFeePercent ? 0 : BetBankGoldFeePercent.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.raceTrak ? 0 : RaceTrak.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.raceTime ? 0 : RaceTime.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.startPoint ? 0 : StartPoint.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.activeLeague || ActiveLeague == null ? 0 : (ActiveLeague.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.completedLeague || CompletedLeague == null ? 0 : (CompletedLeague.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.upcomingLeague || UpcomingLeague == null ? 0 : (UpcomingLeague.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.activeTeamLeague || ActiveTeamLeague == null ? 0 : (ActiveTeamLeague.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.completedTeamLeague || CompletedTeamLeague == null ? 0 : (CompletedTeamLeague.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.upcomingTeamLeague || UpcomingTeamLeague == null ? 0 : (UpcomingTeamLeague.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Builds "DriftRealtimeStatusResponse(" followed by "Name: value" pairs for flagged fields,
    /// skipping null structs, then ")". __first__ suppresses the leading comma. For example, with
    /// only PlayersOnline = 3 and RaceTime = 60 set, the result is
    /// "DriftRealtimeStatusResponse(PlayersOnline: 3, RaceTime: 60)", and a fresh instance gives
    /// "DriftRealtimeStatusResponse()".
    /// </summary>
    public override string ToString() {
      var __sb__ = new StringBuilder("DriftRealtimeStatusResponse(");
      bool __first__ = true;
      if (__isset.error) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("Error: ");
        __sb__.Append(Error);
      }
      if (Profile != null && __isset.profile) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("Profile: ");
        // Nested structs are rendered through their own ToString, so their field lists appear
        // inline in parentheses.
        __sb__.Append(Profile== null ? "<null>" : Profile.ToString());
      }
      if (PlayerCars != null && __isset.playerCars) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("PlayerCars: ");
        __sb__.Append(PlayerCars== null ? "<null>" : PlayerCars.ToString());
      }
      if (__isset.playersOnline) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("PlayersOnline: ");
        __sb__.Append(PlayersOnline);
      }
      if (__isset.fundsAward) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("FundsAward: ");
        __sb__.Append(FundsAward);
      }
      if (BetEntryFee != null && __isset.betEntryFee) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("BetEntryFee: ");
        __sb__.Append(BetEntryFee== null ? "<null>" : BetEntryFee.ToString());
      }
      if (__isset.betBankCashFeePercent) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("BetBankCashFeePercent: ");
        __sb__.Append(BetBankCashFeePercent);
      }
      if (__isset.betBankGoldFeePercent) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("BetBankGoldFeePercent: ");
        __sb__.Append(BetBankGoldFeePercent);
      }
      if (__isset.raceTrak) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("RaceTrak: ");
        __sb__.Append(RaceTrak);
      }
      if (__isset.raceTime) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("RaceTime: ");
        __sb__.Append(RaceTime);
      }
      if (__isset.startPoint) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("StartPoint: ");
        __sb__.Append(StartPoint);
      }
      if (ActiveLeague != null && __isset.activeLeague) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("ActiveLeague: ");
        __sb__.Append(ActiveLeague== null ? "<null>" : ActiveLeague.ToString());
      }
      if (CompletedLeague != null && __isset.completedLeague) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("CompletedLeague: ");
        __sb__.Append(CompletedLeague== null ? "<null>" : CompletedLeague.ToString());
      }
      if (UpcomingLeague != null && __isset.upcomingLeague) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("UpcomingLeague: ");
        __sb__.Append(UpcomingLeague== null ? "<null>" : UpcomingLeague.ToString());
      }
      if (ActiveTeamLeague != null && __isset.activeTeamLeague) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("ActiveTeamLeague: ");
        __sb__.Append(ActiveTeamLeague== null ? "<null>" : ActiveTeamLeague.ToString());
      }
      if (CompletedTeamLeague != null && __isset.completedTeamLeague) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("CompletedTeamLeague: ");
        __sb__.Append(CompletedTeamLeague== null ? "<null>" : CompletedTeamLeague.ToString());
      }
      if (UpcomingTeamLeague != null && __isset.upcomingTeamLeague) {
        if(!__first__) { __sb__.Append(", "); }
        __first__ = false;
        __sb__.Append("UpcomingTeamLeague: ");
        __sb__.Append(UpcomingTeamLeague== null ? "<null>" : UpcomingTeamLeague.ToString());
      }
      // Always appended, even when no field was printed, so the output parentheses stay balanced.
      __sb__.Append(")");
      return __sb__.ToString();
    }

  }

}
