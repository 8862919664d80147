/*
 * Holds the outcome of one realtime drift race as a Thrift struct of twenty optional fields, and
 * converts it to and from any Thrift protocol. Each property setter stores its value and raises
 * the matching flag in the public __isset record. Write, Equals, GetHashCode and ToString all
 * consult those flags, so a field counts as present only after it has been assigned, either
 * directly or by Read. Read fills the object from the stream by field ID and hands nested structs
 * to their own Read. Write emits the present fields in ID order and ends with a stop marker. No
 * member of the class ever clears a flag.
 */
namespace EVTELIX.Network.Thrift.Model
{
  [System.SerializableAttribute()]
  public class DriftRealtimeResult : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
  {
    /// <summary>
    /// Backing values for the twenty wire fields, declared in field-ID order 1 through 20. Each
    /// pairs with the same-named flag in Isset. A value whose flag is false is still stored, but
    /// Write, Equals, GetHashCode and ToString all ignore it.
    /// </summary>
    private bool _win;
    /// <summary>
    /// Nested struct for field 2. It is serialized by its own Write and read by a fresh instance's
    /// Read, so this class never looks inside it.
    /// </summary>
    private DriftRaceDetails _raceDetails;
    private DriftRaceDetails _opponentRaceDetails;
    private RaceAwards _awards;
    private int _repairCost;
    private int _maintenanceCost;
    private LeagueLevelRating _playerRatingBefore;
    private LeagueLevelRating _playerRatingNow;
    private LeagueLevelRating _opponentRatingBefore;
    private LeagueLevelRating _opponentRatingNow;
    private bool _draw;
    private bool _opponentLost;
    /// <summary>
    /// Travels on the wire as a plain 32-bit integer. Read casts it to the enum and Write casts it
    /// back to int.
    /// </summary>
    private EventType _eventType;
    /// <summary>
    /// Nested struct for field 14. Like the other struct fields, it is written only when it is both
    /// flagged and non-null.
    /// </summary>
    private RealtimeBet _betNewEntryFee;
    private int _leagueScoreBefore;
    private int _leagueScoreNow;
    private bool _leagueCompleted;
    private int _teamLeagueScoreBefore;
    private int _teamLeagueScoreNow;
    private bool _teamLeagueCompleted;

    /// <summary>
    /// One flag per wire field, with the same names as the backing fields. Because this is a struct
    /// stored in a public field, code can set or clear a flag in place, for example
    /// result.__isset.win = false, without copying the whole record.
    /// </summary>
    [global::System.SerializableAttribute()]
    public struct Isset {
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
    /// Leaves every flag false. Write on a new instance therefore emits only the struct frame and
    /// the stop marker, and ToString yields "DriftRealtimeResult()".
    /// </summary>
    public DriftRealtimeResult() {
    }

    /// <summary>
    /// Assigning any value, including false, marks field 1 as present. After Win = false the field
    /// is written and compared, whereas a never-assigned Win is skipped even though both read back
    /// as false.
    /// </summary>
    public bool Win
    {
      get
      {
        return _win;
      }
      set
      {
        // The flag is raised before the value is stored, and nothing in the class lowers it again.
        // The only way to un-set the field is through __isset directly.
        __isset.win = true;
        this._win = value;
      }
    }

    /// <summary>
    /// Assigning null still raises the flag. Write and ToString then skip the field because they
    /// also require a non-null reference, but Equals treats the field as present.
    /// </summary>
    public DriftRaceDetails RaceDetails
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

    public DriftRaceDetails OpponentRaceDetails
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
    /// Any int is accepted, with no range check here, and the flag is raised even for 0.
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
    /// The setter accepts any value of the enum type, including integers cast to it that match no
    /// named member.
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

    /// <summary>
    /// Field 17. It is a bool like Win, Draw and OpponentLost, so Read only accepts it when the
    /// wire type is Bool.
    /// </summary>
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

    /// <summary>
    /// Field 20, the highest ID. Write emits it last, just before the stop marker.
    /// </summary>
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
    /// Public and mutable, so callers can test which fields arrived after Read, or change flags to
    /// control what Write sends.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Reads fields until the protocol reports a Stop field. Each known ID with the expected wire
    /// type goes through the property setter, which also raises its flag. Fields absent from the
    /// stream keep whatever value and flag they had before, so reusing an instance can mix old and
    /// new data.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      // Opens the struct frame. It must be paired with the ReadStructEnd after the loop so the
      // protocol's nesting state stays balanced for the caller.
      iprot.ReadStructBegin();
      while (true)
      {
        // Each iteration reads one field header carrying an ID and a type, dispatches on the ID,
        // then closes the field with ReadFieldEnd.
        global::Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop type marks the end of the struct's fields. Breaking here skips ReadFieldEnd,
        // which matches how the stop marker is written.
        if (field.Type == global::Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Dispatch goes by numeric ID only, never by name. The IDs 1 to 20 here must match the IDs
        // that Write assigns.
        switch (field.ID)
        {
          case 1:
            // A field whose ID is known but whose wire type differs is skipped with
            // TProtocolUtil.Skip rather than misread. For example, an I32 arriving under ID 1 is
            // consumed and Win stays unchanged.
            if (field.Type == global::Thrift.Protocol.TType.Bool) {
              Win = iprot.ReadBool();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              // A new instance is created before reading, so any earlier RaceDetails object is
              // replaced rather than merged into.
              RaceDetails = new DriftRaceDetails();
              // The nested Read consumes the whole inner struct, up to and including its own stop
              // marker, leaving the stream at this field's end.
              RaceDetails.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              OpponentRaceDetails = new DriftRaceDetails();
              OpponentRaceDetails.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              Awards = new RaceAwards();
              Awards.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              RepairCost = iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              MaintenanceCost = iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              PlayerRatingBefore = new LeagueLevelRating();
              PlayerRatingBefore.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              PlayerRatingNow = new LeagueLevelRating();
              PlayerRatingNow.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              OpponentRatingBefore = new LeagueLevelRating();
              OpponentRatingBefore.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              OpponentRatingNow = new LeagueLevelRating();
              OpponentRatingNow.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == global::Thrift.Protocol.TType.Bool) {
              Draw = iprot.ReadBool();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == global::Thrift.Protocol.TType.Bool) {
              OpponentLost = iprot.ReadBool();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              // The raw integer is cast without checking it against the enum's defined members. A
              // number from a newer peer is kept as an unnamed enum value.
              EventType = (EventType)iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              BetNewEntryFee = new RealtimeBet();
              BetNewEntryFee.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              LeagueScoreBefore = iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              LeagueScoreNow = iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == global::Thrift.Protocol.TType.Bool) {
              LeagueCompleted = iprot.ReadBool();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              TeamLeagueScoreBefore = iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              TeamLeagueScoreNow = iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == global::Thrift.Protocol.TType.Bool) {
              TeamLeagueCompleted = iprot.ReadBool();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 20 are skipped by type. This lets a peer that sends extra fields
          // still be read, with those fields discarded.
          default: 
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called for every field that was handled or skipped, keeping the protocol's field
        // bookkeeping in step with ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes only flagged fields, in ascending ID order. Value fields need just the flag, while
    /// struct fields need the flag and a non-null reference. An unset field is simply absent, so
    /// the reader keeps its own default or prior value for it.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("DriftRealtimeResult");
      oprot.WriteStructBegin(struc);
      // One TField object is refilled for every field. Each branch sets Name, Type and ID before
      // WriteFieldBegin, so no value carries over from the previous field.
      global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
      // For value types the flag alone decides whether the field is written. Win = false therefore
      // produces a Bool field with value false.
      if (__isset.win) {
        field.Name = "win";
        field.Type = global::Thrift.Protocol.TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Win);
        oprot.WriteFieldEnd();
      }
      // Both tests are needed for struct fields: the flag can be true while the reference is null,
      // since the setter accepts null. In that case the field is left out instead of being
      // written.
      if (RaceDetails != null && __isset.raceDetails) {
        field.Name = "raceDetails";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        RaceDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (OpponentRaceDetails != null && __isset.opponentRaceDetails) {
        field.Name = "opponentRaceDetails";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        OpponentRaceDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Awards != null && __isset.awards) {
        field.Name = "awards";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Awards.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.repairCost) {
        field.Name = "repairCost";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RepairCost);
        oprot.WriteFieldEnd();
      }
      if (__isset.maintenanceCost) {
        field.Name = "maintenanceCost";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaintenanceCost);
        oprot.WriteFieldEnd();
      }
      if (PlayerRatingBefore != null && __isset.playerRatingBefore) {
        field.Name = "playerRatingBefore";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        PlayerRatingBefore.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PlayerRatingNow != null && __isset.playerRatingNow) {
        field.Name = "playerRatingNow";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        PlayerRatingNow.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (OpponentRatingBefore != null && __isset.opponentRatingBefore) {
        field.Name = "opponentRatingBefore";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        OpponentRatingBefore.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (OpponentRatingNow != null && __isset.opponentRatingNow) {
        field.Name = "opponentRatingNow";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        OpponentRatingNow.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.draw) {
        field.Name = "draw";
        field.Type = global::Thrift.Protocol.TType.Bool;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Draw);
        oprot.WriteFieldEnd();
      }
      if (__isset.opponentLost) {
        field.Name = "opponentLost";
        field.Type = global::Thrift.Protocol.TType.Bool;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(OpponentLost);
        oprot.WriteFieldEnd();
      }
      if (__isset.eventType) {
        field.Name = "eventType";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        // The enum is written as its underlying int, which is the reverse of the cast in Read.
        oprot.WriteI32((int)EventType);
        oprot.WriteFieldEnd();
      }
      if (BetNewEntryFee != null && __isset.betNewEntryFee) {
        field.Name = "betNewEntryFee";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        BetNewEntryFee.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.leagueScoreBefore) {
        field.Name = "leagueScoreBefore";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LeagueScoreBefore);
        oprot.WriteFieldEnd();
      }
      if (__isset.leagueScoreNow) {
        field.Name = "leagueScoreNow";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LeagueScoreNow);
        oprot.WriteFieldEnd();
      }
      if (__isset.leagueCompleted) {
        field.Name = "leagueCompleted";
        field.Type = global::Thrift.Protocol.TType.Bool;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(LeagueCompleted);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamLeagueScoreBefore) {
        field.Name = "teamLeagueScoreBefore";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamLeagueScoreBefore);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamLeagueScoreNow) {
        field.Name = "teamLeagueScoreNow";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamLeagueScoreNow);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamLeagueCompleted) {
        field.Name = "teamLeagueCompleted";
        field.Type = global::Thrift.Protocol.TType.Bool;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(TeamLeagueCompleted);
        oprot.WriteFieldEnd();
      }
      // The stop marker tells the reader's loop to end. Without it, Read on the other side would
      // keep consuming the bytes that follow as field headers.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two results are equal when they flag the same set of fields and agree on every flagged
    /// value. Unflagged backing values are ignored, so two objects that differ only in an unflagged
    /// field compare equal.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as DriftRealtimeResult;
      // The as-cast also yields null for objects of another type, so comparing against a different
      // class returns false rather than throwing.
      if (other == null) return false;
      // This shortcut avoids walking all twenty fields when an instance is compared with itself.
      if (ReferenceEquals(this, other)) return true;
      // Each clause first requires matching flags. The value comparison only runs when the flag is
      // set, using Object.Equals, which handles null references and calls the nested struct's own
      // Equals.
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
    /// Mixes only flagged fields, consistent with Equals, so equal objects hash alike. Each step
    /// multiplies the running value by 397 and XORs in the next field's hash, or 0 when unflagged,
    /// so a field's position affects the result.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      // The multiplications overflow quickly, and unchecked makes them wrap around instead of
      // throwing in a checked build.
      unchecked {
        // Worked example: with only Win = true set, this step gives 0 * 397 ^ 1 = 1, because true
        // hashes to 1. Each of the nineteen later steps multiplies by 397 and XORs 0, so that 1 is
        // scaled by 397 nineteen times with wraparound.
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
      }
      return hashcode;
    }

    /// <summary>
    /// Lists the present fields as "Name: value" pairs inside parentheses. A result with only
    /// RepairCost = 150 and LeagueScoreNow = 40 set prints "DriftRealtimeResult(RepairCost: 150,
    /// LeagueScoreNow: 40)".
    /// </summary>
    public override string ToString() {
      var __sb = new global::Thrift.Collections.TStringBuilder("DriftRealtimeResult(");
      // Tracks whether any field has been printed yet, so the ", " separator goes only between
      // entries and never before the first.
      bool __first = true;
      if (__isset.win) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Win: ");
        __sb.Append(Win);
      }
      // The same flag-and-non-null test as Write, so a flagged but null struct field is left out
      // of the text entirely.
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
        // Appends the enum value, which prints its member name when the value matches one and
        // otherwise the plain number.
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
      // The closing parenthesis is always added, so an instance with no flagged fields still
      // yields balanced "DriftRealtimeResult()".
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
