/*
 * Holds a league record with seven optional fields, including a list of RealtimeLeaguePlace
 * entries, and serializes it over a Thrift protocol with field IDs 1 to 7. Each setter raises its
 * __isset flag, and Write, Equals, GetHashCode and ToString use those flags to choose which fields
 * take part. Read drives the nested structs and every list element through their own Read, so the
 * whole tree decodes in one pass. Write mirrors this with each element's Write. Read resets
 * nothing first, so on a reused instance, fields missing from the stream keep their old values.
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
  public class RealtimeTeamLeague : TBase
  {
    private string _id;
    private UnixTimeInterval _activeInterval;
    private Variant _localizedName;
    private List<RealtimeLeaguePlace> _places;
    /// <summary>
    /// These ints start at 0 and can't be null, so only their flags tell a real 0 apart from a
    /// value that was never sent.
    /// </summary>
    private int _participants;
    private int _teamScore;
    private int _teamPlace;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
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

    public List<RealtimeLeaguePlace> Places
    {
      get
      {
        return _places;
      }
      // The list reference is stored as given, not copied, so later changes made to that list
      // elsewhere show up in Places and in the next Write.
      set
      {
        __isset.places = true;
        this._places = value;
      }
    }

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

    public int TeamScore
    {
      get
      {
        return _teamScore;
      }
      set
      {
        __isset.teamScore = true;
        this._teamScore = value;
      }
    }

    public int TeamPlace
    {
      get
      {
        return _teamPlace;
      }
      set
      {
        __isset.teamPlace = true;
        this._teamPlace = value;
      }
    }


    /// <summary>
    /// One public flag per field. Clearing a flag drops that field from Write, Equals and
    /// GetHashCode while leaving the stored value in place.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool id;
      public bool activeInterval;
      public bool localizedName;
      public bool places;
      public bool participants;
      public bool teamScore;
      public bool teamPlace;
    }

    /// <summary>
    /// Reads field headers until Stop. A field whose ID is known but whose wire type differs is
    /// skipped rather than misread, and unknown IDs are skipped whole, so the stream position stays
    /// correct for the next header.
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
            if (field.Type == TType.String) {
              Id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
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
            // A list field arrives as a header with element type and count, then that many struct
            // bodies, then the list end that ReadListEnd consumes.
            if (field.Type == TType.List) {
              {
                // A new list replaces Places instead of being appended to, so if field 4 appears
                // twice in one stream, only the last list survives.
                Places = new List<RealtimeLeaguePlace>();
                TList _list0 = iprot.ReadListBegin();
                // The loop runs exactly the header's count. A count of 3 reads three
                // RealtimeLeaguePlace bodies in stream order and leaves Places.Count at 3. A count
                // of 0 leaves an empty list that is still flagged.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  RealtimeLeaguePlace _elem2 = new RealtimeLeaguePlace();
                  _elem2 = new RealtimeLeaguePlace();
                  _elem2.Read(iprot);
                  Places.Add(_elem2);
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
              TeamScore = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              TeamPlace = iprot.ReadI32();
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
    /// Emits flagged fields in ascending ID order through one reused TField. Reference fields also
    /// need a non-null value, and the final WriteFieldStop ends the reader's loop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RealtimeTeamLeague");
      oprot.WriteStructBegin(struc);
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
      // Every element of Places must be an instance: a null entry would throw
      // NullReferenceException at _iter3.Write partway through the list.
      if (Places != null && __isset.places) {
        field.Name = "places";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header states Struct elements and Places.Count. Read later loops over that count,
          // so exactly that many element bodies must follow.
          oprot.WriteListBegin(new TList(TType.Struct, Places.Count));
          foreach (RealtimeLeaguePlace _iter3 in Places)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The int fields need only their flag, so a flagged 0 is written while an unflagged 0 is
      // left out.
      if (__isset.participants) {
        field.Name = "participants";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Participants);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamScore) {
        field.Name = "teamScore";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamPlace) {
        field.Name = "teamPlace";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamPlace);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Equality needs matching flags for every field and equal values where flagged. List&lt;T&gt;
    /// doesn't override Equals, so Places is compared with TCollections.Equals rather than
    /// Object.Equals, which would only match the same list object.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as RealtimeTeamLeague;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
        && ((__isset.activeInterval == other.__isset.activeInterval) && ((!__isset.activeInterval) || (System.Object.Equals(ActiveInterval, other.ActiveInterval))))
        && ((__isset.localizedName == other.__isset.localizedName) && ((!__isset.localizedName) || (System.Object.Equals(LocalizedName, other.LocalizedName))))
        && ((__isset.places == other.__isset.places) && ((!__isset.places) || (TCollections.Equals(Places, other.Places))))
        && ((__isset.participants == other.__isset.participants) && ((!__isset.participants) || (System.Object.Equals(Participants, other.Participants))))
        && ((__isset.teamScore == other.__isset.teamScore) && ((!__isset.teamScore) || (System.Object.Equals(TeamScore, other.TeamScore))))
        && ((__isset.teamPlace == other.__isset.teamPlace) && ((!__isset.teamPlace) || (System.Object.Equals(TeamPlace, other.TeamPlace))));
    }

    /// <summary>
    /// Folds fields in ID order as h = h*397 ^ fieldHash, with 0 for unflagged fields and for
    /// unflagged or null reference fields, wrapping on overflow. Example: Id hash 7 and
    /// Participants 2, the rest unset: 7, then 7*397 = 2779, 2779*397 = 1103263, then 1103263*397 ^
    /// 2 for Participants. Places uses TCollections.GetHashCode so that lists TCollections.Equals
    /// treats as equal also hash alike.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.id || Id == null ? 0 : (Id.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.activeInterval || ActiveInterval == null ? 0 : (ActiveInterval.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.localizedName || LocalizedName == null ? 0 : (LocalizedName.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.places ? 0 : (TCollections.GetHashCode(Places)));
        hashcode = (hashcode * 397) ^ (!__isset.participants ? 0 : (Participants.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.teamScore ? 0 : (TeamScore.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.teamPlace ? 0 : (TeamPlace.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Builds "RealtimeTeamLeague(" plus comma-separated "Name: value" pairs for the fields Write
    /// would send, then ")". Places is handed to Append as the list object itself.
    /// </summary>
    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("RealtimeTeamLeague(");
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
        __sb.Append(Places);
      }
      if (__isset.participants) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Participants: ");
        __sb.Append(Participants);
      }
      if (__isset.teamScore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamScore: ");
        __sb.Append(TeamScore);
      }
      if (__isset.teamPlace) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamPlace: ");
        __sb.Append(TeamPlace);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
