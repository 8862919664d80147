/*
 * Describes a career stage as a Thrift struct: EventRestrictions, a list of CareerRaceInfo
 * entries, and a Prize for the whole stage. Setters mark fields in __isset. Write sends flagged,
 * non-null fields in ID order 1 to 3, and each race in the list writes itself in turn. Read fills
 * fields from any order, building a new CareerRaceInfo for each list element. Equals, GetHashCode
 * and ToString ignore fields whose flags are false.
 */
namespace EVTELIX.Network.Thrift.Model
{
  using System;
  using System.Collections.Generic;
  using global::Thrift;
  using global::Thrift.Collections;
  using global::Thrift.Protocol;
  using global::Thrift.Transport;
  
  [Serializable]
  public class CareerStageInfo : TBase
  {

    /// <summary>
    /// Flags become true when a setter runs and are never cleared here, so Races = null still
    /// counts as set.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool restrictions;
      public bool races;
      public bool stageAward;
    }

    private EventRestrictions _restrictions;
    private List<CareerRaceInfo> _races;
    private Prize _stageAward;
    /// <summary>
    /// Public, so code outside the class can read or change presence without touching the values.
    /// </summary>
    public Isset __isset;

    public EventRestrictions Restrictions
    {
      get
      {
        return _restrictions;
      }
      set
      {
        __isset.restrictions = true;
        this._restrictions = value;
      }
    }

    public List<CareerRaceInfo> Races
    {
      get
      {
        return _races;
      }
      set
      {
        __isset.races = true;
        this._races = value;
      }
    }

    public Prize StageAward
    {
      get
      {
        return _stageAward;
      }
      set
      {
        __isset.stageAward = true;
        this._stageAward = value;
      }
    }

    /// <summary>
    /// Reads fields until the stop marker. Mistyped or unknown fields are skipped, and fields not
    /// present in the stream keep earlier values because nothing is reset first.
    /// </summary>
    public void Read (TProtocol iprot) {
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
            if (field.Type == TType.Struct) {
              Restrictions = new EventRestrictions();
              Restrictions.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A new list replaces any earlier one, sized by the header count; a count of 0 gives
            // an empty list that is still marked as set.
            if (field.Type == TType.List) {
              {
                Races = new List<CareerRaceInfo>();
                TList _list169 = iprot.ReadListBegin();
                for( int _i170 = 0; _i170 < _list169.Count; ++_i170)
                {
                  CareerRaceInfo _elem171;
                  _elem171 = new CareerRaceInfo();
                  _elem171 = new CareerRaceInfo();
                  // Each element's Read consumes that race's fields up to its own stop marker,
                  // leaving the stream at the next element.
                  _elem171.Read(iprot);
                  Races.Add(_elem171);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              StageAward = new Prize();
              StageAward.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed through Skip so the next field header lines up.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CareerStageInfo");
      oprot.WriteStructBegin(struc);
      // One TField is reused, and each block overwrites Name, Type and ID before writing.
      TField field = new TField();
      if (Restrictions != null && __isset.restrictions) {
        field.Name = "restrictions";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Restrictions.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Races != null && __isset.races) {
        field.Name = "races";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header records element type Struct and the current count, and exactly that many
          // elements follow.
          oprot.WriteListBegin(new TList(TType.Struct, Races.Count));
          // Every element must be non-null, because Write is called on each one directly.
          foreach (CareerRaceInfo _iter172 in Races)
          {
            _iter172.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (StageAward != null && __isset.stageAward) {
        field.Name = "stageAward";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        StageAward.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the struct so Read's loop can finish.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Equal only when the same fields are flagged on both sides. The race lists are compared
    /// through TCollections.Equals, and the two structs through their own Equals.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CareerStageInfo;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.restrictions == other.__isset.restrictions) && ((!__isset.restrictions) || (System.Object.Equals(Restrictions, other.Restrictions))))
        && ((__isset.races == other.__isset.races) && ((!__isset.races) || (TCollections.Equals(Races, other.Races))))
        && ((__isset.stageAward == other.__isset.stageAward) && ((!__isset.stageAward) || (System.Object.Equals(StageAward, other.StageAward))));
    }

    /// <summary>
    /// Multiplies by 397 and XORs in each field's hash, with 0 for unset or null fields. Example:
    /// with only StageAward set, hashing to h, the first two steps give 0 and the result is h.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.restrictions || Restrictions == null ? 0 : (Restrictions.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.races ? 0 : (TCollections.GetHashCode(Races)));
        hashcode = (hashcode * 397) ^ (!__isset.stageAward || StageAward == null ? 0 : (StageAward.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only flagged, non-null fields; __first puts ", " between entries but not before the
    /// first one.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("CareerStageInfo(");
      bool __first = true;
      if (Restrictions != null && __isset.restrictions) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Restrictions: ");
        __sb.Append(Restrictions== null ? "<null>" : Restrictions.ToString());
      }
      if (Races != null && __isset.races) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Races: ");
        __sb.Append(Races);
      }
      if (StageAward != null && __isset.stageAward) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StageAward: ");
        __sb.Append(StageAward== null ? "<null>" : StageAward.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
