/*
 * Holds team configuration as a Thrift struct: chat refresh intervals, join cooldown, chat message
 * limit, team event timings, a list of TeamBonus values, a league-to-level map of
 * TeamLeagueLevelConfig, and two lists of logo decal ids. Each property setter raises a matching
 * flag in __isset. Write, Equals, GetHashCode and ToString all consult those flags, so only
 * assigned fields are serialized, compared, hashed or printed. Read walks the incoming fields by
 * numeric ID until a Stop marker and assigns through the setters, so decoded fields come back
 * flagged as set. Nested structs are delegated to their own Read and Write.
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
  /// Structure for the team configuration info
  /// </summary>
  [Serializable]
  public class TeamConfig : TBase
  {
    /// <summary>
    /// The backing fields are only assigned through the properties below, which keeps each one in
    /// step with its __isset flag; assigning a field directly would leave the flag false and Write
    /// would silently drop the value.
    /// </summary>
    private int _chatRefreshIntervalInSeconds;
    private List<TeamBonus> _bonuses;
    /// <summary>
    /// Two-level lookup from league to level to that level's config; on the wire it is an I32-keyed
    /// map whose values are I32-keyed maps of structs.
    /// </summary>
    private Dictionary<TeamLeague, Dictionary<TeamLeagueLevel, TeamLeagueLevelConfig>> _entries;
    private int _teamJoinCooldownInSeconds;
    private int _chatRefreshIntervalInSecondsWhileOnMap;
    private int _teamEventAdditionalRegistrationEndTimeInSeconds;
    private int _chatMessageLimit;
    private int _teamEventRegTimeInMinutes;
    private int _teamEventOneDayTimeInMinutes;
    /// <summary>
    /// Plain integer ids, carried as I32 lists under field IDs 10 and 11.
    /// </summary>
    private List<int> _defaultTeamLogoDecalIds;
    private List<int> _exclusiveTeamLogoDecalIds;

    /// <summary>
    /// A fresh struct has every flag false, so a new TeamConfig writes nothing but a Stop marker.
    /// Because the struct is public, a caller can clear a flag to leave that field out of Write,
    /// Equals, hashing and ToString without touching the value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Leaves the ints at 0, the collections null and every flag false.
    /// </summary>
    public TeamConfig() {
    }

    /// <summary>
    /// Any assignment marks the field as set, even assigning 0, so a later Write sends it; there is
    /// no property-level way to unset a field again.
    /// </summary>
    public int ChatRefreshIntervalInSeconds
    {
      get
      {
        return _chatRefreshIntervalInSeconds;
      }
      set
      {
        __isset.chatRefreshIntervalInSeconds = true;
        this._chatRefreshIntervalInSeconds = value;
      }
    }

    /// <summary>
    /// Assigning null still raises the flag: Write and ToString then skip the field because they
    /// also check for null, but Equals and GetHashCode still treat it as set.
    /// </summary>
    public List<TeamBonus> Bonuses
    {
      get
      {
        return _bonuses;
      }
      set
      {
        __isset.bonuses = true;
        this._bonuses = value;
      }
    }

    /// <summary>
    /// The getter hands out the stored dictionary itself, so changes made to it after assignment
    /// appear in later Write, Equals and hash results.
    /// </summary>
    public Dictionary<TeamLeague, Dictionary<TeamLeagueLevel, TeamLeagueLevelConfig>> Entries
    {
      get
      {
        return _entries;
      }
      set
      {
        __isset.entries = true;
        this._entries = value;
      }
    }

    public int TeamJoinCooldownInSeconds
    {
      get
      {
        return _teamJoinCooldownInSeconds;
      }
      set
      {
        __isset.teamJoinCooldownInSeconds = true;
        this._teamJoinCooldownInSeconds = value;
      }
    }

    public int ChatRefreshIntervalInSecondsWhileOnMap
    {
      get
      {
        return _chatRefreshIntervalInSecondsWhileOnMap;
      }
      set
      {
        __isset.chatRefreshIntervalInSecondsWhileOnMap = true;
        this._chatRefreshIntervalInSecondsWhileOnMap = value;
      }
    }

    public int TeamEventAdditionalRegistrationEndTimeInSeconds
    {
      get
      {
        return _teamEventAdditionalRegistrationEndTimeInSeconds;
      }
      set
      {
        __isset.teamEventAdditionalRegistrationEndTimeInSeconds = true;
        this._teamEventAdditionalRegistrationEndTimeInSeconds = value;
      }
    }

    public int ChatMessageLimit
    {
      get
      {
        return _chatMessageLimit;
      }
      set
      {
        __isset.chatMessageLimit = true;
        this._chatMessageLimit = value;
      }
    }

    public int TeamEventRegTimeInMinutes
    {
      get
      {
        return _teamEventRegTimeInMinutes;
      }
      set
      {
        __isset.teamEventRegTimeInMinutes = true;
        this._teamEventRegTimeInMinutes = value;
      }
    }

    public int TeamEventOneDayTimeInMinutes
    {
      get
      {
        return _teamEventOneDayTimeInMinutes;
      }
      set
      {
        __isset.teamEventOneDayTimeInMinutes = true;
        this._teamEventOneDayTimeInMinutes = value;
      }
    }

    public List<int> DefaultTeamLogoDecalIds
    {
      get
      {
        return _defaultTeamLogoDecalIds;
      }
      set
      {
        __isset.defaultTeamLogoDecalIds = true;
        this._defaultTeamLogoDecalIds = value;
      }
    }

    public List<int> ExclusiveTeamLogoDecalIds
    {
      get
      {
        return _exclusiveTeamLogoDecalIds;
      }
      set
      {
        __isset.exclusiveTeamLogoDecalIds = true;
        this._exclusiveTeamLogoDecalIds = value;
      }
    }

    /// <summary>
    /// Fills this existing instance. Fields absent from the stream keep their previous values and
    /// flags, so reusing an instance can mix old and newly read data.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Fields may arrive in any order. A repeated ID simply overwrites the earlier value, and a
      // list or map field starts from a fresh collection each time.
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // When the wire type does not match, the field is skipped, and the property and its
            // flag stay as they were.
            if (field.Type == TType.I32) {
              ChatRefreshIntervalInSeconds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                // A new list is allocated before reading, which replaces any list assigned earlier
                // rather than appending to it.
                Bonuses = new List<TeamBonus>();
                TList _list63 = iprot.ReadListBegin();
                for( int _i64 = 0; _i64 < _list63.Count; ++_i64)
                {
                  TeamBonus _elem65 = new TeamBonus();
                  _elem65 = new TeamBonus();
                  // Each element reads its own nested struct from the same protocol, so the stream
                  // stays positioned correctly for the next element.
                  _elem65.Read(iprot);
                  Bonuses.Add(_elem65);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Map) {
              {
                // The outer dictionary is rebuilt from scratch. Every league entry then reads its
                // own inner map header and entries before the next league key is read.
                Entries = new Dictionary<TeamLeague, Dictionary<TeamLeagueLevel, TeamLeagueLevelConfig>>();
                TMap _map66 = iprot.ReadMapBegin();
                for( int _i67 = 0; _i67 < _map66.Count; ++_i67)
                {
                  // Casting an int to an enum does not validate it, so league numbers the enum
                  // does not name are kept as they are.
                  TeamLeague _key68 = (TeamLeague)iprot.ReadI32();
                  Dictionary<TeamLeagueLevel, TeamLeagueLevelConfig> _val69 = new Dictionary<TeamLeagueLevel, TeamLeagueLevelConfig>();
                  {
                    TMap _map70 = iprot.ReadMapBegin();
                    for( int _i71 = 0; _i71 < _map70.Count; ++_i71)
                    {
                      TeamLeagueLevel _key72 = (TeamLeagueLevel)iprot.ReadI32();
                      TeamLeagueLevelConfig _val73 = new TeamLeagueLevelConfig();
                      _val73.Read(iprot);
                      // The indexer overwrites rather than throws, so a duplicated level key keeps
                      // the last config read. For example, level 2 sent twice leaves one entry
                      // holding the second struct.
                      _val69[_key72] = _val73;
                    }
                    iprot.ReadMapEnd();
                  }
                  // Same last-wins rule for a repeated league key: the whole inner map read later
                  // replaces the earlier one.
                  Entries[_key68] = _val69;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              TeamJoinCooldownInSeconds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              ChatRefreshIntervalInSecondsWhileOnMap = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              TeamEventAdditionalRegistrationEndTimeInSeconds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              ChatMessageLimit = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              TeamEventRegTimeInMinutes = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              TeamEventOneDayTimeInMinutes = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.List) {
              {
                // Read the same way as the bonus list, except that the elements are raw I32
                // values.
                DefaultTeamLogoDecalIds = new List<int>();
                TList _list74 = iprot.ReadListBegin();
                for( int _i75 = 0; _i75 < _list74.Count; ++_i75)
                {
                  int _elem76 = 0;
                  _elem76 = iprot.ReadI32();
                  DefaultTeamLogoDecalIds.Add(_elem76);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                ExclusiveTeamLogoDecalIds = new List<int>();
                TList _list77 = iprot.ReadListBegin();
                for( int _i78 = 0; _i78 < _list77.Count; ++_i78)
                {
                  int _elem79 = 0;
                  _elem79 = iprot.ReadI32();
                  ExclusiveTeamLogoDecalIds.Add(_elem79);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by type, so a stream carrying extra fields still decodes the
          // known ones.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes each field before the next ReadFieldBegin, keeping the protocol's field framing
        // balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields in ascending ID order, 1 to 11, each only when its flag is set. Collection
    /// fields also need a non-null value. The sequence ends with a Stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TeamConfig");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field; its name, type and ID are overwritten before
      // each WriteFieldBegin.
      TField field = new TField();
      if (__isset.chatRefreshIntervalInSeconds) {
        field.Name = "chatRefreshIntervalInSeconds";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ChatRefreshIntervalInSeconds);
        oprot.WriteFieldEnd();
      }
      // A set-but-null list is omitted entirely. A reader receiving this output therefore leaves
      // its own Bonuses untouched.
      if (Bonuses != null && __isset.bonuses) {
        field.Name = "bonuses";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The list header carries the element type and the count taken here, so the list must
          // not change while it is being written.
          oprot.WriteListBegin(new TList(TType.Struct, Bonuses.Count));
          foreach (TeamBonus _iter80 in Bonuses)
          {
            _iter80.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Entries != null && __isset.entries) {
        field.Name = "entries";
        field.Type = TType.Map;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The outer header declares I32 keys and map values. Each league then writes its own
          // inner header. For example, two leagues with 3 and 1 levels write an outer count of 2,
          // then inner counts of 3 and 1.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Map, Entries.Count));
          foreach (TeamLeague _iter81 in Entries.Keys)
          {
            // Enum keys go out as their underlying int, matching the cast back in Read.
            oprot.WriteI32((int)_iter81);
            {
              oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Entries[_iter81].Count));
              foreach (TeamLeagueLevel _iter82 in Entries[_iter81].Keys)
              {
                oprot.WriteI32((int)_iter82);
                // Each level's config serializes itself directly after its key, which is the
                // pairing the reader expects.
                Entries[_iter81][_iter82].Write(oprot);
              }
              oprot.WriteMapEnd();
            }
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.teamJoinCooldownInSeconds) {
        field.Name = "teamJoinCooldownInSeconds";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamJoinCooldownInSeconds);
        oprot.WriteFieldEnd();
      }
      if (__isset.chatRefreshIntervalInSecondsWhileOnMap) {
        field.Name = "chatRefreshIntervalInSecondsWhileOnMap";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ChatRefreshIntervalInSecondsWhileOnMap);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamEventAdditionalRegistrationEndTimeInSeconds) {
        field.Name = "teamEventAdditionalRegistrationEndTimeInSeconds";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamEventAdditionalRegistrationEndTimeInSeconds);
        oprot.WriteFieldEnd();
      }
      if (__isset.chatMessageLimit) {
        field.Name = "chatMessageLimit";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ChatMessageLimit);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamEventRegTimeInMinutes) {
        field.Name = "teamEventRegTimeInMinutes";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamEventRegTimeInMinutes);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamEventOneDayTimeInMinutes) {
        field.Name = "teamEventOneDayTimeInMinutes";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamEventOneDayTimeInMinutes);
        oprot.WriteFieldEnd();
      }
      // Both decal lists are written as I32 lists with the same null-and-flag rule as the other
      // collections.
      if (DefaultTeamLogoDecalIds != null && __isset.defaultTeamLogoDecalIds) {
        field.Name = "defaultTeamLogoDecalIds";
        field.Type = TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.I32, DefaultTeamLogoDecalIds.Count));
          foreach (int _iter83 in DefaultTeamLogoDecalIds)
          {
            oprot.WriteI32(_iter83);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ExclusiveTeamLogoDecalIds != null && __isset.exclusiveTeamLogoDecalIds) {
        field.Name = "exclusiveTeamLogoDecalIds";
        field.Type = TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.I32, ExclusiveTeamLogoDecalIds.Count));
          foreach (int _iter84 in ExclusiveTeamLogoDecalIds)
          {
            oprot.WriteI32(_iter84);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the field loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// For each field the two flags must match, and the values are compared only when the field is
    /// set. For example, two instances that both leave ChatMessageLimit unset, one holding 5 and
    /// the other 9, are equal. One set to 0 against one unset are not equal. Collections are
    /// compared with TCollections.Equals rather than by reference.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as TeamConfig;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.chatRefreshIntervalInSeconds == other.__isset.chatRefreshIntervalInSeconds) && ((!__isset.chatRefreshIntervalInSeconds) || (System.Object.Equals(ChatRefreshIntervalInSeconds, other.ChatRefreshIntervalInSeconds))))
        && ((__isset.bonuses == other.__isset.bonuses) && ((!__isset.bonuses) || (TCollections.Equals(Bonuses, other.Bonuses))))
        && ((__isset.entries == other.__isset.entries) && ((!__isset.entries) || (TCollections.Equals(Entries, other.Entries))))
        && ((__isset.teamJoinCooldownInSeconds == other.__isset.teamJoinCooldownInSeconds) && ((!__isset.teamJoinCooldownInSeconds) || (System.Object.Equals(TeamJoinCooldownInSeconds, other.TeamJoinCooldownInSeconds))))
        && ((__isset.chatRefreshIntervalInSecondsWhileOnMap == other.__isset.chatRefreshIntervalInSecondsWhileOnMap) && ((!__isset.chatRefreshIntervalInSecondsWhileOnMap) || (System.Object.Equals(ChatRefreshIntervalInSecondsWhileOnMap, other.ChatRefreshIntervalInSecondsWhileOnMap))))
        && ((__isset.teamEventAdditionalRegistrationEndTimeInSeconds == other.__isset.teamEventAdditionalRegistrationEndTimeInSeconds) && ((!__isset.teamEventAdditionalRegistrationEndTimeInSeconds) || (System.Object.Equals(TeamEventAdditionalRegistrationEndTimeInSeconds, other.TeamEventAdditionalRegistrationEndTimeInSeconds))))
        && ((__isset.chatMessageLimit == other.__isset.chatMessageLimit) && ((!__isset.chatMessageLimit) || (System.Object.Equals(ChatMessageLimit, other.ChatMessageLimit))))
        && ((__isset.teamEventRegTimeInMinutes == other.__isset.teamEventRegTimeInMinutes) && ((!__isset.teamEventRegTimeInMinutes) || (System.Object.Equals(TeamEventRegTimeInMinutes, other.TeamEventRegTimeInMinutes))))
        && ((__isset.teamEventOneDayTimeInMinutes == other.__isset.teamEventOneDayTimeInMinutes) && ((!__isset.teamEventOneDayTimeInMinutes) || (System.Object.Equals(TeamEventOneDayTimeInMinutes, other.TeamEventOneDayTimeInMinutes))))
        && ((__isset.defaultTeamLogoDecalIds == other.__isset.defaultTeamLogoDecalIds) && ((!__isset.defaultTeamLogoDecalIds) || (TCollections.Equals(DefaultTeamLogoDecalIds, other.DefaultTeamLogoDecalIds))))
        && ((__isset.exclusiveTeamLogoDecalIds == other.__isset.exclusiveTeamLogoDecalIds) && ((!__isset.exclusiveTeamLogoDecalIds) || (TCollections.Equals(ExclusiveTeamLogoDecalIds, other.ExclusiveTeamLogoDecalIds))));
    }

    /// <summary>
    /// Mixes the fields in ID order by multiplying by 397 and XOR-ing, and unset fields contribute
    /// 0, matching how Equals ignores unset values. With only ChatMessageLimit set to 5, the hash
    /// stays 0 through field 6 and becomes 5 at field 7. It then becomes 1985, 788045 and
    /// 312853865, and wraps to -351067179 at field 11.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      // The unchecked block lets the repeated multiplication wrap instead of throwing when the
      // project enables overflow checking.
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.chatRefreshIntervalInSeconds) ? (0) : (ChatRefreshIntervalInSeconds.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.bonuses) ? (0) : (TCollections.GetHashCode(Bonuses)));
        hashcode = (hashcode * 397) ^ ((!__isset.entries) ? (0) : (TCollections.GetHashCode(Entries)));
        hashcode = (hashcode * 397) ^ ((!__isset.teamJoinCooldownInSeconds) ? (0) : (TeamJoinCooldownInSeconds.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.chatRefreshIntervalInSecondsWhileOnMap) ? (0) : (ChatRefreshIntervalInSecondsWhileOnMap.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.teamEventAdditionalRegistrationEndTimeInSeconds) ? (0) : (TeamEventAdditionalRegistrationEndTimeInSeconds.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.chatMessageLimit) ? (0) : (ChatMessageLimit.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.teamEventRegTimeInMinutes) ? (0) : (TeamEventRegTimeInMinutes.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.teamEventOneDayTimeInMinutes) ? (0) : (TeamEventOneDayTimeInMinutes.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.defaultTeamLogoDecalIds) ? (0) : (TCollections.GetHashCode(DefaultTeamLogoDecalIds)));
        hashcode = (hashcode * 397) ^ ((!__isset.exclusiveTeamLogoDecalIds) ? (0) : (TCollections.GetHashCode(ExclusiveTeamLogoDecalIds)));
      }
      return hashcode;
    }

    /// <summary>
    /// Prints only the set fields; collections must also be non-null. An instance with nothing set
    /// prints "TeamConfig()".
    /// </summary>
    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("TeamConfig(");
      bool __first = true;
      if (__isset.chatRefreshIntervalInSeconds) {
        // The __first flag keeps the separator off the first printed field, so the output never
        // starts with a comma.
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ChatRefreshIntervalInSeconds: ");
        __sb.Append(ChatRefreshIntervalInSeconds);
      }
      if (Bonuses != null && __isset.bonuses) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Bonuses: ");
        // The collection is passed to TStringBuilder.Append as an object, so its text depends on
        // how that builder formats collections.
        __sb.Append(Bonuses);
      }
      if (Entries != null && __isset.entries) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Entries: ");
        __sb.Append(Entries);
      }
      if (__isset.teamJoinCooldownInSeconds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamJoinCooldownInSeconds: ");
        __sb.Append(TeamJoinCooldownInSeconds);
      }
      if (__isset.chatRefreshIntervalInSecondsWhileOnMap) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ChatRefreshIntervalInSecondsWhileOnMap: ");
        __sb.Append(ChatRefreshIntervalInSecondsWhileOnMap);
      }
      if (__isset.teamEventAdditionalRegistrationEndTimeInSeconds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamEventAdditionalRegistrationEndTimeInSeconds: ");
        __sb.Append(TeamEventAdditionalRegistrationEndTimeInSeconds);
      }
      if (__isset.chatMessageLimit) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ChatMessageLimit: ");
        __sb.Append(ChatMessageLimit);
      }
      if (__isset.teamEventRegTimeInMinutes) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamEventRegTimeInMinutes: ");
        __sb.Append(TeamEventRegTimeInMinutes);
      }
      if (__isset.teamEventOneDayTimeInMinutes) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamEventOneDayTimeInMinutes: ");
        __sb.Append(TeamEventOneDayTimeInMinutes);
      }
      if (DefaultTeamLogoDecalIds != null && __isset.defaultTeamLogoDecalIds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DefaultTeamLogoDecalIds: ");
        __sb.Append(DefaultTeamLogoDecalIds);
      }
      if (ExclusiveTeamLogoDecalIds != null && __isset.exclusiveTeamLogoDecalIds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ExclusiveTeamLogoDecalIds: ");
        __sb.Append(ExclusiveTeamLogoDecalIds);
      }
      // The closing parenthesis is appended even when no field was printed.
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// One flag per field, named after the wire field. Being a value type, assigning __isset from
    /// another instance copies all of the flags at once.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool chatRefreshIntervalInSeconds;
      public bool bonuses;
      public bool entries;
      public bool teamJoinCooldownInSeconds;
      public bool chatRefreshIntervalInSecondsWhileOnMap;
      public bool teamEventAdditionalRegistrationEndTimeInSeconds;
      public bool chatMessageLimit;
      public bool teamEventRegTimeInMinutes;
      public bool teamEventOneDayTimeInMinutes;
      public bool defaultTeamLogoDecalIds;
      public bool exclusiveTeamLogoDecalIds;
    }

  }

}
