using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Drift properties.
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class Drift : TBase
  {
    private DriftConfig _config;
    private int _competitionStartTimeInSeconds;
    private int _competitionTimeInSeconds;
    private long _lastModified;
    private bool _playable;
    private EventRestrictions _restrictions;
    private List<RestrictionError> _restrictionErrors;

    public DriftConfig Config
    {
      get
      {
        return _config;
      }
      set
      {
        __isset.config = true;
        this._config = value;
      }
    }

    public int CompetitionStartTimeInSeconds
    {
      get
      {
        return _competitionStartTimeInSeconds;
      }
      set
      {
        __isset.competitionStartTimeInSeconds = true;
        this._competitionStartTimeInSeconds = value;
      }
    }

    public int CompetitionTimeInSeconds
    {
      get
      {
        return _competitionTimeInSeconds;
      }
      set
      {
        __isset.competitionTimeInSeconds = true;
        this._competitionTimeInSeconds = value;
      }
    }

    public long LastModified
    {
      get
      {
        return _lastModified;
      }
      set
      {
        __isset.lastModified = true;
        this._lastModified = value;
      }
    }

    public bool Playable
    {
      get
      {
        return _playable;
      }
      set
      {
        __isset.playable = true;
        this._playable = value;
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

    public List<RestrictionError> RestrictionErrors
    {
      get
      {
        return _restrictionErrors;
      }
      set
      {
        __isset.restrictionErrors = true;
        this._restrictionErrors = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool config;
      public bool competitionStartTimeInSeconds;
      public bool competitionTimeInSeconds;
      public bool lastModified;
      public bool playable;
      public bool restrictions;
      public bool restrictionErrors;
    }

    public Drift() {
    }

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
            if (field.Type == TType.Struct) {
              Config = new DriftConfig();
              Config.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              CompetitionStartTimeInSeconds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              CompetitionTimeInSeconds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I64) {
              LastModified = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Bool) {
              Playable = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              Restrictions = new EventRestrictions();
              Restrictions.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.List) {
              {
                RestrictionErrors = new List<RestrictionError>();
                TList _list12 = iprot.ReadListBegin();
                for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
                {
                  RestrictionError _elem14 = new RestrictionError();
                  _elem14 = new RestrictionError();
                  _elem14.Read(iprot);
                  RestrictionErrors.Add(_elem14);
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

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Drift");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Config != null && __isset.config) {
        field.Name = "config";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Config.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.competitionStartTimeInSeconds) {
        field.Name = "competitionStartTimeInSeconds";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CompetitionStartTimeInSeconds);
        oprot.WriteFieldEnd();
      }
      if (__isset.competitionTimeInSeconds) {
        field.Name = "competitionTimeInSeconds";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CompetitionTimeInSeconds);
        oprot.WriteFieldEnd();
      }
      if (__isset.lastModified) {
        field.Name = "lastModified";
        field.Type = TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(LastModified);
        oprot.WriteFieldEnd();
      }
      if (__isset.playable) {
        field.Name = "playable";
        field.Type = TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Playable);
        oprot.WriteFieldEnd();
      }
      if (Restrictions != null && __isset.restrictions) {
        field.Name = "restrictions";
        field.Type = TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        Restrictions.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (RestrictionErrors != null && __isset.restrictionErrors) {
        field.Name = "restrictionErrors";
        field.Type = TType.List;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, RestrictionErrors.Count));
          foreach (RestrictionError _iter15 in RestrictionErrors)
          {
            _iter15.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as Drift;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.config == other.__isset.config) && ((!__isset.config) || (System.Object.Equals(Config, other.Config))))
        && ((__isset.competitionStartTimeInSeconds == other.__isset.competitionStartTimeInSeconds) && ((!__isset.competitionStartTimeInSeconds) || (System.Object.Equals(CompetitionStartTimeInSeconds, other.CompetitionStartTimeInSeconds))))
        && ((__isset.competitionTimeInSeconds == other.__isset.competitionTimeInSeconds) && ((!__isset.competitionTimeInSeconds) || (System.Object.Equals(CompetitionTimeInSeconds, other.CompetitionTimeInSeconds))))
        && ((__isset.lastModified == other.__isset.lastModified) && ((!__isset.lastModified) || (System.Object.Equals(LastModified, other.LastModified))))
        && ((__isset.playable == other.__isset.playable) && ((!__isset.playable) || (System.Object.Equals(Playable, other.Playable))))
        && ((__isset.restrictions == other.__isset.restrictions) && ((!__isset.restrictions) || (System.Object.Equals(Restrictions, other.Restrictions))))
        && ((__isset.restrictionErrors == other.__isset.restrictionErrors) && ((!__isset.restrictionErrors) || (TCollections.Equals(RestrictionErrors, other.RestrictionErrors))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.config || Config == null) ? (0) : (Config.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.competitionStartTimeInSeconds) ? (0) : (CompetitionStartTimeInSeconds.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.competitionTimeInSeconds) ? (0) : (CompetitionTimeInSeconds.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.lastModified) ? (0) : (LastModified.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.playable) ? (0) : (Playable.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.restrictions || Restrictions == null) ? (0) : (Restrictions.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.restrictionErrors) ? (0) : (TCollections.GetHashCode(RestrictionErrors)));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("Drift(");
      bool __first = true;
      if (Config != null && __isset.config) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Config: ");
        __sb.Append(Config== null ? "<null>" : Config.ToString());
      }
      if (__isset.competitionStartTimeInSeconds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CompetitionStartTimeInSeconds: ");
        __sb.Append(CompetitionStartTimeInSeconds);
      }
      if (__isset.competitionTimeInSeconds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CompetitionTimeInSeconds: ");
        __sb.Append(CompetitionTimeInSeconds);
      }
      if (__isset.lastModified) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LastModified: ");
        __sb.Append(LastModified);
      }
      if (__isset.playable) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Playable: ");
        __sb.Append(Playable);
      }
      if (Restrictions != null && __isset.restrictions) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Restrictions: ");
        __sb.Append(Restrictions== null ? "<null>" : Restrictions.ToString());
      }
      if (RestrictionErrors != null && __isset.restrictionErrors) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RestrictionErrors: ");
        __sb.Append(RestrictionErrors);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
