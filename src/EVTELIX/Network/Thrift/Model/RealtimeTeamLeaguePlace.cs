/*
 * Holds one place entry of a league with seven optional fields, among them a Prize struct and a
 * list of RealtimeLeagueQualifiedTeam entries, and maps it to and from a Thrift protocol under IDs
 * 1 to 7. Setters raise __isset flags, and serialization, equality, hashing and ToString consider
 * only flagged fields. Read delegates nested structs and each list element to their own Read, and
 * Write mirrors that order with their Write. Values absent from an incoming stream are left as
 * they were, because Read clears nothing first.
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
  public class RealtimeTeamLeaguePlace : TBase
  {
    /// <summary>
    /// The four int fields default to 0 and are never null, so their flags are the only record of
    /// whether a value was assigned or received.
    /// </summary>
    private int _score;
    private Variant _localizedName;
    private Prize _prize;
    private int _teams;
    private int _color;
    private int _qualificationLimit;
    private List<RealtimeLeagueQualifiedTeam> _qualifiedTeams;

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

    public Prize Prize
    {
      get
      {
        return _prize;
      }
      set
      {
        __isset.prize = true;
        this._prize = value;
      }
    }

    public int Teams
    {
      get
      {
        return _teams;
      }
      set
      {
        __isset.teams = true;
        this._teams = value;
      }
    }

    public int Color
    {
      get
      {
        return _color;
      }
      set
      {
        __isset.color = true;
        this._color = value;
      }
    }

    public int QualificationLimit
    {
      get
      {
        return _qualificationLimit;
      }
      set
      {
        __isset.qualificationLimit = true;
        this._qualificationLimit = value;
      }
    }

    public List<RealtimeLeagueQualifiedTeam> QualifiedTeams
    {
      get
      {
        return _qualifiedTeams;
      }
      // The list reference is kept as given, not copied, so changes made to the caller's list
      // after this assignment are visible here and in later Writes.
      set
      {
        __isset.qualifiedTeams = true;
        this._qualifiedTeams = value;
      }
    }


    /// <summary>
    /// Public per-field flags. Clearing one removes that field from Write, Equals and GetHashCode
    /// even though its stored value remains.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool score;
      public bool localizedName;
      public bool prize;
      public bool teams;
      public bool color;
      public bool qualificationLimit;
      public bool qualifiedTeams;
    }

    /// <summary>
    /// Reads headers until the Stop marker. Each known ID is accepted only with its expected wire
    /// type, and anything else, including unknown IDs, goes to TProtocolUtil.Skip so the next
    /// header is read from the right position.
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
            if (field.Type == TType.I32) {
              Score = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              LocalizedName = new Variant();
              LocalizedName.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              // Prize is replaced by a new instance before reading, so values from an earlier
              // Prize never mix into the new one.
              Prize = new Prize();
              Prize.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Teams = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Color = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              QualificationLimit = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // The list arrives as a header with element type and count, then the struct bodies,
            // then a list end.
            if (field.Type == TType.List) {
              {
                // Each occurrence of field 7 builds a new list, so a repeated field keeps only the
                // last one's elements.
                QualifiedTeams = new List<RealtimeLeagueQualifiedTeam>();
                TList _list4 = iprot.ReadListBegin();
                // Reads exactly the header's count of bodies in order. A count of 2 yields
                // QualifiedTeams.Count 2, and a count of 0 gives an empty but flagged list.
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  RealtimeLeagueQualifiedTeam _elem6 = new RealtimeLeagueQualifiedTeam();
                  _elem6 = new RealtimeLeagueQualifiedTeam();
                  _elem6.Read(iprot);
                  QualifiedTeams.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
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
    /// Writes fields in ascending ID order, reusing one TField whose Name, Type and ID are
    /// overwritten each time. Ints need only their flag, references need the flag and a non-null
    /// value, and WriteFieldStop closes the struct for the reader.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RealtimeTeamLeaguePlace");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.score) {
        field.Name = "score";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Score);
        oprot.WriteFieldEnd();
      }
      if (LocalizedName != null && __isset.localizedName) {
        field.Name = "localizedName";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        LocalizedName.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Prize != null && __isset.prize) {
        field.Name = "prize";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Prize.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.teams) {
        field.Name = "teams";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Teams);
        oprot.WriteFieldEnd();
      }
      if (__isset.color) {
        field.Name = "color";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Color);
        oprot.WriteFieldEnd();
      }
      if (__isset.qualificationLimit) {
        field.Name = "qualificationLimit";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(QualificationLimit);
        oprot.WriteFieldEnd();
      }
      // Each element must be non-null, since _iter7.Write on a null entry would throw
      // NullReferenceException after part of the list was already written.
      if (QualifiedTeams != null && __isset.qualifiedTeams) {
        field.Name = "qualifiedTeams";
        field.Type = TType.List;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          // The count in this header is what Read loops over, so it must equal the number of
          // element bodies written below.
          oprot.WriteListBegin(new TList(TType.Struct, QualifiedTeams.Count));
          foreach (RealtimeLeagueQualifiedTeam _iter7 in QualifiedTeams)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Fields match when flags agree and, where flagged, values agree. QualifiedTeams uses
    /// TCollections.Equals because List&lt;T&gt; inherits reference equality from Object. Unflagged
    /// fields are ignored even if their stored values differ.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as RealtimeTeamLeaguePlace;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.score == other.__isset.score) && ((!__isset.score) || (System.Object.Equals(Score, other.Score))))
        && ((__isset.localizedName == other.__isset.localizedName) && ((!__isset.localizedName) || (System.Object.Equals(LocalizedName, other.LocalizedName))))
        && ((__isset.prize == other.__isset.prize) && ((!__isset.prize) || (System.Object.Equals(Prize, other.Prize))))
        && ((__isset.teams == other.__isset.teams) && ((!__isset.teams) || (System.Object.Equals(Teams, other.Teams))))
        && ((__isset.color == other.__isset.color) && ((!__isset.color) || (System.Object.Equals(Color, other.Color))))
        && ((__isset.qualificationLimit == other.__isset.qualificationLimit) && ((!__isset.qualificationLimit) || (System.Object.Equals(QualificationLimit, other.QualificationLimit))))
        && ((__isset.qualifiedTeams == other.__isset.qualifiedTeams) && ((!__isset.qualifiedTeams) || (TCollections.Equals(QualifiedTeams, other.QualifiedTeams))));
    }

    /// <summary>
    /// Folds the fields in ID order as h = h*397 ^ fieldHash, using 0 for unflagged fields and for
    /// unflagged or null references, with unchecked wrap-around. Example: Score 4 and Teams 10
    /// flagged, the rest unset: 4, 1588, 630436, then 630436*397 ^ 10 for Teams. Because unflagged
    /// fields give 0, the result stays consistent with Equals ignoring them.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.score ? 0 : (Score.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.localizedName || LocalizedName == null ? 0 : (LocalizedName.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.prize || Prize == null ? 0 : (Prize.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.teams ? 0 : (Teams.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.color ? 0 : (Color.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.qualificationLimit ? 0 : (QualificationLimit.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.qualifiedTeams ? 0 : (TCollections.GetHashCode(QualifiedTeams)));
      }
      return hashcode;
    }

    /// <summary>
    /// Produces "RealtimeTeamLeaguePlace(" followed by comma-separated "Name: value" pairs for the
    /// fields Write would send, and ")". With nothing flagged it gives "RealtimeTeamLeaguePlace()".
    /// </summary>
    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("RealtimeTeamLeaguePlace(");
      bool __first = true;
      if (__isset.score) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Score: ");
        __sb.Append(Score);
      }
      if (LocalizedName != null && __isset.localizedName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LocalizedName: ");
        __sb.Append(LocalizedName== null ? "<null>" : LocalizedName.ToString());
      }
      if (Prize != null && __isset.prize) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Prize: ");
        __sb.Append(Prize== null ? "<null>" : Prize.ToString());
      }
      if (__isset.teams) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Teams: ");
        __sb.Append(Teams);
      }
      if (__isset.color) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Color: ");
        __sb.Append(Color);
      }
      if (__isset.qualificationLimit) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("QualificationLimit: ");
        __sb.Append(QualificationLimit);
      }
      if (QualifiedTeams != null && __isset.qualifiedTeams) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("QualifiedTeams: ");
        __sb.Append(QualifiedTeams);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
