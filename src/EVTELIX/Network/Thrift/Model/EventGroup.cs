using System;
using System.Collections;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class EventGroup : TBase, TAbstractBase
  {
    private EventType _type;
    private List<Event> _events;
    private License _requiredLicense;

    public EventType Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
      }
    }

    public List<Event> Events
    {
      get
      {
        return _events;
      }
      set
      {
        __isset.events = true;
        this._events = value;
      }
    }

    public License RequiredLicense
    {
      get
      {
        return _requiredLicense;
      }
      set
      {
        __isset.requiredLicense = true;
        this._requiredLicense = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool type;
      public bool events;
      public bool requiredLicense;
    }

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
              Type = (EventType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                Events = new List<Event>();
                TList _list194 = iprot.ReadListBegin();
                for( int _i195 = 0; _i195 < _list194.Count; ++_i195)
                {
                  Event _elem196;
                  _elem196 = new Event();
                  _elem196 = new Event();
                  _elem196.Read(iprot);
                  Events.Add(_elem196);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              RequiredLicense = (License)iprot.ReadI32();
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
      TStruct struc = new TStruct("EventGroup");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      if (Events != null && __isset.events) {
        field.Name = "events";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Events.Count));
          foreach (Event _iter202 in Events)
          {
            _iter202.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.requiredLicense) {
        field.Name = "requiredLicense";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)RequiredLicense);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as EventGroup;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return ((__isset.type == other.__isset.type) && ((!__isset.type) || (System.Object.Equals(Type, other.Type))))
        && ((__isset.events == other.__isset.events) && ((!__isset.events) || (TCollections.Equals(Events, other.Events))))
        && ((__isset.requiredLicense == other.__isset.requiredLicense) && ((!__isset.requiredLicense) || (System.Object.Equals(RequiredLicense, other.RequiredLicense))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.type ? 0 : Type.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.events ? 0 : TCollections.GetHashCode(Events));
        hashcode = (hashcode * 397) ^ (!__isset.requiredLicense ? 0 : RequiredLicense.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("EventGroup(");
      bool __first = true;
      if(__isset.type) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Type: ");
        __sb.Append(Type);
      }
      if (Events != null && __isset.events) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Events: ");
        __sb.Append((ICollection)Events);
      }
      if(__isset.requiredLicense) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RequiredLicense: ");
        __sb.Append(RequiredLicense);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
