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
  public class AntiCheatConfig : TBase
  {
    private int _startDelayMin;
    private int _startDelayMax;

    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool startDelayMin;
      public bool startDelayMax;
    }

    public AntiCheatConfig() {
    }

    public int StartDelayMin {
      get {
        return _startDelayMin;
      }
      set {
        __isset.startDelayMin = true;
        this._startDelayMin = value;
      }
    }

    public int StartDelayMax {
      get {
        return _startDelayMax;
      }
      set {
        __isset.startDelayMax = true;
        this._startDelayMax = value;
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
            if (field.Type == TType.I32) {
              StartDelayMin = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              StartDelayMax = iprot.ReadI32();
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
      TStruct struc = new TStruct("AntiCheatConfig");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.startDelayMin) {
        field.Name = "startDelayMin";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StartDelayMin);
        oprot.WriteFieldEnd();
      }
      if (__isset.startDelayMax) {
        field.Name = "startDelayMax";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StartDelayMax);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as AntiCheatConfig;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.startDelayMin == other.__isset.startDelayMin) && ((!__isset.startDelayMin) || (System.Object.Equals(StartDelayMin, other.StartDelayMin))))
        && ((__isset.startDelayMax == other.__isset.startDelayMax) && ((!__isset.startDelayMax) || (System.Object.Equals(StartDelayMax, other.StartDelayMax))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.startDelayMin) ? 0 : (StartDelayMin.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.startDelayMax) ? 0 : (StartDelayMax.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AntiCheatConfig(");
      bool __first = true;
      if (__isset.startDelayMin) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StartDelayMin: ");
        __sb.Append(StartDelayMin);
      }
      if (__isset.startDelayMax) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StartDelayMax: ");
        __sb.Append(StartDelayMax);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
