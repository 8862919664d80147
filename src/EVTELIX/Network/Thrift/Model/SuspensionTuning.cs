using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Tuning values for suspension
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class SuspensionTuning : TBase
  {
    private Dictionary<SuspensionTuningParameter, int> _tuning;

    public Dictionary<SuspensionTuningParameter, int> Tuning
    {
      get
      {
        return _tuning;
      }
      set
      {
        __isset.tuning = true;
        this._tuning = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool tuning;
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
            if (field.Type == TType.Map) {
              {
                Tuning = new Dictionary<SuspensionTuningParameter, int>();
                TMap _map0 = iprot.ReadMapBegin();
                for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                {
                  SuspensionTuningParameter _key2;
                  int _val3;
                  _key2 = (SuspensionTuningParameter)iprot.ReadI32();
                  _val3 = iprot.ReadI32();
                  Tuning[_key2] = _val3;
                }
                iprot.ReadMapEnd();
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
      TStruct struc = new TStruct("SuspensionTuning");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Tuning != null && __isset.tuning) {
        field.Name = "tuning";
        field.Type = TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, Tuning.Count));
          foreach (SuspensionTuningParameter _iter4 in Tuning.Keys)
          {
            oprot.WriteI32((int)_iter4);
            oprot.WriteI32(Tuning[_iter4]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as SuspensionTuning;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.tuning == other.__isset.tuning) && ((!__isset.tuning) || (TCollections.Equals(Tuning, other.Tuning))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.tuning ? 0 : (TCollections.GetHashCode(Tuning)));
      }
      return hashcode;
    }

    public override string ToString() {
      var tmp5 = new TStringBuilder("SuspensionTuning(");
      bool __first = true;
      if (Tuning != null && __isset.tuning)
      {
        if(!__first) { tmp5.Append(", "); }
        __first = false;
        tmp5.Append("Tuning: ");
        tmp5.Append(Tuning);
      }
      tmp5.Append(")");
      return tmp5.ToString();
    }

  }

}
