/*
 * Holds the outcome fields of one realtime race result and converts them to and from the Thrift
 * wire form through a TProtocol. Each of the twenty fields has a private backing value and a
 * public property. The property's setter also raises the matching flag in the public __isset
 * struct. Those flags then drive Write, Equals, GetHashCode and ToString, which all act only on
 * flagged fields. Read fills the properties from a protocol stream. Nested values (race details,
 * awards, ratings, bet) are other TBase types that read and write themselves on the same protocol.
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
  /// Plain data holder with no constructor logic. A new instance has every flag false, so nothing
  /// is written, compared or printed until a property is assigned or Read fills it. Marked
  /// Serializable, and the __isset struct is also Serializable, so the flags travel with the
  /// values.
  /// </summary>
  [Serializable]
  public class SimpleRealtimeResult : TBase {
    /// <summary>
    /// Backing values keep their type defaults (false, 0, null) while unset. A getter cannot tell
    /// an unset field from one set to that default, so callers who need that distinction check
    /// __isset.
    /// </summary>
    private bool _win;
    private RaceDetails _raceDetails;
    private RaceDetails _opponentRaceDetails;
    private RaceAwards _awards;
    private int _repairCost;
    private int _maintenanceCost;
    private LeagueLevelRating _playerRatingBefore;
    private LeagueLevelRating _playerRatingNow;
    private LeagueLevelRating _opponentRatingBefore;
    private LeagueLevelRating _opponentRatingNow;
    private bool _draw;
    private bool _opponentLost;
    private EventType _eventType;
    private RealtimeBet _betNewEntryFee;
    private int _leagueScoreBefore;
    private int _leagueScoreNow;
    private bool _leagueCompleted;
    private int _teamLeagueScoreBefore;
    private int _teamLeagueScoreNow;
    private bool _teamLeagueCompleted;

    /// <summary>
    /// Every setter in this class follows the same pattern: raise the flag, then store the value.
    /// Assigning the default still counts as set, so Win = false makes the field appear in Write
    /// output.
    /// </summary>
    public bool Win
    {
      get
      {
        return _win;
      }
      set
      {
        __isset.win = true;
        this._win = value;
      }
    }

    /// <summary>
    /// Assigning null still raises the flag. Write and ToString then skip the field because they
    /// also test for null, while Equals compares it as a set field.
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

    public RaceDetails OpponentRaceDetails
    {
      get
      {
        return _opponentRaceDetails;
      }
      set
      {
        __isset.opponentRaceDetails = true;
        this._opponentRaceDetails = value;
      }
    }

    public RaceAwards Awards
    {
      get
      {
        return _awards;
      }
      set
      {
        __isset.awards = true;
        this._awards = value;
      }
    }

    /// <summary>
    /// Stored as a signed 32-bit integer to match the I32 wire type. No range is enforced, so
    /// negative values are kept and sent as given.
    /// </summary>
    public int RepairCost
    {
      get
      {
        return _repairCost;
      }
      set
      {
        __isset.repairCost = true;
        this._repairCost = value;
      }
    }

    public int MaintenanceCost
    {
      get
      {
        return _maintenanceCost;
      }
      set
      {
        __isset.maintenanceCost = true;
        this._maintenanceCost = value;
      }
    }

    /// <summary>
    /// After Read, each of the four rating properties holds its own instance, because Read creates
    /// a new object per field. A setter stores whatever reference it is handed.
    /// </summary>
    public LeagueLevelRating PlayerRatingBefore
    {
      get
      {
        return _playerRatingBefore;
      }
      set
      {
        __isset.playerRatingBefore = true;
        this._playerRatingBefore = value;
      }
    }

    public LeagueLevelRating PlayerRatingNow
    {
      get
      {
        return _playerRatingNow;
      }
      set
      {
        __isset.playerRatingNow = true;
        this._playerRatingNow = value;
      }
    }

    public LeagueLevelRating OpponentRatingBefore
    {
      get
      {
        return _opponentRatingBefore;
      }
      set
      {
        __isset.opponentRatingBefore = true;
        this._opponentRatingBefore = value;
      }
    }

    public LeagueLevelRating OpponentRatingNow
    {
      get
      {
        return _opponentRatingNow;
      }
      set
      {
        __isset.opponentRatingNow = true;
        this._opponentRatingNow = value;
      }
    }

    public bool Draw
    {
      get
      {
        return _draw;
      }
      set
      {
        __isset.draw = true;
        this._draw = value;
      }
    }

    public bool OpponentLost
    {
      get
      {
        return _opponentLost;
      }
      set
      {
        __isset.opponentLost = true;
        this._opponentLost = value;
      }
    }

    /// <summary>
    /// Holds whatever value Read casts from the wire integer. C# allows casting any int to an enum,
    /// so the value may match no named member.
    /// </summary>
    public EventType EventType
    {
      get
      {
        return _eventType;
      }
      set
      {
        __isset.eventType = true;
        this._eventType = value;
      }
    }

    /// <summary>
    /// The property stores the reference it is given, so later changes made through that reference
    /// show up in this result and in its Write output.
    /// </summary>
    public RealtimeBet BetNewEntryFee
    {
      get
      {
        return _betNewEntryFee;
      }
      set
      {
        __isset.betNewEntryFee = true;
        this._betNewEntryFee = value;
      }
    }

    /// <summary>
    /// The Before and Now scores are independent fields. Nothing here computes or checks one
    /// against the other, so any difference is left to callers.
    /// </summary>
    public int LeagueScoreBefore
    {
      get
      {
        return _leagueScoreBefore;
      }
      set
      {
        __isset.leagueScoreBefore = true;
        this._leagueScoreBefore = value;
      }
    }

    public int LeagueScoreNow
    {
      get
      {
        return _leagueScoreNow;
      }
      set
      {
        __isset.leagueScoreNow = true;
        this._leagueScoreNow = value;
      }
    }

    public bool LeagueCompleted
    {
      get
      {
        return _leagueCompleted;
      }
      set
      {
        __isset.leagueCompleted = true;
        this._leagueCompleted = value;
      }
    }

    public int TeamLeagueScoreBefore
    {
      get
      {
        return _teamLeagueScoreBefore;
      }
      set
      {
        __isset.teamLeagueScoreBefore = true;
        this._teamLeagueScoreBefore = value;
      }
    }

    public int TeamLeagueScoreNow
    {
      get
      {
        return _teamLeagueScoreNow;
      }
      set
      {
        __isset.teamLeagueScoreNow = true;
        this._teamLeagueScoreNow = value;
      }
    }

    public bool TeamLeagueCompleted
    {
      get
      {
        return _teamLeagueCompleted;
      }
      set
      {
        __isset.teamLeagueCompleted = true;
        this._teamLeagueCompleted = value;
      }
    }


    /// <summary>
    /// Public and mutable, so a caller can clear a flag directly. That drops the field from Write,
    /// Equals, GetHashCode and ToString without touching its backing value. Being a struct stored
    /// inline, it starts with all flags false.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      /// <summary>
      /// One flag per field, declared in the same order as the field IDs 1 to 20 used by Read and
      /// Write.
      /// </summary>
      public bool win;
      public bool raceDetails;
      public bool opponentRaceDetails;
      public bool awards;
      public bool repairCost;
      public bool maintenanceCost;
      public bool playerRatingBefore;
      public bool playerRatingNow;
      public bool opponentRatingBefore;
      public bool opponentRatingNow;
      public bool draw;
      public bool opponentLost;
      public bool eventType;
      public bool betNewEntryFee;
      public bool leagueScoreBefore;
      public bool leagueScoreNow;
      public bool leagueCompleted;
      public bool teamLeagueScoreBefore;
      public bool teamLeagueScoreNow;
      public bool teamLeagueCompleted;
    }

    /// <summary>
    /// Populates this instance from the next struct on the protocol. Nothing is reset first, so
    /// fields missing from the input keep their earlier values and flags; reuse an instance only if
    /// that merging is wanted. Each assignment goes through a property setter, which is what marks
    /// the field as set. If the input repeats an ID, the last occurrence wins.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Fields may arrive in any order and in any subset. The loop has no exit other than the Stop
      // marker or an exception from the protocol.
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // Stop marks the end of this struct's fields, and no ReadFieldEnd is issued for it.
        if (field.Type == TType.Stop) { 
          break;
        }
        // The switch keys on field ID and then checks the wire type. An ID whose type does not
        // match is skipped rather than misread, so that property and its flag stay as they were.
        switch (field.ID)
        {
          case 1:
            // For example, a win sent as I32 is skipped, and Win keeps its prior value and flag.
            if (field.Type == TType.Bool) {
              Win = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A fresh instance is created and assigned before reading, so an earlier nested
              // value is replaced rather than merged. The flag is already set by the time the
              // nested Read runs.
              RaceDetails = new RaceDetails();
              RaceDetails.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              OpponentRaceDetails = new RaceDetails();
              OpponentRaceDetails.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              Awards = new RaceAwards();
              Awards.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              RepairCost = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              MaintenanceCost = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Struct) {
              PlayerRatingBefore = new LeagueLevelRating();
              PlayerRatingBefore.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Struct) {
              PlayerRatingNow = new LeagueLevelRating();
              PlayerRatingNow.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Struct) {
              OpponentRatingBefore = new LeagueLevelRating();
              OpponentRatingBefore.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Struct) {
              OpponentRatingNow = new LeagueLevelRating();
              OpponentRatingNow.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Bool) {
              Draw = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Bool) {
              OpponentLost = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              // The raw 32-bit integer is cast without a range check. For example, a wire value of
              // 99 is stored as (EventType)99 and written back as 99.
              EventType = (EventType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.Struct) {
              BetNewEntryFee = new RealtimeBet();
              BetNewEntryFee.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I32) {
              LeagueScoreBefore = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I32) {
              LeagueScoreNow = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.Bool) {
              LeagueCompleted = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.I32) {
              TeamLeagueScoreBefore = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.I32) {
              TeamLeagueScoreNow = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.Bool) {
              TeamLeagueCompleted = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed with TProtocolUtil.Skip so the stream stays aligned for the
          // fields that follow. This lets a sender include fields this class does not know.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Each field is closed before the next ReadFieldBegin, including after a skip, so the
        // protocol's begin and end calls stay paired.
        iprot.ReadFieldEnd();
      }
      // Matches the ReadStructBegin at the top and runs only after the Stop marker breaks the
      // loop.
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits the struct in ascending field-ID order. A scalar field is written only when its flag
    /// is set, and a nested field only when it is both flagged and non-null. A result with no flags
    /// produces just the struct begin, the stop marker and the struct end.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SimpleRealtimeResult");
      oprot.WriteStructBegin(struc);
      // One TField is reused for all fields. Name, Type and ID are overwritten before each
      // WriteFieldBegin, so every block must set all three.
      TField field = new TField();
      if (__isset.win) {
        field.Name = "win";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Win);
        oprot.WriteFieldEnd();
      }
      // The null test comes first, so a flagged but null nested value is left out instead of
      // having Write called on it.
      if (RaceDetails != null && __isset.raceDetails) {
        field.Name = "raceDetails";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        RaceDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (OpponentRaceDetails != null && __isset.opponentRaceDetails) {
        field.Name = "opponentRaceDetails";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        OpponentRaceDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Awards != null && __isset.awards) {
        field.Name = "awards";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Awards.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.repairCost) {
        field.Name = "repairCost";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RepairCost);
        oprot.WriteFieldEnd();
      }
      if (__isset.maintenanceCost) {
        field.Name = "maintenanceCost";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaintenanceCost);
        oprot.WriteFieldEnd();
      }
      if (PlayerRatingBefore != null && __isset.playerRatingBefore) {
        field.Name = "playerRatingBefore";
        field.Type = TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        PlayerRatingBefore.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PlayerRatingNow != null && __isset.playerRatingNow) {
        field.Name = "playerRatingNow";
        field.Type = TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        PlayerRatingNow.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (OpponentRatingBefore != null && __isset.opponentRatingBefore) {
        field.Name = "opponentRatingBefore";
        field.Type = TType.Struct;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        OpponentRatingBefore.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (OpponentRatingNow != null && __isset.opponentRatingNow) {
        field.Name = "opponentRatingNow";
        field.Type = TType.Struct;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        OpponentRatingNow.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.draw) {
        field.Name = "draw";
        field.Type = TType.Bool;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Draw);
        oprot.WriteFieldEnd();
      }
      if (__isset.opponentLost) {
        field.Name = "opponentLost";
        field.Type = TType.Bool;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(OpponentLost);
        oprot.WriteFieldEnd();
      }
      if (__isset.eventType) {
        field.Name = "eventType";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        // Written as the enum's underlying integer, mirroring the cast in Read, so any value
        // survives a round trip unchanged.
        oprot.WriteI32((int)EventType);
        oprot.WriteFieldEnd();
      }
      if (BetNewEntryFee != null && __isset.betNewEntryFee) {
        field.Name = "betNewEntryFee";
        field.Type = TType.Struct;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        BetNewEntryFee.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.leagueScoreBefore) {
        field.Name = "leagueScoreBefore";
        field.Type = TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LeagueScoreBefore);
        oprot.WriteFieldEnd();
      }
      if (__isset.leagueScoreNow) {
        field.Name = "leagueScoreNow";
        field.Type = TType.I32;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LeagueScoreNow);
        oprot.WriteFieldEnd();
      }
      if (__isset.leagueCompleted) {
        field.Name = "leagueCompleted";
        field.Type = TType.Bool;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(LeagueCompleted);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamLeagueScoreBefore) {
        field.Name = "teamLeagueScoreBefore";
        field.Type = TType.I32;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamLeagueScoreBefore);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamLeagueScoreNow) {
        field.Name = "teamLeagueScoreNow";
        field.Type = TType.I32;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamLeagueScoreNow);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamLeagueCompleted) {
        field.Name = "teamLeagueCompleted";
        field.Type = TType.Bool;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(TeamLeagueCompleted);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the field loop in Read on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two results are equal when they have the same set of flags and equal values in every flagged
    /// field. Unflagged fields are ignored even if their backing values differ. Nested values
    /// compare through Object.Equals, which treats two nulls as equal and otherwise defers to their
    /// own Equals. Returns false for null or another type, and true at once for the same reference.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as SimpleRealtimeResult;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Each clause first requires matching flags, then short-circuits to true when the flag is
      // off. For example, if both sides have win unset, their Win values are never compared.
      return ((__isset.win == other.__isset.win) && ((!__isset.win) || (global::System.Object.Equals(Win, other.Win))))
        && ((__isset.raceDetails == other.__isset.raceDetails) && ((!__isset.raceDetails) || (global::System.Object.Equals(RaceDetails, other.RaceDetails))))
        && ((__isset.opponentRaceDetails == other.__isset.opponentRaceDetails) && ((!__isset.opponentRaceDetails) || (global::System.Object.Equals(OpponentRaceDetails, other.OpponentRaceDetails))))
        && ((__isset.awards == other.__isset.awards) && ((!__isset.awards) || (global::System.Object.Equals(Awards, other.Awards))))
        && ((__isset.repairCost == other.__isset.repairCost) && ((!__isset.repairCost) || (global::System.Object.Equals(RepairCost, other.RepairCost))))
        && ((__isset.maintenanceCost == other.__isset.maintenanceCost) && ((!__isset.maintenanceCost) || (global::System.Object.Equals(MaintenanceCost, other.MaintenanceCost))))
        && ((__isset.playerRatingBefore == other.__isset.playerRatingBefore) && ((!__isset.playerRatingBefore) || (global::System.Object.Equals(PlayerRatingBefore, other.PlayerRatingBefore))))
        && ((__isset.playerRatingNow == other.__isset.playerRatingNow) && ((!__isset.playerRatingNow) || (global::System.Object.Equals(PlayerRatingNow, other.PlayerRatingNow))))
        && ((__isset.opponentRatingBefore == other.__isset.opponentRatingBefore) && ((!__isset.opponentRatingBefore) || (global::System.Object.Equals(OpponentRatingBefore, other.OpponentRatingBefore))))
        && ((__isset.opponentRatingNow == other.__isset.opponentRatingNow) && ((!__isset.opponentRatingNow) || (global::System.Object.Equals(OpponentRatingNow, other.OpponentRatingNow))))
        && ((__isset.draw == other.__isset.draw) && ((!__isset.draw) || (global::System.Object.Equals(Draw, other.Draw))))
        && ((__isset.opponentLost == other.__isset.opponentLost) && ((!__isset.opponentLost) || (global::System.Object.Equals(OpponentLost, other.OpponentLost))))
        && ((__isset.eventType == other.__isset.eventType) && ((!__isset.eventType) || (global::System.Object.Equals(EventType, other.EventType))))
        && ((__isset.betNewEntryFee == other.__isset.betNewEntryFee) && ((!__isset.betNewEntryFee) || (global::System.Object.Equals(BetNewEntryFee, other.BetNewEntryFee))))
        && ((__isset.leagueScoreBefore == other.__isset.leagueScoreBefore) && ((!__isset.leagueScoreBefore) || (global::System.Object.Equals(LeagueScoreBefore, other.LeagueScoreBefore))))
        && ((__isset.leagueScoreNow == other.__isset.leagueScoreNow) && ((!__isset.leagueScoreNow) || (global::System.Object.Equals(LeagueScoreNow, other.LeagueScoreNow))))
        && ((__isset.leagueCompleted == other.__isset.leagueCompleted) && ((!__isset.leagueCompleted) || (global::System.Object.Equals(LeagueCompleted, other.LeagueCompleted))))
        && ((__isset.teamLeagueScoreBefore == other.__isset.teamLeagueScoreBefore) && ((!__isset.teamLeagueScoreBefore) || (global::System.Object.Equals(TeamLeagueScoreBefore, other.TeamLeagueScoreBefore))))
        && ((__isset.teamLeagueScoreNow == other.__isset.teamLeagueScoreNow) && ((!__isset.teamLeagueScoreNow) || (global::System.Object.Equals(TeamLeagueScoreNow, other.TeamLeagueScoreNow))))
        && ((__isset.teamLeagueCompleted == other.__isset.teamLeagueCompleted) && ((!__isset.teamLeagueCompleted) || (global::System.Object.Equals(TeamLeagueCompleted, other.TeamLeagueCompleted))));
    }

    /// <summary>
    /// Mixes fields in ID order: multiply the running value by 397, then XOR in the next field's
    /// hash. Unset fields contribute 0, so the hash agrees with Equals in ignoring unflagged
    /// values. unchecked lets the multiplication wrap instead of throwing.
    /// </summary>
    public override int GetHashCode() {
      unchecked {
        // Worked example: with only TeamLeagueScoreNow set to 5, every step through field 18 keeps
        // 0, field 19 gives 0 * 397 ^ 5 = 5, and field 20 gives 5 * 397 ^ 0 = 1985. With only
        // TeamLeagueCompleted set to true, the result is 1, since a true bool hashes to 1.
        int hashcode = 0;
        hashcode = (hashcode * 397) ^ (__isset.win ? Win.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.raceDetails ? RaceDetails.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.opponentRaceDetails ? OpponentRaceDetails.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.awards ? Awards.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.repairCost ? RepairCost.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.maintenanceCost ? MaintenanceCost.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.playerRatingBefore ? PlayerRatingBefore.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.playerRatingNow ? PlayerRatingNow.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.opponentRatingBefore ? OpponentRatingBefore.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.opponentRatingNow ? OpponentRatingNow.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.draw ? Draw.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.opponentLost ? OpponentLost.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.eventType ? EventType.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.betNewEntryFee ? BetNewEntryFee.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.leagueScoreBefore ? LeagueScoreBefore.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.leagueScoreNow ? LeagueScoreNow.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.leagueCompleted ? LeagueCompleted.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.teamLeagueScoreBefore ? TeamLeagueScoreBefore.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.teamLeagueScoreNow ? TeamLeagueScoreNow.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.teamLeagueCompleted ? TeamLeagueCompleted.GetHashCode() : 0);
        return hashcode;
      }
    }

    /// <summary>
    /// Builds a debug string that lists only flagged fields, as Name: value pairs in field-ID
    /// order. Null nested values are skipped, and others are printed through their own ToString.
    /// With Win = true and RepairCost = 250 set, the result is SimpleRealtimeResult(Win: True,
    /// RepairCost: 250); with nothing set, it is SimpleRealtimeResult().
    /// </summary>
    public override string ToString() {
      var __sb = new StringBuilder("SimpleRealtimeResult(");
      // Tracks whether any pair has been written yet, so the separator goes only between pairs and
      // never before the first.
      bool __first = true;
      if (__isset.win) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Win: ");
        __sb.Append(Win);
      }
      if (RaceDetails != null && __isset.raceDetails) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceDetails: ");
        __sb.Append(RaceDetails== null ? "<null>" : RaceDetails.ToString());
      }
      if (OpponentRaceDetails != null && __isset.opponentRaceDetails) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OpponentRaceDetails: ");
        __sb.Append(OpponentRaceDetails== null ? "<null>" : OpponentRaceDetails.ToString());
      }
      if (Awards != null && __isset.awards) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Awards: ");
        __sb.Append(Awards== null ? "<null>" : Awards.ToString());
      }
      if (__isset.repairCost) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RepairCost: ");
        __sb.Append(RepairCost);
      }
      if (__isset.maintenanceCost) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MaintenanceCost: ");
        __sb.Append(MaintenanceCost);
      }
      if (PlayerRatingBefore != null && __isset.playerRatingBefore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerRatingBefore: ");
        __sb.Append(PlayerRatingBefore== null ? "<null>" : PlayerRatingBefore.ToString());
      }
      if (PlayerRatingNow != null && __isset.playerRatingNow) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerRatingNow: ");
        __sb.Append(PlayerRatingNow== null ? "<null>" : PlayerRatingNow.ToString());
      }
      if (OpponentRatingBefore != null && __isset.opponentRatingBefore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OpponentRatingBefore: ");
        __sb.Append(OpponentRatingBefore== null ? "<null>" : OpponentRatingBefore.ToString());
      }
      if (OpponentRatingNow != null && __isset.opponentRatingNow) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OpponentRatingNow: ");
        __sb.Append(OpponentRatingNow== null ? "<null>" : OpponentRatingNow.ToString());
      }
      if (__isset.draw) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Draw: ");
        __sb.Append(Draw);
      }
      if (__isset.opponentLost) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OpponentLost: ");
        __sb.Append(OpponentLost);
      }
      if (__isset.eventType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EventType: ");
        // Appends the enum's member name, or its number when the value matches no named member.
        __sb.Append(EventType);
      }
      if (BetNewEntryFee != null && __isset.betNewEntryFee) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BetNewEntryFee: ");
        __sb.Append(BetNewEntryFee== null ? "<null>" : BetNewEntryFee.ToString());
      }
      if (__isset.leagueScoreBefore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LeagueScoreBefore: ");
        __sb.Append(LeagueScoreBefore);
      }
      if (__isset.leagueScoreNow) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LeagueScoreNow: ");
        __sb.Append(LeagueScoreNow);
      }
      if (__isset.leagueCompleted) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LeagueCompleted: ");
        __sb.Append(LeagueCompleted);
      }
      if (__isset.teamLeagueScoreBefore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamLeagueScoreBefore: ");
        __sb.Append(TeamLeagueScoreBefore);
      }
      if (__isset.teamLeagueScoreNow) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamLeagueScoreNow: ");
        __sb.Append(TeamLeagueScoreNow);
      }
      if (__isset.teamLeagueCompleted) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamLeagueCompleted: ");
        __sb.Append(TeamLeagueCompleted);
      }
      // Closes the parenthesis opened by the StringBuilder's initial text, even when no field was
      // appended.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
