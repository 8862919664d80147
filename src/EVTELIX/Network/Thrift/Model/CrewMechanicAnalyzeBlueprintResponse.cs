using System;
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
  public class CrewMechanicAnalyzeBlueprintResponse : TBase
  {
    private ResponseError _error;
    private UpgradeBlueprint _blueprint;

    public ResponseError Error
    {
      get
      {
        return _error;
      }
      set
      {
        __isset.error = true;
        this._error = value;
      }
    }

    public UpgradeBlueprint Blueprint
    {
      get
      {
        return _blueprint;
      }
      set
      {
        __isset.blueprint = true;
        this._blueprint = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool error;
      public bool blueprint;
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
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Blueprint = new UpgradeBlueprint();
              Blueprint.Read(iprot);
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
      TStruct struc = new TStruct("CrewMechanicAnalyzeBlueprintResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      if (Blueprint != null && __isset.blueprint) {
        field.Name = "blueprint";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Blueprint.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as CrewMechanicAnalyzeBlueprintResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.blueprint == other.__isset.blueprint) && ((!__isset.blueprint) || (System.Object.Equals(Blueprint, other.Blueprint))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.error ? 0 : Error.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.blueprint || Blueprint == null ? 0 : Blueprint.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new StringBuilder("CrewMechanicAnalyzeBlueprintResponse(");
      bool __first = true;
      if (__isset.error) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Error: ");
        __sb.Append(Error);
      }
      if (Blueprint != null && __isset.blueprint) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Blueprint: ");
        __sb.Append(Blueprint== null ? "<null>" : Blueprint.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
