using System;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class AnalyticsConfig : TBase
  {
    private bool _logSceneViews;
    private bool _logScreenViews;
    private bool _logNetworkClientEvents;
    private bool _logNetworkClientTimings;
    private int _logScreenMinimalTimeInSeconds;

    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool logSceneViews;
      public bool logScreenViews;
      public bool logNetworkClientEvents;
      public bool logNetworkClientTimings;
      public bool logScreenMinimalTimeInSeconds;
    }

    public AnalyticsConfig() {
      this._logSceneViews = true;
      this.__isset.logSceneViews = true;
    }

    public bool LogSceneViews {
      get {
        return _logSceneViews;
      }
      set {
        __isset.logSceneViews = true;
        this._logSceneViews = value;
      }
    }

    public bool LogScreenViews {
      get {
        return _logScreenViews;
      }
      set {
        __isset.logScreenViews = true;
        this._logScreenViews = value;
      }
    }

    public bool LogNetworkClientEvents {
      get {
        return _logNetworkClientEvents;
      }
      set {
        __isset.logNetworkClientEvents = true;
        this._logNetworkClientEvents = value;
      }
    }

    public bool LogNetworkClientTimings {
      get {
        return _logNetworkClientTimings;
      }
      set {
        __isset.logNetworkClientTimings = true;
        this._logNetworkClientTimings = value;
      }
    }

    public int LogScreenMinimalTimeInSeconds {
      get {
        return _logScreenMinimalTimeInSeconds;
      }
      set {
        __isset.logScreenMinimalTimeInSeconds = true;
        this._logScreenMinimalTimeInSeconds = value;
      }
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
            if (field.Type == TType.Bool) {
              LogSceneViews = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Bool) {
              LogScreenViews = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Bool) {
              LogNetworkClientEvents = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              LogNetworkClientTimings = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              LogScreenMinimalTimeInSeconds = iprot.ReadI32();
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
      TStruct struc = new TStruct("AnalyticsConfig");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.logSceneViews) {
        field.Name = "logSceneViews";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(LogSceneViews);
        oprot.WriteFieldEnd();
      }
      if (__isset.logScreenViews) {
        field.Name = "logScreenViews";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(LogScreenViews);
        oprot.WriteFieldEnd();
      }
      if (__isset.logNetworkClientEvents) {
        field.Name = "logNetworkClientEvents";
        field.Type = TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(LogNetworkClientEvents);
        oprot.WriteFieldEnd();
      }
      if (__isset.logNetworkClientTimings) {
        field.Name = "logNetworkClientTimings";
        field.Type = TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(LogNetworkClientTimings);
        oprot.WriteFieldEnd();
      }
      if (__isset.logScreenMinimalTimeInSeconds) {
        field.Name = "logScreenMinimalTimeInSeconds";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LogScreenMinimalTimeInSeconds);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as AnalyticsConfig;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.logSceneViews == other.__isset.logSceneViews) && ((!__isset.logSceneViews) || (System.Object.Equals(LogSceneViews, other.LogSceneViews))))
        && ((__isset.logScreenViews == other.__isset.logScreenViews) && ((!__isset.logScreenViews) || (System.Object.Equals(LogScreenViews, other.LogScreenViews))))
        && ((__isset.logNetworkClientEvents == other.__isset.logNetworkClientEvents) && ((!__isset.logNetworkClientEvents) || (System.Object.Equals(LogNetworkClientEvents, other.LogNetworkClientEvents))))
        && ((__isset.logNetworkClientTimings == other.__isset.logNetworkClientTimings) && ((!__isset.logNetworkClientTimings) || (System.Object.Equals(LogNetworkClientTimings, other.LogNetworkClientTimings))))
        && ((__isset.logScreenMinimalTimeInSeconds == other.__isset.logScreenMinimalTimeInSeconds) && ((!__isset.logScreenMinimalTimeInSeconds) || (System.Object.Equals(LogScreenMinimalTimeInSeconds, other.LogScreenMinimalTimeInSeconds))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.logSceneViews) ? 0 : (LogSceneViews.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.logScreenViews) ? 0 : (LogScreenViews.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.logNetworkClientEvents) ? 0 : (LogNetworkClientEvents.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.logNetworkClientTimings) ? 0 : (LogNetworkClientTimings.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.logScreenMinimalTimeInSeconds) ? 0 : (LogScreenMinimalTimeInSeconds.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AnalyticsConfig(");
      bool __first = true;
      if (__isset.logSceneViews) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LogSceneViews: ");
        __sb.Append(LogSceneViews);
      }
      if (__isset.logScreenViews) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LogScreenViews: ");
        __sb.Append(LogScreenViews);
      }
      if (__isset.logNetworkClientEvents) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LogNetworkClientEvents: ");
        __sb.Append(LogNetworkClientEvents);
      }
      if (__isset.logNetworkClientTimings) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LogNetworkClientTimings: ");
        __sb.Append(LogNetworkClientTimings);
      }
      if (__isset.logScreenMinimalTimeInSeconds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LogScreenMinimalTimeInSeconds: ");
        __sb.Append(LogScreenMinimalTimeInSeconds);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
