/*
 * Describes a league entry: an id, an active time interval, a localized name, an ordered list of
 * places, a participant count, a score and a place. Each setter marks its field in __isset. The
 * reference-typed fields (Id, ActiveInterval, LocalizedName, Places) must be both flagged and
 * non-null to be written or printed, whereas the int fields depend only on the flag. Read creates
 * nested UnixTimeInterval, Variant and RealtimeLeaguePlace objects and has each one read itself
 * from the same protocol, so those types must consume exactly their own struct. Equals and
 * GetHashCode look only at flagged fields; Places goes through TCollections instead of
 * Object.Equals.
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
  [Serializable]
  public class RealtimeLeague : TBase
  {
    /// <summary>
    /// Only the setters mark these in __isset. Direct assignment keeps a value out of
    /// serialization, equality, hashing and ToString.
    /// </summary>
    private string _id;
    private UnixTimeInterval _activeInterval;
    private Variant _localizedName;
    private List<RealtimeLeaguePlace> _places;
    private int _participants;
    private int _score;
    private int _place;

    /// <summary>
    /// Starts with every field unset and every reference null.
    /// </summary>
    public RealtimeLeague() {
    }

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        // Assigning null still marks Id as set. Write and ToString then skip it because of their
        // null check, but Equals treats it as set: the instance equals only another one whose Id
        // is also set and null.
        __isset.id = true;
        this._id = value;
      }
    }

    public UnixTimeInterval ActiveInterval
    {
      get
      {
        return _activeInterval;
      }
      set
      {
        __isset.activeInterval = true;
        this._activeInterval = value;
      }
    }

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

    /// <summary>
    /// List of Realtime Places describing the order within a League.
    /// </summary>
    public List<RealtimeLeaguePlace> Places
    {
      get
      {
        return _places;
      }
      set
      {
        // The list is stored as given, not copied, so later changes to the caller's list change
        // what Write sends.
        __isset.places = true;
        this._places = value;
      }
    }

    /// <summary>
    /// The overall League participants.
    /// </summary>
    public int Participants
    {
      get
      {
        return _participants;
      }
      set
      {
        __isset.participants = true;
        this._participants = value;
      }
    }

    /// <summary>
    /// The score of the player.
    /// </summary>
    public int Score
    {
      get
      {
        return _score;
      }
      set
      {
        __isset.score = true;
        this._score = value;
      }
    }

    public int Place
    {
      get
      {
        return _place;
      }
      set
      {
        __isset.place = true;
        this._place = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool id;
      public bool activeInterval;
      public bool localizedName;
      public bool places;
      public bool participants;
      public bool score;
      public bool place;
    }

    /// <summary>
    /// Reads fields until the stop marker, accepting each only when its wire type matches. A
    /// mismatched type or unknown ID is consumed with Skip so the stream stays aligned.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A fresh object is created for each occurrence of field 2. A repeated field
              // therefore replaces the earlier interval instead of merging into it.
              ActiveInterval = new UnixTimeInterval();
              ActiveInterval.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              LocalizedName = new Variant();
              LocalizedName.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List) {
              {
                // A new list is created before reading. A repeated field 4 discards earlier places
                // rather than appending to them, and a header count of 0 leaves Places set to an
                // empty list, not null.
                Places = new List<RealtimeLeaguePlace>();
                TList _list77 = iprot.ReadListBegin();
                // The element count comes from the list header, so exactly that many place structs
                // are read before ReadListEnd.
                for( int _i78 = 0; _i78 < _list77.Count; ++_i78)
                {
                  RealtimeLeaguePlace _elem79 = new RealtimeLeaguePlace();
                  _elem79 = new RealtimeLeaguePlace();
                  // Each place reads its own struct from the shared protocol and is appended in
                  // wire order. That wire order is the order of places within the league.
                  _elem79.Read(iprot);
                  Places.Add(_elem79);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Participants = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              Score = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              Place = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognised IDs are skipped, so a sender with extra fields can still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the fields in ID order 1 to 7, followed by the stop marker that Read depends on.
    /// Reference fields need both the flag and a non-null value; the int fields need only the flag.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RealtimeLeague");
      oprot.WriteStructBegin(struc);
      // One TField is reused; each block sets Name, Type and ID before calling WriteFieldBegin.
      TField field = new TField();
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (ActiveInterval != null && __isset.activeInterval) {
        field.Name = "activeInterval";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        ActiveInterval.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (LocalizedName != null && __isset.localizedName) {
        field.Name = "localizedName";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        LocalizedName.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Places != null && __isset.places) {
        field.Name = "places";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The list header records the element type as Struct and the current count. Each place
          // then writes its own struct, in list order.
          oprot.WriteListBegin(new TList(TType.Struct, Places.Count));
          foreach (RealtimeLeaguePlace _iter80 in Places)
          {
            _iter80.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.participants) {
        field.Name = "participants";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Participants);
        oprot.WriteFieldEnd();
      }
      if (__isset.score) {
        field.Name = "score";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Score);
        oprot.WriteFieldEnd();
      }
      if (__isset.place) {
        field.Name = "place";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Place);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Equal when the same fields are set and every set field matches. Nested structs use their own
    /// Equals, and Places is compared with TCollections.Equals. Unset fields are ignored whatever
    /// they hold.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as RealtimeLeague;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
        && ((__isset.activeInterval == other.__isset.activeInterval) && ((!__isset.activeInterval) || (System.Object.Equals(ActiveInterval, other.ActiveInterval))))
        && ((__isset.localizedName == other.__isset.localizedName) && ((!__isset.localizedName) || (System.Object.Equals(LocalizedName, other.LocalizedName))))
        && ((__isset.places == other.__isset.places) && ((!__isset.places) || (TCollections.Equals(Places, other.Places))))
        && ((__isset.participants == other.__isset.participants) && ((!__isset.participants) || (System.Object.Equals(Participants, other.Participants))))
        && ((__isset.score == other.__isset.score) && ((!__isset.score) || (System.Object.Equals(Score, other.Score))))
        && ((__isset.place == other.__isset.place) && ((!__isset.place) || (System.Object.Equals(Place, other.Place))));
    }

    /// <summary>
    /// Same fold as the other models: multiply by 397, then XOR each field's hash in ID order, with
    /// 0 for unset fields. Id, ActiveInterval and LocalizedName also contribute 0 when null. Places
    /// is hashed through TCollections.GetHashCode.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.id || Id == null ? 0 : Id.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.activeInterval || ActiveInterval == null ? 0 : ActiveInterval.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.localizedName || LocalizedName == null ? 0 : LocalizedName.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.places ? 0 : TCollections.GetHashCode(Places));
        hashcode = (hashcode * 397) ^ (!__isset.participants ? 0 : Participants.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.score ? 0 : Score.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.place ? 0 : Place.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Prints only fields that Write would send: flagged, and non-null for reference types. Nested
    /// structs print through their own ToString.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("RealtimeLeague(");
      bool __first = true;
      if (Id != null && __isset.id) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Id: ");
        __sb.Append(Id);
      }
      if (ActiveInterval != null && __isset.activeInterval) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ActiveInterval: ");
        __sb.Append(ActiveInterval== null ? "<null>" : ActiveInterval.ToString());
      }
      if (LocalizedName != null && __isset.localizedName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LocalizedName: ");
        __sb.Append(LocalizedName== null ? "<null>" : LocalizedName.ToString());
      }
      if (Places != null && __isset.places) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Places: ");
        // The cast picks the ICollection overload of Append for the list.
        __sb.Append((ICollection)Places);
      }
      if(__isset.participants) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Participants: ");
        __sb.Append(Participants);
      }
      if(__isset.score) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Score: ");
        __sb.Append(Score);
      }
      if(__isset.place) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Place: ");
        __sb.Append(Place);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
