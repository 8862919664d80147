/*
 * Carries one player's statistics as an optional-field Thrift struct: fourteen values, each paired
 * with a flag in __isset that its property setter raises. Read fills the object from a TProtocol
 * by field ID and goes through the setters, so every field it decodes is flagged. Write emits only
 * flagged fields, in ascending ID order, followed by a stop marker. Equals, GetHashCode and
 * ToString consult the same flags, so a field whose flag is false is ignored everywhere, whatever
 * its backing value holds. Nested values are handed to TeamTournamentStats and CarClassTier, whose
 * own Read and Write handle their encoding.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Each private field below is reached only through a property whose setter also raises the
  /// matching __isset flag; the flag, not the value, decides whether the field counts as present.
  /// </summary>
  [Serializable]
  public class PlayerStats : TBase
  {
    /// <summary>
    /// Value-type backing fields start at 0 or false, so a zero returned by a getter cannot be told
    /// apart from a transmitted zero without checking __isset.
    /// </summary>
    private int _careerScore;
    private int _teamScore;
    private int _ratingScore;
    private int _carScore;
    private int _achievementScore;
    private int _rankByTotalScore;
    private int _raceFundsWon;
    private int _raceMaxFundsWon;
    private int _marketPremiumFunds;
    private int _marketMaxPremiumFundsForOneItem;
    /// <summary>
    /// Reference-typed fields stay null until assigned or decoded; Read always replaces them with
    /// fresh collections rather than appending to existing ones.
    /// </summary>
    private List<int> _racerRatings;
    private TeamTournamentStats _teamTournamentStats;
    /// <summary>
    /// Two-level table: the outer key is a Distance, the inner key a CarClassTier struct, and the
    /// inner value an int.
    /// </summary>
    private Dictionary<Distance, Dictionary<CarClassTier, int>> _playerRanks;
    private bool _profileIsOlderThanDataCollectionStarted;

    /// <summary>
    /// Nothing set by default
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// One flag per field, all false on construction. The struct is public, so a caller can clear a
    /// flag after assignment; Write, Equals, GetHashCode and ToString then treat that field as
    /// absent again while its value stays in the backing field.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool careerScore;
      public bool teamScore;
      public bool ratingScore;
      public bool carScore;
      public bool achievementScore;
      public bool rankByTotalScore;
      public bool raceFundsWon;
      public bool raceMaxFundsWon;
      public bool marketPremiumFunds;
      public bool marketMaxPremiumFundsForOneItem;
      public bool racerRatings;
      public bool teamTournamentStats;
      public bool playerRanks;
      public bool profileIsOlderThanDataCollectionStarted;
    }

    /// <summary>
    /// Leaves every flag false, so writing a fresh instance produces just the struct header and the
    /// stop marker.
    /// </summary>
    public PlayerStats() {
    }

    /// <summary>
    /// Every setter follows this pattern: assigning any value, including 0 or the value already
    /// held, marks the field present.
    /// </summary>
    public int CareerScore {
      get {
        return _careerScore;
      }
      set {
        __isset.careerScore = true;
        this._careerScore = value;
      }
    }

    public int TeamScore {
      get {
        return _teamScore;
      }
      set {
        __isset.teamScore = true;
        this._teamScore = value;
      }
    }

    public int RatingScore {
      get {
        return _ratingScore;
      }
      set {
        __isset.ratingScore = true;
        this._ratingScore = value;
      }
    }

    public int CarScore {
      get {
        return _carScore;
      }
      set {
        __isset.carScore = true;
        this._carScore = value;
      }
    }

    public int AchievementScore {
      get {
        return _achievementScore;
      }
      set {
        __isset.achievementScore = true;
        this._achievementScore = value;
      }
    }

    public int RankByTotalScore {
      get {
        return _rankByTotalScore;
      }
      set {
        __isset.rankByTotalScore = true;
        this._rankByTotalScore = value;
      }
    }

    public int RaceFundsWon {
      get {
        return _raceFundsWon;
      }
      set {
        __isset.raceFundsWon = true;
        this._raceFundsWon = value;
      }
    }

    public int RaceMaxFundsWon {
      get {
        return _raceMaxFundsWon;
      }
      set {
        __isset.raceMaxFundsWon = true;
        this._raceMaxFundsWon = value;
      }
    }

    public int MarketPremiumFunds {
      get {
        return _marketPremiumFunds;
      }
      set {
        __isset.marketPremiumFunds = true;
        this._marketPremiumFunds = value;
      }
    }

    public int MarketMaxPremiumFundsForOneItem {
      get {
        return _marketMaxPremiumFundsForOneItem;
      }
      set {
        __isset.marketMaxPremiumFundsForOneItem = true;
        this._marketMaxPremiumFundsForOneItem = value;
      }
    }

    /// <summary>
    /// Assigning null still raises the flag; Write and ToString then skip the field because of
    /// their null checks, yet Equals still treats it as present.
    /// </summary>
    public List<int> RacerRatings {
      get {
        return _racerRatings;
      }
      set {
        __isset.racerRatings = true;
        this._racerRatings = value;
      }
    }

    public TeamTournamentStats TeamTournamentStats {
      get {
        return _teamTournamentStats;
      }
      set {
        __isset.teamTournamentStats = true;
        this._teamTournamentStats = value;
      }
    }

    public Dictionary<Distance, Dictionary<CarClassTier, int>> PlayerRanks {
      get {
        return _playerRanks;
      }
      set {
        __isset.playerRanks = true;
        this._playerRanks = value;
      }
    }

    /// <summary>
    /// Assigning false counts as set, so Write emits this bool field even when it holds false.
    /// </summary>
    public bool ProfileIsOlderThanDataCollectionStarted {
      get {
        return _profileIsOlderThanDataCollectionStarted;
      }
      set {
        __isset.profileIsOlderThanDataCollectionStarted = true;
        this._profileIsOlderThanDataCollectionStarted = value;
      }
    }

    /// <summary>
    /// Decodes fields until the protocol reports a Stop field; fields may arrive in any order
    /// because each one is matched by its ID. Fields absent from the input keep whatever value and
    /// flag this instance already had, so reusing an object for a second Read can mix data from
    /// both messages.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // Stop ends the struct; it is the marker that Write emits last.
        if (field.Type == TType.Stop) { 
          break;
        }
        // An ID is accepted only if its wire type matches the expected one; a mismatched type is
        // skipped with TProtocolUtil.Skip so the stream stays aligned on the next field.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // Assigning through the property rather than the backing field is what raises the
              // flag.
              CareerScore = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              TeamScore = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              RatingScore = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              CarScore = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              AchievementScore = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              RankByTotalScore = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              RaceFundsWon = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              RaceMaxFundsWon = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              MarketPremiumFunds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              MarketMaxPremiumFundsForOneItem = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                // The list header gives the element count, which bounds the loop; an empty list
                // yields an empty, flagged list rather than null.
                RacerRatings = new List<int>();
                TList _list33 = iprot.ReadListBegin();
                for( int _i34 = 0; _i34 < _list33.Count; ++_i34)
                {
                  int _elem35 = 0;
                  _elem35 = iprot.ReadI32();
                  RacerRatings.Add(_elem35);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Struct) {
              // A new instance is created before reading, so nested data never merges into a
              // previously held TeamTournamentStats.
              TeamTournamentStats = new TeamTournamentStats();
              TeamTournamentStats.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.Map) {
              {
                // Each outer entry is an I32 key followed by a complete inner map; both map levels
                // must be closed with ReadMapEnd in this order for the protocol to stay in step.
                PlayerRanks = new Dictionary<Distance, Dictionary<CarClassTier, int>>();
                TMap _map36 = iprot.ReadMapBegin();
                for( int _i37 = 0; _i37 < _map36.Count; ++_i37)
                {
                  Distance _key38;
                  Dictionary<CarClassTier, int> _val39;
                  // The key travels as a plain 32-bit integer and is converted by cast; Write
                  // performs the reverse cast.
                  _key38 = (Distance)iprot.ReadI32();
                  {
                    _val39 = new Dictionary<CarClassTier, int>();
                    TMap _map40 = iprot.ReadMapBegin();
                    for( int _i41 = 0; _i41 < _map40.Count; ++_i41)
                    {
                      CarClassTier _key42;
                      int _val43;
                      // Each inner entry is a CarClassTier struct decoded by its own Read,
                      // followed by its int value.
                      _key42 = new CarClassTier();
                      _key42.Read(iprot);
                      _val43 = iprot.ReadI32();
                      // Indexer assignment means a repeated key overwrites the earlier value
                      // instead of throwing, so the last occurrence wins.
                      _val39[_key42] = _val43;
                    }
                    iprot.ReadMapEnd();
                  }
                  PlayerRanks[_key38] = _val39;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.Bool) {
              ProfileIsOlderThanDataCollectionStarted = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so messages carrying extra fields still decode.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd closes each field, including skipped ones, before the next header is read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Encodes only flagged fields, in ID order 1 through 14, then a stop field. Reference-typed
    /// fields also require a non-null value, so a flagged null is omitted without error.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PlayerStats");
      oprot.WriteStructBegin(struc);
      // One TField is reused; every block sets Name, Type and ID before WriteFieldBegin, so no
      // value carries over from the previous field.
      TField field = new TField();
      if (__isset.careerScore) {
        field.Name = "careerScore";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CareerScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamScore) {
        field.Name = "teamScore";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.ratingScore) {
        field.Name = "ratingScore";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RatingScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.carScore) {
        field.Name = "carScore";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.achievementScore) {
        field.Name = "achievementScore";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AchievementScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.rankByTotalScore) {
        field.Name = "rankByTotalScore";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RankByTotalScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.raceFundsWon) {
        field.Name = "raceFundsWon";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RaceFundsWon);
        oprot.WriteFieldEnd();
      }
      if (__isset.raceMaxFundsWon) {
        field.Name = "raceMaxFundsWon";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RaceMaxFundsWon);
        oprot.WriteFieldEnd();
      }
      if (__isset.marketPremiumFunds) {
        field.Name = "marketPremiumFunds";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MarketPremiumFunds);
        oprot.WriteFieldEnd();
      }
      if (__isset.marketMaxPremiumFundsForOneItem) {
        field.Name = "marketMaxPremiumFundsForOneItem";
        field.Type = TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MarketMaxPremiumFundsForOneItem);
        oprot.WriteFieldEnd();
      }
      // A flagged null list is skipped, since reading Count or iterating a null list would throw.
      if (RacerRatings != null && __isset.racerRatings) {
        field.Name = "racerRatings";
        field.Type = TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          // The count in the list header comes from RacerRatings.Count; Read relies on it to know
          // how many I32 values follow.
          oprot.WriteListBegin(new TList(TType.I32, RacerRatings.Count));
          foreach (int _iter44 in RacerRatings)
          {
            oprot.WriteI32(_iter44);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (TeamTournamentStats != null && __isset.teamTournamentStats) {
        field.Name = "teamTournamentStats";
        field.Type = TType.Struct;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        TeamTournamentStats.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PlayerRanks != null && __isset.playerRanks) {
        field.Name = "playerRanks";
        field.Type = TType.Map;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        {
          // The outer header declares I32 keys and Map values with the outer entry count; each
          // value is then written with its own nested map header of Struct keys and I32 values,
          // matching the nesting Read expects.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Map, PlayerRanks.Count));
          foreach (Distance _iter45 in PlayerRanks.Keys)
          {
            oprot.WriteI32((int)_iter45);
            {
              oprot.WriteMapBegin(new TMap(TType.Struct, TType.I32, PlayerRanks[_iter45].Count));
              // Inner entries are written as the CarClassTier struct followed by its int, the
              // order in which Read decodes them.
              foreach (CarClassTier _iter46 in PlayerRanks[_iter45].Keys)
              {
                _iter46.Write(oprot);
                oprot.WriteI32(PlayerRanks[_iter45][_iter46]);
              }
              oprot.WriteMapEnd();
            }
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.profileIsOlderThanDataCollectionStarted) {
        field.Name = "profileIsOlderThanDataCollectionStarted";
        field.Type = TType.Bool;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(ProfileIsOlderThanDataCollectionStarted);
        oprot.WriteFieldEnd();
      }
      // The stop field is required because Read loops until it sees one.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances are equal when, for each of the fourteen fields, their flags agree and, where
    /// the flag is set, their values are equal; values of unflagged fields are ignored. For
    /// example, two objects with only CareerScore = 5 flagged are equal even if one still holds a
    /// different RaceFundsWon whose flag was cleared.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as PlayerStats;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Collections are compared through TCollections.Equals, and scalars and the nested struct
      // through Object.Equals.
      return ((__isset.careerScore == other.__isset.careerScore) && ((!__isset.careerScore) || (System.Object.Equals(CareerScore, other.CareerScore))))
        && ((__isset.teamScore == other.__isset.teamScore) && ((!__isset.teamScore) || (System.Object.Equals(TeamScore, other.TeamScore))))
        && ((__isset.ratingScore == other.__isset.ratingScore) && ((!__isset.ratingScore) || (System.Object.Equals(RatingScore, other.RatingScore))))
        && ((__isset.carScore == other.__isset.carScore) && ((!__isset.carScore) || (System.Object.Equals(CarScore, other.CarScore))))
        && ((__isset.achievementScore == other.__isset.achievementScore) && ((!__isset.achievementScore) || (System.Object.Equals(AchievementScore, other.AchievementScore))))
        && ((__isset.rankByTotalScore == other.__isset.rankByTotalScore) && ((!__isset.rankByTotalScore) || (System.Object.Equals(RankByTotalScore, other.RankByTotalScore))))
        && ((__isset.raceFundsWon == other.__isset.raceFundsWon) && ((!__isset.raceFundsWon) || (System.Object.Equals(RaceFundsWon, other.RaceFundsWon))))
        && ((__isset.raceMaxFundsWon == other.__isset.raceMaxFundsWon) && ((!__isset.raceMaxFundsWon) || (System.Object.Equals(RaceMaxFundsWon, other.RaceMaxFundsWon))))
        && ((__isset.marketPremiumFunds == other.__isset.marketPremiumFunds) && ((!__isset.marketPremiumFunds) || (System.Object.Equals(MarketPremiumFunds, other.MarketPremiumFunds))))
        && ((__isset.marketMaxPremiumFundsForOneItem == other.__isset.marketMaxPremiumFundsForOneItem) && ((!__isset.marketMaxPremiumFundsForOneItem) || (System.Object.Equals(MarketMaxPremiumFundsForOneItem, other.MarketMaxPremiumFundsForOneItem))))
        && ((__isset.racerRatings == other.__isset.racerRatings) && ((!__isset.racerRatings) || (TCollections.Equals(RacerRatings, other.RacerRatings))))
        && ((__isset.teamTournamentStats == other.__isset.teamTournamentStats) && ((!__isset.teamTournamentStats) || (System.Object.Equals(TeamTournamentStats, other.TeamTournamentStats))))
        && ((__isset.playerRanks == other.__isset.playerRanks) && ((!__isset.playerRanks) || (TCollections.Equals(PlayerRanks, other.PlayerRanks))))
        && ((__isset.profileIsOlderThanDataCollectionStarted == other.__isset.profileIsOlderThanDataCollectionStarted) && ((!__isset.profileIsOlderThanDataCollectionStarted) || (System.Object.Equals(ProfileIsOlderThanDataCollectionStarted, other.ProfileIsOlderThanDataCollectionStarted))));
    }

    /// <summary>
    /// Combines the fields in ID order as hash = hash * 397 XOR fieldHash with unchecked
    /// wraparound, using 0 for unflagged fields so it agrees with Equals ignoring them. Example:
    /// with only CareerScore = 5 set, the first step gives 5, and each of the thirteen later steps
    /// multiplies by 397 and XORs 0, giving 5 * 397^13 truncated to 32 bits.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.careerScore ? 0 : CareerScore.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.teamScore ? 0 : TeamScore.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.ratingScore ? 0 : RatingScore.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.carScore ? 0 : CarScore.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.achievementScore ? 0 : AchievementScore.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.rankByTotalScore ? 0 : RankByTotalScore.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.raceFundsWon ? 0 : RaceFundsWon.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.raceMaxFundsWon ? 0 : RaceMaxFundsWon.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.marketPremiumFunds ? 0 : MarketPremiumFunds.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.marketMaxPremiumFundsForOneItem ? 0 : MarketMaxPremiumFundsForOneItem.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.racerRatings ? 0 : TCollections.GetHashCode(RacerRatings));
        // The nested struct is guarded against null, so a flagged null contributes 0.
        hashcode = (hashcode * 397) ^ (!__isset.teamTournamentStats || TeamTournamentStats == null ? 0 : TeamTournamentStats.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerRanks ? 0 : TCollections.GetHashCode(PlayerRanks));
        hashcode = (hashcode * 397) ^ (!__isset.profileIsOlderThanDataCollectionStarted ? 0 : ProfileIsOlderThanDataCollectionStarted.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Lists flagged fields as Name: value pairs inside PlayerStats(...), in ID order. For
    /// instance, with only TeamScore = 7 and CarScore = 3 set the result is PlayerStats(TeamScore:
    /// 7, CarScore: 3), and with nothing set it is PlayerStats().
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("PlayerStats(");
      // __first suppresses the separator before the first printed field only.
      bool __first = true;
      if(__isset.careerScore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CareerScore: ");
        __sb.Append(CareerScore);
      }
      if(__isset.teamScore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamScore: ");
        __sb.Append(TeamScore);
      }
      if(__isset.ratingScore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RatingScore: ");
        __sb.Append(RatingScore);
      }
      if(__isset.carScore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarScore: ");
        __sb.Append(CarScore);
      }
      if(__isset.achievementScore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AchievementScore: ");
        __sb.Append(AchievementScore);
      }
      if(__isset.rankByTotalScore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RankByTotalScore: ");
        __sb.Append(RankByTotalScore);
      }
      if(__isset.raceFundsWon) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceFundsWon: ");
        __sb.Append(RaceFundsWon);
      }
      if(__isset.raceMaxFundsWon) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceMaxFundsWon: ");
        __sb.Append(RaceMaxFundsWon);
      }
      if(__isset.marketPremiumFunds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MarketPremiumFunds: ");
        __sb.Append(MarketPremiumFunds);
      }
      if(__isset.marketMaxPremiumFundsForOneItem) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MarketMaxPremiumFundsForOneItem: ");
        __sb.Append(MarketMaxPremiumFundsForOneItem);
      }
      // Reference fields print only when they are both flagged and non-null, matching Write.
      if(RacerRatings != null && __isset.racerRatings) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RacerRatings: ");
        __sb.Append(RacerRatings);
      }
      if(TeamTournamentStats != null && __isset.teamTournamentStats) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamTournamentStats: ");
        __sb.Append(TeamTournamentStats== null ? "<null>" : TeamTournamentStats.ToString());
      }
      if(PlayerRanks != null && __isset.playerRanks) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerRanks: ");
        __sb.Append(PlayerRanks);
      }
      if(__isset.profileIsOlderThanDataCollectionStarted) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProfileIsOlderThanDataCollectionStarted: ");
        __sb.Append(ProfileIsOlderThanDataCollectionStarted);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
