/*
 * Holds one set of event results for a car (event and car IDs, rank, race times and counts, a
 * nested award-stats struct, a special prize, place prizes and stage numbers) and moves it to and
 * from a Thrift protocol. Each property setter raises a matching flag in __isset. Those flags
 * decide what Write emits, which fields Equals and GetHashCode weigh, what ToString prints and
 * what the ShouldSerialize methods report. Read walks incoming fields by numeric ID until a Stop
 * marker and assigns through the setters so the flags go up. Nested structs and list elements read
 * and write themselves through their own Read and Write on the same protocol.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// keeps statistics about simple car intro event
  /// </summary>
  [Serializable]
  public class CarIntroStats : TBase
  {

    /// <summary>
    /// One flag per field, recording whether that field has been assigned; only the property
    /// setters raise a flag, including the setters Read calls, and nothing in this class lowers one
    /// again.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool eventId;
      public bool eventAwardStats;
      public bool rank;
      public bool bestRaceTime;
      public bool completedRaces;
      public bool allRaces;
      public bool specialPrize;
      public bool carId;
      public bool placePrizes;
      public bool eventStagesNumbers;
    }

    /// <summary>
    /// Backing values exist whether or not their flag is set; an int never assigned reads as 0 but
    /// still counts as absent, because its flag stays false.
    /// </summary>
    private int _eventId;
    private EventAwardStats _eventAwardStats;
    private int _rank;
    private int _bestRaceTime;
    private int _completedRaces;
    private int _allRaces;
    private Prize _specialPrize;
    private int _carId;
    private List<PlacePrize> _placePrizes;
    private List<int> _eventStagesNumbers;

    /// <summary>
    /// Every setter both stores the value and raises the flag, so assigning 0 or null still marks
    /// the field present; getters never look at the flag.
    /// </summary>
    public int EventId
    {
      get
      {
        return _eventId;
      }
      set
      {
        __isset.eventId = true;
        this._eventId = value;
      }
    }

    public EventAwardStats EventAwardStats
    {
      get
      {
        return _eventAwardStats;
      }
      set
      {
        __isset.eventAwardStats = true;
        this._eventAwardStats = value;
      }
    }

    public int Rank
    {
      get
      {
        return _rank;
      }
      set
      {
        __isset.rank = true;
        this._rank = value;
      }
    }

    public int BestRaceTime
    {
      get
      {
        return _bestRaceTime;
      }
      set
      {
        __isset.bestRaceTime = true;
        this._bestRaceTime = value;
      }
    }

    public int CompletedRaces
    {
      get
      {
        return _completedRaces;
      }
      set
      {
        __isset.completedRaces = true;
        this._completedRaces = value;
      }
    }

    public int AllRaces
    {
      get
      {
        return _allRaces;
      }
      set
      {
        __isset.allRaces = true;
        this._allRaces = value;
      }
    }

    public Prize SpecialPrize
    {
      get
      {
        return _specialPrize;
      }
      set
      {
        __isset.specialPrize = true;
        this._specialPrize = value;
      }
    }

    public int CarId
    {
      get
      {
        return _carId;
      }
      set
      {
        __isset.carId = true;
        this._carId = value;
      }
    }

    /// <summary>
    /// The setter keeps the caller's list reference as is, so later changes to that list show up in
    /// Write, Equals and ToString.
    /// </summary>
    public List<PlacePrize> PlacePrizes
    {
      get
      {
        return _placePrizes;
      }
      set
      {
        __isset.placePrizes = true;
        this._placePrizes = value;
      }
    }

    public List<int> EventStagesNumbers
    {
      get
      {
        return _eventStagesNumbers;
      }
      set
      {
        __isset.eventStagesNumbers = true;
        this._eventStagesNumbers = value;
      }
    }


    /// <summary>
    /// A public struct field rather than a property, so callers can clear one flag in place, e.g.
    /// stats.__isset.rank = false, which hides Rank from Write, Equals, GetHashCode and ToString
    /// without touching _rank.
    /// </summary>
    public Isset __isset;
    #region XmlSerializer support

    /// <summary>
    /// XmlSerializer calls a ShouldSerialize method named after a property and emits that property
    /// only when it returns true, so XML output follows the same flags as Write.
    /// </summary>
    public bool ShouldSerializeEventId()
    {
      return __isset.eventId;
    }

    public bool ShouldSerializeEventAwardStats()
    {
      return __isset.eventAwardStats;
    }

    public bool ShouldSerializeRank()
    {
      return __isset.rank;
    }

    public bool ShouldSerializeBestRaceTime()
    {
      return __isset.bestRaceTime;
    }

    public bool ShouldSerializeCompletedRaces()
    {
      return __isset.completedRaces;
    }

    public bool ShouldSerializeAllRaces()
    {
      return __isset.allRaces;
    }

    public bool ShouldSerializeSpecialPrize()
    {
      return __isset.specialPrize;
    }

    public bool ShouldSerializeCarId()
    {
      return __isset.carId;
    }

    public bool ShouldSerializePlacePrizes()
    {
      return __isset.placePrizes;
    }

    public bool ShouldSerializeEventStagesNumbers()
    {
      return __isset.eventStagesNumbers;
    }

    #endregion XmlSerializer support

    /// <summary>
    /// Read fills this instance in place and clears nothing first, so fields absent from the stream
    /// keep their earlier values and flags, and reading into a used object mixes old and new data.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // Fields may arrive in any order and are dispatched by numeric ID, not by name; the loop
        // ends only when the protocol reports a Stop field.
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // An expected ID arriving with another wire type is consumed by Skip and not assigned;
            // e.g. field 1 sent as a string leaves EventId and its flag as they were.
            if (field.Type == TType.I32) {
              EventId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A new EventAwardStats replaces any earlier one before it reads its own nested
              // fields from the same protocol.
              EventAwardStats = new EventAwardStats();
              EventAwardStats.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Rank = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              BestRaceTime = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              CompletedRaces = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              AllRaces = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Struct) {
              SpecialPrize = new Prize();
              SpecialPrize.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              CarId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.List) {
              {
                // A new list replaces any earlier one, and the header count decides how many
                // PlacePrize structs are read; a count of 0 leaves an empty list that is still
                // flagged as set.
                PlacePrizes = new List<PlacePrize>();
                TList _list9 = iprot.ReadListBegin();
                for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
                {
                  PlacePrize _elem11 = new PlacePrize();
                  _elem11 = new PlacePrize();
                  _elem11.Read(iprot);
                  PlacePrizes.Add(_elem11);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.List) {
              {
                // Same pattern with plain ints: a header count of 3 reads three I32 values in
                // order and appends them.
                EventStagesNumbers = new List<int>();
                TList _list12 = iprot.ReadListBegin();
                for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
                {
                  int _elem14 = 0;
                  _elem14 = iprot.ReadI32();
                  EventStagesNumbers.Add(_elem14);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 10, e.g. 11, are skipped, so a stream carrying extra fields still
          // parses.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after every handled or skipped field, keeping the field framing
        // balanced before the next ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields are written in ID order 1 to 10 and closed with a Stop marker, which is what ends the
    /// loop in Read.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CarIntroStats");
      oprot.WriteStructBegin(struc);
      // One TField object serves every field; each block sets Name, Type and ID again before
      // WriteFieldBegin.
      TField field = new TField();
      // Int fields are written whenever their flag is set, including a value of 0.
      if (__isset.eventId) {
        field.Name = "eventId";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(EventId);
        oprot.WriteFieldEnd();
      }
      // Reference fields need a set flag and a non-null value, so a set-but-null EventAwardStats
      // is left out of the stream and a reader sees it as unset.
      if (EventAwardStats != null && __isset.eventAwardStats) {
        field.Name = "eventAwardStats";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        EventAwardStats.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.rank) {
        field.Name = "rank";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Rank);
        oprot.WriteFieldEnd();
      }
      if (__isset.bestRaceTime) {
        field.Name = "bestRaceTime";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BestRaceTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.completedRaces) {
        field.Name = "completedRaces";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CompletedRaces);
        oprot.WriteFieldEnd();
      }
      if (__isset.allRaces) {
        field.Name = "allRaces";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AllRaces);
        oprot.WriteFieldEnd();
      }
      if (SpecialPrize != null && __isset.specialPrize) {
        field.Name = "specialPrize";
        field.Type = TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        SpecialPrize.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.carId) {
        field.Name = "carId";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarId);
        oprot.WriteFieldEnd();
      }
      if (PlacePrizes != null && __isset.placePrizes) {
        field.Name = "placePrizes";
        field.Type = TType.List;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          // The list header carries the element type and the count that Read uses to know how many
          // PlacePrize structs follow; elements go out in list order.
          oprot.WriteListBegin(new TList(TType.Struct, PlacePrizes.Count));
          foreach (PlacePrize _iter15 in PlacePrizes)
          {
            _iter15.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (EventStagesNumbers != null && __isset.eventStagesNumbers) {
        field.Name = "eventStagesNumbers";
        field.Type = TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.I32, EventStagesNumbers.Count));
          foreach (int _iter16 in EventStagesNumbers)
          {
            oprot.WriteI32(_iter16);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Flags must match field by field, and values are compared only where the flag is set; e.g.
    /// two objects with only EventId 7 set are equal even if their _rank values differ, while a
    /// field set on just one side makes them unequal. Lists go through TCollections.Equals rather
    /// than plain object equality.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CarIntroStats;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.eventId == other.__isset.eventId) && ((!__isset.eventId) || (System.Object.Equals(EventId, other.EventId))))
        && ((__isset.eventAwardStats == other.__isset.eventAwardStats) && ((!__isset.eventAwardStats) || (System.Object.Equals(EventAwardStats, other.EventAwardStats))))
        && ((__isset.rank == other.__isset.rank) && ((!__isset.rank) || (System.Object.Equals(Rank, other.Rank))))
        && ((__isset.bestRaceTime == other.__isset.bestRaceTime) && ((!__isset.bestRaceTime) || (System.Object.Equals(BestRaceTime, other.BestRaceTime))))
        && ((__isset.completedRaces == other.__isset.completedRaces) && ((!__isset.completedRaces) || (System.Object.Equals(CompletedRaces, other.CompletedRaces))))
        && ((__isset.allRaces == other.__isset.allRaces) && ((!__isset.allRaces) || (System.Object.Equals(AllRaces, other.AllRaces))))
        && ((__isset.specialPrize == other.__isset.specialPrize) && ((!__isset.specialPrize) || (System.Object.Equals(SpecialPrize, other.SpecialPrize))))
        && ((__isset.carId == other.__isset.carId) && ((!__isset.carId) || (System.Object.Equals(CarId, other.CarId))))
        && ((__isset.placePrizes == other.__isset.placePrizes) && ((!__isset.placePrizes) || (TCollections.Equals(PlacePrizes, other.PlacePrizes))))
        && ((__isset.eventStagesNumbers == other.__isset.eventStagesNumbers) && ((!__isset.eventStagesNumbers) || (TCollections.Equals(EventStagesNumbers, other.EventStagesNumbers))));
    }

    /// <summary>
    /// Each step multiplies by 397 and XORs in the next field's hash, with 0 for unset or null
    /// fields, matching Equals skipping unset fields. E.g. with only EventId 5 set, step one gives
    /// 0*397 ^ 5 = 5, and the nine later steps each multiply by 397 and XOR 0, giving 5·397^9
    /// wrapped to 32 bits by unchecked.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.eventId) ? 0 : (EventId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.eventAwardStats || EventAwardStats == null) ? 0 : (EventAwardStats.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.rank) ? 0 : (Rank.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.bestRaceTime) ? 0 : (BestRaceTime.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.completedRaces) ? 0 : (CompletedRaces.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.allRaces) ? 0 : (AllRaces.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.specialPrize || SpecialPrize == null) ? 0 : (SpecialPrize.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.carId) ? 0 : (CarId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.placePrizes) ? 0 : (TCollections.GetHashCode(PlacePrizes)));
        hashcode = (hashcode * 397) ^ ((!__isset.eventStagesNumbers) ? 0 : (TCollections.GetHashCode(EventStagesNumbers)));
      }
      return hashcode;
    }

    /// <summary>
    /// Prints only set, non-null fields in ID order, with ", " between entries once __first is
    /// cleared; e.g. EventId 5 and Rank 2 set gives "CarIntroStats(EventId: 5, Rank: 2)".
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("CarIntroStats(");
      bool __first = true;
      if (__isset.eventId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EventId: ");
        __sb.Append(EventId);
      }
      if (EventAwardStats != null && __isset.eventAwardStats) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EventAwardStats: ");
        __sb.Append(EventAwardStats== null ? "<null>" : EventAwardStats.ToString());
      }
      if (__isset.rank) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Rank: ");
        __sb.Append(Rank);
      }
      if (__isset.bestRaceTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BestRaceTime: ");
        __sb.Append(BestRaceTime);
      }
      if (__isset.completedRaces) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CompletedRaces: ");
        __sb.Append(CompletedRaces);
      }
      if (__isset.allRaces) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AllRaces: ");
        __sb.Append(AllRaces);
      }
      if (SpecialPrize != null && __isset.specialPrize) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SpecialPrize: ");
        __sb.Append(SpecialPrize== null ? "<null>" : SpecialPrize.ToString());
      }
      if (__isset.carId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarId: ");
        __sb.Append(CarId);
      }
      if (PlacePrizes != null && __isset.placePrizes) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlacePrizes: ");
        __sb.Append((ICollection)PlacePrizes);
      }
      if (EventStagesNumbers != null && __isset.eventStagesNumbers) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EventStagesNumbers: ");
        __sb.Append((ICollection)EventStagesNumbers);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
