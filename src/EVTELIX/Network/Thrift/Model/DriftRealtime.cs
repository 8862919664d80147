/*
 * Carries one record made of an int, a long, a RealtimeBet and six RealtimeLeague values, and
 * moves it to and from a Thrift protocol stream. Every property setter also raises the matching
 * flag in __isset, and those flags steer everything else: Write emits only flagged fields, Equals
 * and GetHashCode ignore unflagged ones, and ToString prints only flagged ones. Read decodes
 * incoming fields by numeric ID and assigns them through the setters, so whatever it decodes ends
 * up flagged. Write and Read agree on IDs 1 to 9 and on each field's wire type, and the stop
 * marker Write puts last is what ends Read's loop.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Every field is optional on the wire; a field that was never sent or set keeps its type
  /// default, 0 or null, with its flag false.
  /// </summary>
  [Serializable]
  public class DriftRealtime : TBase
  {

    /// <summary>
    /// One presence flag per field, all false on a new instance because struct bools default to
    /// false; inside this class only the property setters turn them true.
    /// </summary>
    [Serializable]
    public struct Isset {
      /// <summary>
      /// Names match the lower-camel wire names used in Write, one flag per backing field below.
      /// </summary>
      public bool eventId;
      public bool lastModified;
      public bool entryFee;
      public bool activeLeague;
      public bool completedLeague;
      public bool upcomingLeague;
      public bool activeTeamLeague;
      public bool completedTeamLeague;
      public bool upcomingTeamLeague;
    }

    /// <summary>
    /// Each backing field is assigned only through its property in the shown code, which keeps
    /// value and flag in step.
    /// </summary>
    private int _eventId;
    private long _lastModified;
    private RealtimeBet _entryFee;
    private RealtimeLeague _activeLeague;
    private RealtimeLeague _completedLeague;
    private RealtimeLeague _upcomingLeague;
    private RealtimeLeague _activeTeamLeague;
    private RealtimeLeague _completedTeamLeague;
    private RealtimeLeague _upcomingTeamLeague;

    /// <summary>
    /// Public, so a caller can clear a flag to drop that field from Write, Equals, GetHashCode and
    /// ToString without touching the stored value.
    /// </summary>
    public Isset __isset;

    public DriftRealtime() {
    }

    /// <summary>
    /// Setting any value, 0 included, marks the field present; a flagged 0 is written on the wire
    /// while an unflagged one is left out entirely.
    /// </summary>
    public int EventId {
      get {
        return _eventId;
      }
      set {
        __isset.eventId = true;
        this._eventId = value;
      }
    }

    /// <summary>
    /// Same rule as EventId: the flag, not the value, decides whether the long is sent.
    /// </summary>
    public long LastModified {
      get {
        return _lastModified;
      }
      set {
        __isset.lastModified = true;
        this._lastModified = value;
      }
    }

    /// <summary>
    /// Assigning null still sets the flag, yet Write, GetHashCode and ToString treat a null value
    /// as absent; Equals compares flags first, so a flagged null differs from an unflagged field.
    /// </summary>
    public RealtimeBet EntryFee {
      get {
        return _entryFee;
      }
      set {
        __isset.entryFee = true;
        this._entryFee = value;
      }
    }

    /// <summary>
    /// Like EntryFee, each of the six RealtimeLeague slots carries its own flag and is handled
    /// independently in every method.
    /// </summary>
    public RealtimeLeague ActiveLeague {
      get {
        return _activeLeague;
      }
      set {
        __isset.activeLeague = true;
        this._activeLeague = value;
      }
    }

    public RealtimeLeague CompletedLeague {
      get {
        return _completedLeague;
      }
      set {
        __isset.completedLeague = true;
        this._completedLeague = value;
      }
    }

    public RealtimeLeague UpcomingLeague {
      get {
        return _upcomingLeague;
      }
      set {
        __isset.upcomingLeague = true;
        this._upcomingLeague = value;
      }
    }

    public RealtimeLeague ActiveTeamLeague {
      get {
        return _activeTeamLeague;
      }
      set {
        __isset.activeTeamLeague = true;
        this._activeTeamLeague = value;
      }
    }

    public RealtimeLeague CompletedTeamLeague {
      get {
        return _completedTeamLeague;
      }
      set {
        __isset.completedTeamLeague = true;
        this._completedTeamLeague = value;
      }
    }

    public RealtimeLeague UpcomingTeamLeague {
      get {
        return _upcomingTeamLeague;
      }
      set {
        __isset.upcomingTeamLeague = true;
        this._upcomingTeamLeague = value;
      }
    }

    /// <summary>
    /// Decodes fields in whatever order they arrive until the stop marker. Properties whose fields
    /// do not appear keep their previous value and flag, so reading into a reused instance merges
    /// with the old contents instead of replacing them.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // Stop ends this struct; nested structs consume their own stop marker inside their Read,
        // so this loop only sees its own.
        if (field.Type == TType.Stop) { 
          break;
        }
        // A known ID arriving with an unexpected wire type is skipped, leaving that property and
        // its flag unchanged; unknown IDs are skipped as well, so a stream carrying extra fields
        // can still be read.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              EventId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              LastModified = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              // A fresh object is created before reading, so any earlier EntryFee instance is
              // replaced rather than filled in.
              EntryFee = new RealtimeBet();
              EntryFee.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              ActiveLeague = new RealtimeLeague();
              ActiveLeague.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              CompletedLeague = new RealtimeLeague();
              CompletedLeague.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              UpcomingLeague = new RealtimeLeague();
              UpcomingLeague.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Struct) {
              ActiveTeamLeague = new RealtimeLeague();
              ActiveTeamLeague.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Struct) {
              CompletedTeamLeague = new RealtimeLeague();
              CompletedTeamLeague.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Struct) {
              UpcomingTeamLeague = new RealtimeLeague();
              UpcomingTeamLeague.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Skip consumes the whole value of the given type, nested containers included, so the
            // next ReadFieldBegin lands on a field header.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields in ascending ID order: value types whenever flagged, reference types only when
    /// flagged and non-null. One TField is reused; each block overwrites Name, Type and ID before
    /// WriteFieldBegin, so the blocks can be reordered without stale header data leaking between
    /// them.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DriftRealtime");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.eventId) {
        field.Name = "eventId";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(EventId);
        oprot.WriteFieldEnd();
      }
      if (__isset.lastModified) {
        field.Name = "lastModified";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(LastModified);
        oprot.WriteFieldEnd();
      }
      // Both conditions are needed; a flagged null would otherwise reach EntryFee.Write and throw.
      if (EntryFee != null && __isset.entryFee) {
        field.Name = "entryFee";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        EntryFee.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ActiveLeague != null && __isset.activeLeague) {
        field.Name = "activeLeague";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        ActiveLeague.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (CompletedLeague != null && __isset.completedLeague) {
        field.Name = "completedLeague";
        field.Type = TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        CompletedLeague.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (UpcomingLeague != null && __isset.upcomingLeague) {
        field.Name = "upcomingLeague";
        field.Type = TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        UpcomingLeague.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ActiveTeamLeague != null && __isset.activeTeamLeague) {
        field.Name = "activeTeamLeague";
        field.Type = TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        ActiveTeamLeague.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (CompletedTeamLeague != null && __isset.completedTeamLeague) {
        field.Name = "completedTeamLeague";
        field.Type = TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        CompletedTeamLeague.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (UpcomingTeamLeague != null && __isset.upcomingTeamLeague) {
        field.Name = "upcomingTeamLeague";
        field.Type = TType.Struct;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        UpcomingTeamLeague.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the loop in Read; without it a reader would go on decoding
      // the bytes that follow.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances are equal when every field has the same flag on both sides and, where flagged,
    /// equal values by Object.Equals, which also returns true for two nulls. For example, if a
    /// caller clears __isset.eventId on one object, its EventId no longer matters and it equals
    /// another object with the same remaining fields and eventId unflagged.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as DriftRealtime;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.eventId == other.__isset.eventId) && ((!__isset.eventId) || (System.Object.Equals(EventId, other.EventId))))
        && ((__isset.lastModified == other.__isset.lastModified) && ((!__isset.lastModified) || (System.Object.Equals(LastModified, other.LastModified))))
        && ((__isset.entryFee == other.__isset.entryFee) && ((!__isset.entryFee) || (System.Object.Equals(EntryFee, other.EntryFee))))
        && ((__isset.activeLeague == other.__isset.activeLeague) && ((!__isset.activeLeague) || (System.Object.Equals(ActiveLeague, other.ActiveLeague))))
        && ((__isset.completedLeague == other.__isset.completedLeague) && ((!__isset.completedLeague) || (System.Object.Equals(CompletedLeague, other.CompletedLeague))))
        && ((__isset.upcomingLeague == other.__isset.upcomingLeague) && ((!__isset.upcomingLeague) || (System.Object.Equals(UpcomingLeague, other.UpcomingLeague))))
        && ((__isset.activeTeamLeague == other.__isset.activeTeamLeague) && ((!__isset.activeTeamLeague) || (System.Object.Equals(ActiveTeamLeague, other.ActiveTeamLeague))))
        && ((__isset.completedTeamLeague == other.__isset.completedTeamLeague) && ((!__isset.completedTeamLeague) || (System.Object.Equals(CompletedTeamLeague, other.CompletedTeamLeague))))
        && ((__isset.upcomingTeamLeague == other.__isset.upcomingTeamLeague) && ((!__isset.upcomingTeamLeague) || (System.Object.Equals(UpcomingTeamLeague, other.UpcomingTeamLeague))));
    }

    /// <summary>
    /// Folds fields in ID order: multiply the running value by 397, then XOR in the field's hash,
    /// or 0 when unflagged or null; unchecked makes the multiplication wrap even in builds with
    /// overflow checking. With eventId 2 and lastModified 3 set, step one gives 2, step two gives
    /// 794 XOR 3 = 793, and each later unset field only multiplies by 397 again. Unflagged fields
    /// contribute nothing, matching how Equals ignores them.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.eventId) ? (0) : (EventId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.lastModified) ? (0) : (LastModified.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.entryFee || EntryFee == null) ? (0) : (EntryFee.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.activeLeague || ActiveLeague == null) ? (0) : (ActiveLeague.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.completedLeague || CompletedLeague == null) ? (0) : (CompletedLeague.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.upcomingLeague || UpcomingLeague == null) ? (0) : (UpcomingLeague.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.activeTeamLeague || ActiveTeamLeague == null) ? (0) : (ActiveTeamLeague.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.completedTeamLeague || CompletedTeamLeague == null) ? (0) : (CompletedTeamLeague.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.upcomingTeamLeague || UpcomingTeamLeague == null) ? (0) : (UpcomingTeamLeague.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only flagged, non-null fields as "Name: value" pairs, with __first suppressing the
    /// separator before the first one. With only EventId 7 set the result is DriftRealtime(EventId:
    /// 7), and with nothing set it is DriftRealtime().
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("DriftRealtime(");
      bool __first = true;
      if (__isset.eventId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EventId: ");
        __sb.Append(EventId);
      }
      if (__isset.lastModified) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LastModified: ");
        __sb.Append(LastModified);
      }
      if (EntryFee != null && __isset.entryFee) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EntryFee: ");
        __sb.Append(EntryFee == null ? "<null>" : EntryFee.ToString());
      }
      if (ActiveLeague != null && __isset.activeLeague) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ActiveLeague: ");
        __sb.Append(ActiveLeague== null ? "<null>" : ActiveLeague.ToString());
      }
      if (CompletedLeague != null && __isset.completedLeague) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CompletedLeague: ");
        __sb.Append(CompletedLeague== null ? "<null>" : CompletedLeague.ToString());
      }
      if (UpcomingLeague != null && __isset.upcomingLeague) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UpcomingLeague: ");
        __sb.Append(UpcomingLeague== null ? "<null>" : UpcomingLeague.ToString());
      }
      if (ActiveTeamLeague != null && __isset.activeTeamLeague) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ActiveTeamLeague: ");
        __sb.Append(ActiveTeamLeague== null ? "<null>" : ActiveTeamLeague.ToString());
      }
      if (CompletedTeamLeague != null && __isset.completedTeamLeague) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CompletedTeamLeague: ");
        __sb.Append(CompletedTeamLeague== null ? "<null>" : CompletedTeamLeague.ToString());
      }
      if (UpcomingTeamLeague != null && __isset.upcomingTeamLeague) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UpcomingTeamLeague: ");
        __sb.Append(UpcomingTeamLeague== null ? "<null>" : UpcomingTeamLeague.ToString());
      }
      // The closing parenthesis is appended even when no field was printed.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
