/*
 * Carries a version number, several event lists, a map of events keyed by integer, counters, two
 * booleans and five nested stats structs, and converts them to and from a Thrift TProtocol stream.
 * Each of the seventeen private fields has a property whose setter also raises the matching flag
 * in the public __isset struct, and that flag decides presence everywhere. Write emits a field
 * only when its flag is set and, for reference types, the value is non-null. Read raises flags as
 * a side effect of assigning through the properties. Equals, GetHashCode and ToString ignore
 * unflagged fields, and nested structs are handled by calling their own Read and Write at the
 * matching point in the stream.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// [Serializable] lets the runtime's binary serialization copy the object, private fields and the
  /// __isset struct included, separately from the Thrift Read and Write path.
  /// </summary>
  [Serializable]
  public class ChallengeEventSyncDetails : TBase
  {
    /// <summary>
    /// Each backing field is only meaningful together with its __isset flag: a default 0, false or
    /// null here looks the same as a real value unless the flag is checked.
    /// </summary>
    private int _version;
    private List<Event> _allEvents;
    private List<Event> _updatedEvents;
    /// <summary>
    /// Keyed by a 32-bit integer carried as I32 on the wire; on Read a key repeated in the stream
    /// overwrites the earlier entry, so the last one wins.
    /// </summary>
    private Dictionary<int, Event> _replacedEvents;
    private int _nextResetTimestamp;
    private int _earnedClanPoints;
    private ClanRaceStats _finalClanRaceStats;
    private ClanMemberStats _finalClanMemberStats;
    /// <summary>
    /// Plain 32-bit integers written as an I32 list; order and duplicates are kept exactly as
    /// received.
    /// </summary>
    private List<int> _removedEvents;
    /// <summary>
    /// Enum values travel as I32 inside a set. On Read any integer is cast to the enum, including
    /// values that match no declared member, and duplicates collapse because the set keeps one
    /// copy.
    /// </summary>
    private THashSet<EVTELIX.Network.Thrift.Model.EventType> _lockedEventTypesObsolete;
    private bool _teamTournamentStateChanged;
    private bool _teamTournamentInIntermediateState;
    private List<EventTypeInfo> _lockedEventTypes;
    private List<EventTypeInfo> _unlockedEventTypes;
    private CarIntroStats _carIntroFinalStats;
    private ShortTermLeaderboardStats _shortTermLeaderboardFinalStats;
    private LeagueLeaderboardStats _leagueLeaderboardStats;

    /// <summary>
    /// Public and mutable: clearing a flag makes Write, Equals, GetHashCode and ToString treat the
    /// field as absent while the backing value stays in place. Setting a flag by hand on a
    /// value-type field makes Write send its current value, which is 0 or false if it was never
    /// assigned.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool version;
      public bool allEvents;
      public bool updatedEvents;
      public bool replacedEvents;
      public bool nextResetTimestamp;
      public bool earnedClanPoints;
      public bool finalClanRaceStats;
      public bool finalClanMemberStats;
      public bool removedEvents;
      public bool lockedEventTypesObsolete;
      public bool teamTournamentStateChanged;
      public bool teamTournamentInIntermediateState;
      public bool lockedEventTypes;
      public bool unlockedEventTypes;
      public bool carIntroFinalStats;
      public bool shortTermLeaderboardFinalStats;
      public bool leagueLeaderboardStats;
    }

    /// <summary>
    /// All flags start false, so a fresh instance writes only an empty struct with its stop marker
    /// until properties are assigned or Read fills it.
    /// </summary>
    public ChallengeEventSyncDetails() {
    }

    /// <summary>
    /// Every setter follows this shape. Any assignment, even of the default value, marks the field
    /// present, and no property can mark it absent again; only __isset can do that.
    /// </summary>
    public int Version
    {
      get
      {
        return _version;
      }
      set
      {
        __isset.version = true;
        this._version = value;
      }
    }

    /// <summary>
    /// Assigning null still raises the flag. Write then skips the field because of its null check,
    /// yet Equals treats it as present and compares the null against the other side.
    /// </summary>
    public List<Event> AllEvents
    {
      get
      {
        return _allEvents;
      }
      set
      {
        __isset.allEvents = true;
        this._allEvents = value;
      }
    }

    public List<Event> UpdatedEvents
    {
      get
      {
        return _updatedEvents;
      }
      set
      {
        __isset.updatedEvents = true;
        this._updatedEvents = value;
      }
    }

    /// <summary>
    /// The setter stores the given dictionary reference itself, so later changes the caller makes
    /// to that dictionary show up in the next Write.
    /// </summary>
    public Dictionary<int, Event> ReplacedEvents
    {
      get
      {
        return _replacedEvents;
      }
      set
      {
        __isset.replacedEvents = true;
        this._replacedEvents = value;
      }
    }

    /// <summary>
    /// Held as a signed 32-bit integer, which is also the width Read and Write use on the wire.
    /// </summary>
    public int NextResetTimestamp
    {
      get
      {
        return _nextResetTimestamp;
      }
      set
      {
        __isset.nextResetTimestamp = true;
        this._nextResetTimestamp = value;
      }
    }

    public int EarnedClanPoints
    {
      get
      {
        return _earnedClanPoints;
      }
      set
      {
        __isset.earnedClanPoints = true;
        this._earnedClanPoints = value;
      }
    }

    public ClanRaceStats FinalClanRaceStats
    {
      get
      {
        return _finalClanRaceStats;
      }
      set
      {
        __isset.finalClanRaceStats = true;
        this._finalClanRaceStats = value;
      }
    }

    public ClanMemberStats FinalClanMemberStats
    {
      get
      {
        return _finalClanMemberStats;
      }
      set
      {
        __isset.finalClanMemberStats = true;
        this._finalClanMemberStats = value;
      }
    }

    public List<int> RemovedEvents
    {
      get
      {
        return _removedEvents;
      }
      set
      {
        __isset.removedEvents = true;
        this._removedEvents = value;
      }
    }

    public THashSet<EVTELIX.Network.Thrift.Model.EventType> LockedEventTypesObsolete
    {
      get
      {
        return _lockedEventTypesObsolete;
      }
      set
      {
        __isset.lockedEventTypesObsolete = true;
        this._lockedEventTypesObsolete = value;
      }
    }

    /// <summary>
    /// Value-type fields like this one are always written when flagged, since there is no null to
    /// skip, so an assigned false is sent as a real value.
    /// </summary>
    public bool TeamTournamentStateChanged
    {
      get
      {
        return _teamTournamentStateChanged;
      }
      set
      {
        __isset.teamTournamentStateChanged = true;
        this._teamTournamentStateChanged = value;
      }
    }

    public bool TeamTournamentInIntermediateState
    {
      get
      {
        return _teamTournamentInIntermediateState;
      }
      set
      {
        __isset.teamTournamentInIntermediateState = true;
        this._teamTournamentInIntermediateState = value;
      }
    }

    /// <summary>
    /// Carried as field 13, a list of structs kept apart from the enum set in field 10; Read and
    /// Write treat the two independently, so both can be present at once.
    /// </summary>
    public List<EventTypeInfo> LockedEventTypes
    {
      get
      {
        return _lockedEventTypes;
      }
      set
      {
        __isset.lockedEventTypes = true;
        this._lockedEventTypes = value;
      }
    }

    public List<EventTypeInfo> UnlockedEventTypes
    {
      get
      {
        return _unlockedEventTypes;
      }
      set
      {
        __isset.unlockedEventTypes = true;
        this._unlockedEventTypes = value;
      }
    }

    public CarIntroStats CarIntroFinalStats
    {
      get
      {
        return _carIntroFinalStats;
      }
      set
      {
        __isset.carIntroFinalStats = true;
        this._carIntroFinalStats = value;
      }
    }

    public ShortTermLeaderboardStats ShortTermLeaderboardFinalStats
    {
      get
      {
        return _shortTermLeaderboardFinalStats;
      }
      set
      {
        __isset.shortTermLeaderboardFinalStats = true;
        this._shortTermLeaderboardFinalStats = value;
      }
    }

    /// <summary>
    /// The property and its type share a name. Member access through this name reaches the
    /// property, while the new expression in Read resolves it to the type.
    /// </summary>
    public LeagueLeaderboardStats LeagueLeaderboardStats
    {
      get
      {
        return _leagueLeaderboardStats;
      }
      set
      {
        __isset.leagueLeaderboardStats = true;
        this._leagueLeaderboardStats = value;
      }
    }

    /// <summary>
    /// Consumes one struct from iprot and fills this instance in place, setting each received field
    /// through its property so its flag is raised. Fields absent from the stream keep whatever
    /// value and flag they had before, so reusing an instance mixes old and new data; reading into
    /// a new object gives a result holding only what was sent. Field order in the stream does not
    /// matter, and a field ID that appears twice leaves the later value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Loops over field headers until the Stop marker. Each branch must consume exactly that
      // field's payload so the next ReadFieldBegin lands on a header.
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // A Stop header has no matching field end, so the loop exits before ReadFieldEnd is
        // called.
        if (field.Type == TType.Stop) { 
          break;
        }
        // Dispatch is by numeric ID, not by name; IDs 1 to 17 are the ones Write emits.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              Version = iprot.ReadI32();
            } else { 
              // A known ID with an unexpected wire type is skipped rather than rejected, leaving
              // the property and its flag untouched. For example, field 1 sent as a string is
              // consumed and Version keeps its earlier value.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                // A new list replaces any earlier one, so a second occurrence of field 2 discards
                // the elements of the first instead of appending to them.
                AllEvents = new List<Event>();
                // The element type recorded in the list header is not checked; every element is
                // read as an Event struct.
                TList _list314 = iprot.ReadListBegin();
                // The count comes from the list header. With a count of 0 the list is still
                // created and flagged, so an empty list stays distinct from an absent one.
                for( int _i315 = 0; _i315 < _list314.Count; ++_i315)
                {
                  Event _elem316 = new Event();
                  _elem316 = new Event();
                  // Each element reads its own nested struct through to that struct's stop marker,
                  // leaving the protocol at the start of the next element.
                  _elem316.Read(iprot);
                  AllEvents.Add(_elem316);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                UpdatedEvents = new List<Event>();
                TList _list317 = iprot.ReadListBegin();
                for( int _i318 = 0; _i318 < _list317.Count; ++_i318)
                {
                  Event _elem319 = new Event();
                  _elem319 = new Event();
                  _elem319.Read(iprot);
                  UpdatedEvents.Add(_elem319);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Map) {
              {
                ReplacedEvents = new Dictionary<int, Event>();
                // Each entry is an I32 key followed by an Event struct, so the key must be read
                // before the value.
                TMap _map320 = iprot.ReadMapBegin();
                for( int _i321 = 0; _i321 < _map320.Count; ++_i321)
                {
                  int _key322;
                  Event _val323;
                  _key322 = iprot.ReadI32();
                  _val323 = new Event();
                  _val323.Read(iprot);
                  // Indexer assignment rather than Add, so a duplicate key does not throw. For
                  // example, keys 7 and 7 carrying events A then B leave one entry, 7 mapped to B.
                  ReplacedEvents[_key322] = _val323;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              NextResetTimestamp = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              EarnedClanPoints = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Struct) {
              // A fresh stats object is created before reading, so an instance the property held
              // earlier is neither mutated nor merged with the new data.
              FinalClanRaceStats = new ClanRaceStats();
              FinalClanRaceStats.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Struct) {
              FinalClanMemberStats = new ClanMemberStats();
              FinalClanMemberStats.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.List) {
              {
                RemovedEvents = new List<int>();
                TList _list324 = iprot.ReadListBegin();
                for( int _i325 = 0; _i325 < _list324.Count; ++_i325)
                {
                  int _elem326 = 0;
                  _elem326 = iprot.ReadI32();
                  RemovedEvents.Add(_elem326);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Set) {
              {
                LockedEventTypesObsolete = new THashSet<EVTELIX.Network.Thrift.Model.EventType>();
                // The set header's element type is not checked either; each element is read as an
                // I32 and cast.
                TSet _set327 = iprot.ReadSetBegin();
                for( int _i328 = 0; _i328 < _set327.Count; ++_i328)
                {
                  EVTELIX.Network.Thrift.Model.EventType _elem329;
                  _elem329 = (EVTELIX.Network.Thrift.Model.EventType)iprot.ReadI32();
                  LockedEventTypesObsolete.Add(_elem329);
                }
                iprot.ReadSetEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            // Bool fields are read only when the wire type is Bool, and a false value from the
            // stream still raises the flag.
            if (field.Type == TType.Bool) {
              TeamTournamentStateChanged = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Bool) {
              TeamTournamentInIntermediateState = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.List) {
              {
                LockedEventTypes = new List<EventTypeInfo>();
                TList _list330 = iprot.ReadListBegin();
                for( int _i331 = 0; _i331 < _list330.Count; ++_i331)
                {
                  EventTypeInfo _elem332 = new EventTypeInfo();
                  _elem332 = new EventTypeInfo();
                  _elem332.Read(iprot);
                  LockedEventTypes.Add(_elem332);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.List) {
              {
                UnlockedEventTypes = new List<EventTypeInfo>();
                TList _list333 = iprot.ReadListBegin();
                for( int _i334 = 0; _i334 < _list333.Count; ++_i334)
                {
                  EventTypeInfo _elem335 = new EventTypeInfo();
                  _elem335 = new EventTypeInfo();
                  _elem335.Read(iprot);
                  UnlockedEventTypes.Add(_elem335);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.Struct) {
              CarIntroFinalStats = new CarIntroStats();
              CarIntroFinalStats.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Struct) {
              ShortTermLeaderboardFinalStats = new ShortTermLeaderboardStats();
              ShortTermLeaderboardFinalStats.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.Struct) {
              LeagueLeaderboardStats = new LeagueLeaderboardStats();
              LeagueLeaderboardStats.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so a stream that also holds fields outside 1 to 17
          // still reads without error.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs for every non-stop field, skipped ones included, to keep the protocol's field
        // nesting balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits the struct with its fields in ascending ID order, each one only when flagged and, for
    /// reference types, non-null, followed by a stop marker. Read can parse this output back. A
    /// round trip reproduces every flag except for reference fields that were flagged with a null
    /// value, which return unflagged.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ChallengeEventSyncDetails");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every header. Name, Type and ID are all overwritten
      // before each WriteFieldBegin, so nothing carries over from the previous field.
      TField field = new TField();
      if (__isset.version) {
        field.Name = "version";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Version);
        oprot.WriteFieldEnd();
      }
      // Both checks are needed: the flag says the field was assigned, and the null test keeps the
      // Count and foreach below from dereferencing a null list.
      if (AllEvents != null && __isset.allEvents) {
        field.Name = "allEvents";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the current count, and the loop must write
          // exactly that many. Changing the list during the write would throw from the enumerator.
          oprot.WriteListBegin(new TList(TType.Struct, AllEvents.Count));
          foreach (Event _iter336 in AllEvents)
          {
            _iter336.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (UpdatedEvents != null && __isset.updatedEvents) {
        field.Name = "updatedEvents";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, UpdatedEvents.Count));
          foreach (Event _iter337 in UpdatedEvents)
          {
            _iter337.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ReplacedEvents != null && __isset.replacedEvents) {
        field.Name = "replacedEvents";
        field.Type = TType.Map;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // Declares I32 keys and Struct values. Each key is written immediately before its value,
          // matching the key-then-value order Read expects.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, ReplacedEvents.Count));
          // Iterates the keys and looks each value up again, so entries go out in the dictionary's
          // enumeration order.
          foreach (int _iter338 in ReplacedEvents.Keys)
          {
            oprot.WriteI32(_iter338);
            ReplacedEvents[_iter338].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Value-type field, so only the flag is checked and an assigned 0 is still sent.
      if (__isset.nextResetTimestamp) {
        field.Name = "nextResetTimestamp";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NextResetTimestamp);
        oprot.WriteFieldEnd();
      }
      if (__isset.earnedClanPoints) {
        field.Name = "earnedClanPoints";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(EarnedClanPoints);
        oprot.WriteFieldEnd();
      }
      if (FinalClanRaceStats != null && __isset.finalClanRaceStats) {
        field.Name = "finalClanRaceStats";
        field.Type = TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        FinalClanRaceStats.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (FinalClanMemberStats != null && __isset.finalClanMemberStats) {
        field.Name = "finalClanMemberStats";
        field.Type = TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        FinalClanMemberStats.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (RemovedEvents != null && __isset.removedEvents) {
        field.Name = "removedEvents";
        field.Type = TType.List;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          // Written as I32 elements in list order, so Read restores the same sequence, duplicates
          // included.
          oprot.WriteListBegin(new TList(TType.I32, RemovedEvents.Count));
          foreach (int _iter339 in RemovedEvents)
          {
            oprot.WriteI32(_iter339);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (LockedEventTypesObsolete != null && __isset.lockedEventTypesObsolete) {
        field.Name = "lockedEventTypesObsolete";
        field.Type = TType.Set;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteSetBegin(new TSet(TType.I32, LockedEventTypesObsolete.Count));
          foreach (EVTELIX.Network.Thrift.Model.EventType _iter340 in LockedEventTypesObsolete)
          {
            // Each enum is written as its underlying int, the inverse of the cast Read applies.
            oprot.WriteI32((int)_iter340);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Like the other value-type fields, a flagged false is written rather than omitted.
      if (__isset.teamTournamentStateChanged) {
        field.Name = "teamTournamentStateChanged";
        field.Type = TType.Bool;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(TeamTournamentStateChanged);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamTournamentInIntermediateState) {
        field.Name = "teamTournamentInIntermediateState";
        field.Type = TType.Bool;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(TeamTournamentInIntermediateState);
        oprot.WriteFieldEnd();
      }
      if (LockedEventTypes != null && __isset.lockedEventTypes) {
        field.Name = "lockedEventTypes";
        field.Type = TType.List;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, LockedEventTypes.Count));
          foreach (EventTypeInfo _iter341 in LockedEventTypes)
          {
            _iter341.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (UnlockedEventTypes != null && __isset.unlockedEventTypes) {
        field.Name = "unlockedEventTypes";
        field.Type = TType.List;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, UnlockedEventTypes.Count));
          foreach (EventTypeInfo _iter342 in UnlockedEventTypes)
          {
            _iter342.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (CarIntroFinalStats != null && __isset.carIntroFinalStats) {
        field.Name = "carIntroFinalStats";
        field.Type = TType.Struct;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        CarIntroFinalStats.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ShortTermLeaderboardFinalStats != null && __isset.shortTermLeaderboardFinalStats) {
        field.Name = "shortTermLeaderboardFinalStats";
        field.Type = TType.Struct;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        ShortTermLeaderboardFinalStats.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (LeagueLeaderboardStats != null && __isset.leagueLeaderboardStats) {
        field.Name = "leagueLeaderboardStats";
        field.Type = TType.Struct;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        LeagueLeaderboardStats.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker closes the field list; without it the reader would keep consuming headers
      // past the end of this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances are equal when, for every field, their flags match and, where set, their
    /// values match. Values of unflagged fields are ignored, so objects that differ only in unset
    /// data compare equal. Scalars and nested structs go through Object.Equals, and collections go
    /// through TCollections.Equals, which compares contents rather than references. Null, or an
    /// object of another type, yields false.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as ChallengeEventSyncDetails;
      if (other == null) return false;
      // The same reference is equal without walking the fields.
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.version == other.__isset.version) && ((!__isset.version) || (System.Object.Equals(Version, other.Version))))
        && ((__isset.allEvents == other.__isset.allEvents) && ((!__isset.allEvents) || (TCollections.Equals(AllEvents, other.AllEvents))))
        && ((__isset.updatedEvents == other.__isset.updatedEvents) && ((!__isset.updatedEvents) || (TCollections.Equals(UpdatedEvents, other.UpdatedEvents))))
        && ((__isset.replacedEvents == other.__isset.replacedEvents) && ((!__isset.replacedEvents) || (TCollections.Equals(ReplacedEvents, other.ReplacedEvents))))
        && ((__isset.nextResetTimestamp == other.__isset.nextResetTimestamp) && ((!__isset.nextResetTimestamp) || (System.Object.Equals(NextResetTimestamp, other.NextResetTimestamp))))
        && ((__isset.earnedClanPoints == other.__isset.earnedClanPoints) && ((!__isset.earnedClanPoints) || (System.Object.Equals(EarnedClanPoints, other.EarnedClanPoints))))
        && ((__isset.finalClanRaceStats == other.__isset.finalClanRaceStats) && ((!__isset.finalClanRaceStats) || (System.Object.Equals(FinalClanRaceStats, other.FinalClanRaceStats))))
        && ((__isset.finalClanMemberStats == other.__isset.finalClanMemberStats) && ((!__isset.finalClanMemberStats) || (System.Object.Equals(FinalClanMemberStats, other.FinalClanMemberStats))))
        && ((__isset.removedEvents == other.__isset.removedEvents) && ((!__isset.removedEvents) || (TCollections.Equals(RemovedEvents, other.RemovedEvents))))
        && ((__isset.lockedEventTypesObsolete == other.__isset.lockedEventTypesObsolete) && ((!__isset.lockedEventTypesObsolete) || (TCollections.Equals(LockedEventTypesObsolete, other.LockedEventTypesObsolete))))
        && ((__isset.teamTournamentStateChanged == other.__isset.teamTournamentStateChanged) && ((!__isset.teamTournamentStateChanged) || (System.Object.Equals(TeamTournamentStateChanged, other.TeamTournamentStateChanged))))
        && ((__isset.teamTournamentInIntermediateState == other.__isset.teamTournamentInIntermediateState) && ((!__isset.teamTournamentInIntermediateState) || (System.Object.Equals(TeamTournamentInIntermediateState, other.TeamTournamentInIntermediateState))))
        && ((__isset.lockedEventTypes == other.__isset.lockedEventTypes) && ((!__isset.lockedEventTypes) || (TCollections.Equals(LockedEventTypes, other.LockedEventTypes))))
        && ((__isset.unlockedEventTypes == other.__isset.unlockedEventTypes) && ((!__isset.unlockedEventTypes) || (TCollections.Equals(UnlockedEventTypes, other.UnlockedEventTypes))))
        && ((__isset.carIntroFinalStats == other.__isset.carIntroFinalStats) && ((!__isset.carIntroFinalStats) || (System.Object.Equals(CarIntroFinalStats, other.CarIntroFinalStats))))
        && ((__isset.shortTermLeaderboardFinalStats == other.__isset.shortTermLeaderboardFinalStats) && ((!__isset.shortTermLeaderboardFinalStats) || (System.Object.Equals(ShortTermLeaderboardFinalStats, other.ShortTermLeaderboardFinalStats))))
        && ((__isset.leagueLeaderboardStats == other.__isset.leagueLeaderboardStats) && ((!__isset.leagueLeaderboardStats) || (System.Object.Equals(LeagueLeaderboardStats, other.LeagueLeaderboardStats))));
    }

    /// <summary>
    /// Folds the fields in ID order, multiplying the running value by 397 and then XORing in each
    /// field, with 0 for every unflagged field so that it agrees with Equals ignoring unset values.
    /// For example, if only Version = 5 is set, the first step gives 5, and each of the 16 later
    /// steps multiplies by 397 and XORs 0, wrapping on overflow.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      // unchecked lets the repeated multiplication wrap instead of throwing when overflow checking
      // is turned on for the build.
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.version ? 0 : Version.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.allEvents ? 0 : TCollections.GetHashCode(AllEvents));
        hashcode = (hashcode * 397) ^ (!__isset.updatedEvents ? 0 : TCollections.GetHashCode(UpdatedEvents));
        hashcode = (hashcode * 397) ^ (!__isset.replacedEvents ? 0 : TCollections.GetHashCode(ReplacedEvents));
        hashcode = (hashcode * 397) ^ (!__isset.nextResetTimestamp ? 0 : NextResetTimestamp.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.earnedClanPoints ? 0 : EarnedClanPoints.GetHashCode());
        // Nested structs also guard against null, so a flagged null contributes 0, the same as an
        // unset field.
        hashcode = (hashcode * 397) ^ (!__isset.finalClanRaceStats || FinalClanRaceStats == null ? 0 : FinalClanRaceStats.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.finalClanMemberStats || FinalClanMemberStats == null ? 0 : FinalClanMemberStats.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.removedEvents ? 0 : TCollections.GetHashCode(RemovedEvents));
        hashcode = (hashcode * 397) ^ (!__isset.lockedEventTypesObsolete ? 0 : TCollections.GetHashCode(LockedEventTypesObsolete));
        hashcode = (hashcode * 397) ^ (!__isset.teamTournamentStateChanged ? 0 : TeamTournamentStateChanged.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.teamTournamentInIntermediateState ? 0 : TeamTournamentInIntermediateState.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.lockedEventTypes ? 0 : TCollections.GetHashCode(LockedEventTypes));
        hashcode = (hashcode * 397) ^ (!__isset.unlockedEventTypes ? 0 : TCollections.GetHashCode(UnlockedEventTypes));
        hashcode = (hashcode * 397) ^ (!__isset.carIntroFinalStats || CarIntroFinalStats == null ? 0 : CarIntroFinalStats.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.shortTermLeaderboardFinalStats || ShortTermLeaderboardFinalStats == null ? 0 : ShortTermLeaderboardFinalStats.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.leagueLeaderboardStats || LeagueLeaderboardStats == null ? 0 : LeagueLeaderboardStats.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Builds a readable summary inside ChallengeEventSyncDetails(...) that lists only flagged,
    /// non-null fields, in ID order, as Name: value pairs. Unlike Equals, it leaves out a flagged
    /// null reference field, which matches what Write does.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("ChallengeEventSyncDetails(");
      // __first suppresses the separator before the first printed field. For example, with only
      // Version 3 and EarnedClanPoints 10 set, the result is ChallengeEventSyncDetails(Version: 3,
      // EarnedClanPoints: 10).
      bool __first = true;
      if (__isset.version) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Version: ");
        __sb.Append(Version);
      }
      if (AllEvents != null && __isset.allEvents) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AllEvents: ");
        // Collections are handed to TStringBuilder as whole objects, so how their elements appear
        // depends on that builder's formatting.
        __sb.Append(AllEvents);
      }
      if (UpdatedEvents != null && __isset.updatedEvents) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UpdatedEvents: ");
        __sb.Append(UpdatedEvents);
      }
      if (ReplacedEvents != null && __isset.replacedEvents) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ReplacedEvents: ");
        __sb.Append(ReplacedEvents);
      }
      if (__isset.nextResetTimestamp) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("NextResetTimestamp: ");
        __sb.Append(NextResetTimestamp);
      }
      if (__isset.earnedClanPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EarnedClanPoints: ");
        __sb.Append(EarnedClanPoints);
      }
      if (FinalClanRaceStats != null && __isset.finalClanRaceStats) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FinalClanRaceStats: ");
        __sb.Append(FinalClanRaceStats== null ? "<null>" : FinalClanRaceStats.ToString());
      }
      if (FinalClanMemberStats != null && __isset.finalClanMemberStats) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FinalClanMemberStats: ");
        __sb.Append(FinalClanMemberStats== null ? "<null>" : FinalClanMemberStats.ToString());
      }
      if (RemovedEvents != null && __isset.removedEvents) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RemovedEvents: ");
        __sb.Append(RemovedEvents);
      }
      if (LockedEventTypesObsolete != null && __isset.lockedEventTypesObsolete) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LockedEventTypesObsolete: ");
        __sb.Append(LockedEventTypesObsolete);
      }
      if (__isset.teamTournamentStateChanged) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamTournamentStateChanged: ");
        __sb.Append(TeamTournamentStateChanged);
      }
      if (__isset.teamTournamentInIntermediateState) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamTournamentInIntermediateState: ");
        __sb.Append(TeamTournamentInIntermediateState);
      }
      if (LockedEventTypes != null && __isset.lockedEventTypes) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LockedEventTypes: ");
        __sb.Append(LockedEventTypes);
      }
      if (UnlockedEventTypes != null && __isset.unlockedEventTypes) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UnlockedEventTypes: ");
        __sb.Append(UnlockedEventTypes);
      }
      if (CarIntroFinalStats != null && __isset.carIntroFinalStats) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarIntroFinalStats: ");
        __sb.Append(CarIntroFinalStats== null ? "<null>" : CarIntroFinalStats.ToString());
      }
      if (ShortTermLeaderboardFinalStats != null && __isset.shortTermLeaderboardFinalStats) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ShortTermLeaderboardFinalStats: ");
        __sb.Append(ShortTermLeaderboardFinalStats== null ? "<null>" : ShortTermLeaderboardFinalStats.ToString());
      }
      if (LeagueLeaderboardStats != null && __isset.leagueLeaderboardStats) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LeagueLeaderboardStats: ");
        __sb.Append(LeagueLeaderboardStats== null ? "<null>" : LeagueLeaderboardStats.ToString());
      }
      // The closing parenthesis is appended even when no field was printed, giving
      // ChallengeEventSyncDetails() for a fresh instance.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
