/*
 * Describes a series of races as a Thrift struct with field IDs 1 to 7. It holds a localized name,
 * two resource codes, restriction and prize structures, an ordered list of races and the number of
 * the current race. Nested structures and each list element read and write themselves through
 * their own Read and Write, so one call here walks the whole tree. Setters raise __isset flags,
 * and those flags steer Write, Equals, GetHashCode and ToString. Reference-typed fields also need
 * a non-null value to be written or printed.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class CarSeries : TBase
  {
    private Variant _localizedName;
    private ClientResource _resourceId;
    private EventRestrictions _restrictions;
    private Prize _award;
    private List<CarSeriesRace> _races;
    private int _currentRaceNr;
    private ClientResource _backgroundResourceId;

    public Variant LocalizedName
    {
      get
      {
        return _localizedName;
      }
      set
      {
        __isset.localizedName = true;
        this._localizedName = value;
      }
    }

    public ClientResource ResourceId
    {
      get
      {
        return _resourceId;
      }
      set
      {
        __isset.resourceId = true;
        this._resourceId = value;
      }
    }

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

    public Prize Award
    {
      get
      {
        return _award;
      }
      set
      {
        __isset.award = true;
        this._award = value;
      }
    }

    /// <summary>
    /// The setter stores the given list reference, so later changes the caller makes to that list
    /// are seen here and by Write.
    /// </summary>
    public List<CarSeriesRace> Races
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

    public int CurrentRaceNr
    {
      get
      {
        return _currentRaceNr;
      }
      set
      {
        __isset.currentRaceNr = true;
        this._currentRaceNr = value;
      }
    }

    public ClientResource BackgroundResourceId
    {
      get
      {
        return _backgroundResourceId;
      }
      set
      {
        __isset.backgroundResourceId = true;
        this._backgroundResourceId = value;
      }
    }


    /// <summary>
    /// A flag can be true while its value is null, for example after LocalizedName = null. Write
    /// and ToString then leave that field out, while Equals still treats it as set.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool localizedName;
      public bool resourceId;
      public bool restrictions;
      public bool award;
      public bool races;
      public bool currentRaceNr;
      public bool backgroundResourceId;
    }

    /// <summary>
    /// Loops until a Stop field. Each nested struct gets a fresh instance that reads its own
    /// fields, including its own Stop marker, from the same stream before control returns to this
    /// loop.
    /// </summary>
    public void Read (TProtocol iprot)
    {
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
              // A new Variant is created each time, so data from an earlier Read is replaced
              // rather than merged.
              LocalizedName = new Variant();
              LocalizedName.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              ResourceId = (ClientResource)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Restrictions = new EventRestrictions();
              Restrictions.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              Award = new Prize();
              Award.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.List) {
              {
                // Races is replaced with a new list before any element is read, so reading twice
                // does not append to the old races. An empty list on the wire yields an empty list
                // that is still flagged as set.
                Races = new List<CarSeriesRace>();
                TList _list134 = iprot.ReadListBegin();
                // The loop bound comes from the list header, so exactly that many CarSeriesRace
                // structs are consumed before ReadListEnd.
                for( int _i135 = 0; _i135 < _list134.Count; ++_i135)
                {
                  CarSeriesRace _elem136;
                  _elem136 = new CarSeriesRace();
                  _elem136.Read(iprot);
                  Races.Add(_elem136);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              CurrentRaceNr = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              BackgroundResourceId = (ClientResource)iprot.ReadI32();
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
    /// Emits fields in ID order. The struct and list fields require both the flag and a non-null
    /// value, while the three integer fields need only the flag.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CarSeries");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (LocalizedName != null && __isset.localizedName) {
        field.Name = "localizedName";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        LocalizedName.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.resourceId) {
        field.Name = "resourceId";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)ResourceId);
        oprot.WriteFieldEnd();
      }
      if (Restrictions != null && __isset.restrictions) {
        field.Name = "restrictions";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Restrictions.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Award != null && __isset.award) {
        field.Name = "award";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Award.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Races != null && __isset.races) {
        field.Name = "races";
        field.Type = TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The header declares element type Struct and the current count, and exactly that many
          // elements must follow. The list must therefore not change while this loop runs.
          oprot.WriteListBegin(new TList(TType.Struct, Races.Count));
          foreach (CarSeriesRace _iter137 in Races)
          {
            _iter137.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.currentRaceNr) {
        field.Name = "currentRaceNr";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrentRaceNr);
        oprot.WriteFieldEnd();
      }
      if (__isset.backgroundResourceId) {
        field.Name = "backgroundResourceId";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)BackgroundResourceId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Flags must agree field by field before values are compared. Races is compared through
    /// TCollections.Equals rather than by reference. Nested structs go through Object.Equals, which
    /// treats two nulls as equal and otherwise calls their own Equals.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CarSeries;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.localizedName == other.__isset.localizedName) && ((!__isset.localizedName) || (System.Object.Equals(LocalizedName, other.LocalizedName))))
        && ((__isset.resourceId == other.__isset.resourceId) && ((!__isset.resourceId) || (System.Object.Equals(ResourceId, other.ResourceId))))
        && ((__isset.restrictions == other.__isset.restrictions) && ((!__isset.restrictions) || (System.Object.Equals(Restrictions, other.Restrictions))))
        && ((__isset.award == other.__isset.award) && ((!__isset.award) || (System.Object.Equals(Award, other.Award))))
        && ((__isset.races == other.__isset.races) && ((!__isset.races) || (TCollections.Equals(Races, other.Races))))
        && ((__isset.currentRaceNr == other.__isset.currentRaceNr) && ((!__isset.currentRaceNr) || (System.Object.Equals(CurrentRaceNr, other.CurrentRaceNr))))
        && ((__isset.backgroundResourceId == other.__isset.backgroundResourceId) && ((!__isset.backgroundResourceId) || (System.Object.Equals(BackgroundResourceId, other.BackgroundResourceId))));
    }

    /// <summary>
    /// Each step multiplies by 397 and XORs in the next field's hash, so field order matters. Unset
    /// or null struct fields add 0. Example with only CurrentRaceNr = 2 set: fields 1 to 5 leave 0,
    /// field 6 gives 0*397 ^ 2 = 2, and field 7 gives 2*397 ^ 0 = 794.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.localizedName || LocalizedName == null) ? (0) : LocalizedName.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.resourceId) ? (0) : ResourceId.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.restrictions || Restrictions == null) ? (0) : Restrictions.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.award || Award == null) ? (0) : Award.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.races) ? (0) : TCollections.GetHashCode(Races));
        hashcode = (hashcode * 397) ^ ((!__isset.currentRaceNr) ? (0) : CurrentRaceNr.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.backgroundResourceId) ? (0) : BackgroundResourceId.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Prints fields in ID order with a comma between entries and omits unflagged or null reference
    /// fields. Nested structs contribute their own ToString text.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("CarSeries(");
      bool __first = true;
      if (LocalizedName != null && __isset.localizedName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LocalizedName: ");
        __sb.Append(LocalizedName== null ? "<null>" : LocalizedName.ToString());
      }
      if (__isset.resourceId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ResourceId: ");
        __sb.Append(ResourceId);
      }
      if (Restrictions != null && __isset.restrictions) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Restrictions: ");
        __sb.Append(Restrictions== null ? "<null>" : Restrictions.ToString());
      }
      if (Award != null && __isset.award) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Award: ");
        __sb.Append(Award== null ? "<null>" : Award.ToString());
      }
      if (Races != null && __isset.races) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Races: ");
        __sb.Append(Races);
      }
      if (__isset.currentRaceNr) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CurrentRaceNr: ");
        __sb.Append(CurrentRaceNr);
      }
      if (__isset.backgroundResourceId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BackgroundResourceId: ");
        __sb.Append(BackgroundResourceId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
