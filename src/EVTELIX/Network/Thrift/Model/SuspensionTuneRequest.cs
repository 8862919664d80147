using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class SuspensionTuneRequest : TBase
  {
    private long _playerCarId;
    private long _playerCarVersion;
    private Dictionary<SuspensionTuningPreset, SuspensionTuning> _tuningPresets;
    private SuspensionTuning _activeTuning;
    private THashSet<SuspensionTuningPreset> _deleteTuningPresets;

    public long PlayerCarId
    {
      get
      {
        return _playerCarId;
      }
      set
      {
        __isset.playerCarId = true;
        this._playerCarId = value;
      }
    }

    public long PlayerCarVersion
    {
      get
      {
        return _playerCarVersion;
      }
      set
      {
        __isset.playerCarVersion = true;
        this._playerCarVersion = value;
      }
    }

    public Dictionary<SuspensionTuningPreset, SuspensionTuning> TuningPresets
    {
      get
      {
        return _tuningPresets;
      }
      set
      {
        __isset.tuningPresets = true;
        this._tuningPresets = value;
      }
    }

    public SuspensionTuning ActiveTuning
    {
      get
      {
        return _activeTuning;
      }
      set
      {
        __isset.activeTuning = true;
        this._activeTuning = value;
      }
    }

    public THashSet<SuspensionTuningPreset> DeleteTuningPresets
    {
      get
      {
        return _deleteTuningPresets;
      }
      set
      {
        __isset.deleteTuningPresets = true;
        this._deleteTuningPresets = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool playerCarId;
      public bool playerCarVersion;
      public bool tuningPresets;
      public bool activeTuning;
      public bool deleteTuningPresets;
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
            if (field.Type == TType.I64) {
              PlayerCarId = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              PlayerCarVersion = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Map) {
              {
                TuningPresets = new Dictionary<SuspensionTuningPreset, SuspensionTuning>();
                TMap _map2 = iprot.ReadMapBegin();
                for( int _i3 = 0; _i3 < _map2.Count; ++_i3)
                {
                  SuspensionTuningPreset _key4;
                  SuspensionTuning _val5;
                  _key4 = (SuspensionTuningPreset)iprot.ReadI32();
                  _val5 = new SuspensionTuning();
                  _val5.Read(iprot);
                  TuningPresets[_key4] = _val5;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              ActiveTuning = new SuspensionTuning();
              ActiveTuning.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Set) {
              {
                DeleteTuningPresets = new THashSet<SuspensionTuningPreset>();
                TSet _set6 = iprot.ReadSetBegin();
                for( int _i7 = 0; _i7 < _set6.Count; ++_i7)
                {
                  SuspensionTuningPreset _elem8 = SuspensionTuningPreset.DRAG;
                  _elem8 = (SuspensionTuningPreset)iprot.ReadI32();
                  DeleteTuningPresets.Add(_elem8);
                }
                iprot.ReadSetEnd();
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
      TStruct struc = new TStruct("SuspensionTuneRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.playerCarId) {
        field.Name = "playerCarId";
        field.Type = TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarId);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarVersion) {
        field.Name = "playerCarVersion";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarVersion);
        oprot.WriteFieldEnd();
      }
      if (TuningPresets != null && __isset.tuningPresets) {
        field.Name = "tuningPresets";
        field.Type = TType.Map;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, TuningPresets.Count));
          foreach (SuspensionTuningPreset _iter9 in TuningPresets.Keys)
          {
            oprot.WriteI32((int)_iter9);
            TuningPresets[_iter9].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ActiveTuning != null && __isset.activeTuning) {
        field.Name = "activeTuning";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        ActiveTuning.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (DeleteTuningPresets != null && __isset.deleteTuningPresets) {
        field.Name = "deleteTuningPresets";
        field.Type = TType.Set;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteSetBegin(new TSet(TType.I32, DeleteTuningPresets.Count));
          foreach (SuspensionTuningPreset _iter10 in DeleteTuningPresets)
          {
            oprot.WriteI32((int)_iter10);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as SuspensionTuneRequest;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))))
        && ((__isset.playerCarVersion == other.__isset.playerCarVersion) && ((!__isset.playerCarVersion) || (System.Object.Equals(PlayerCarVersion, other.PlayerCarVersion))))
        && ((__isset.tuningPresets == other.__isset.tuningPresets) && ((!__isset.tuningPresets) || (TCollections.Equals(TuningPresets, other.TuningPresets))))
        && ((__isset.activeTuning == other.__isset.activeTuning) && ((!__isset.activeTuning) || (System.Object.Equals(ActiveTuning, other.ActiveTuning))))
        && ((__isset.deleteTuningPresets == other.__isset.deleteTuningPresets) && ((!__isset.deleteTuningPresets) || (TCollections.Equals(DeleteTuningPresets, other.DeleteTuningPresets))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.playerCarId ? 0 : PlayerCarId.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCarVersion ? 0 : PlayerCarVersion.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.tuningPresets ? 0 : (TCollections.GetHashCode(TuningPresets)));
        hashcode = (hashcode * 397) ^ (!__isset.activeTuning || ActiveTuning == null ? 0 : ActiveTuning.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.deleteTuningPresets ? 0 : (TCollections.GetHashCode(DeleteTuningPresets)));
      }
      return hashcode;
    }

    public override string ToString() {
      var tmp17 = new TStringBuilder("SuspensionTuneRequest(");
      bool __first = true;
      if (__isset.playerCarId)
      {
        if(!__first) { tmp17.Append(", "); }
        __first = false;
        tmp17.Append("PlayerCarId: ");
        tmp17.Append(PlayerCarId);
      }
      if (__isset.playerCarVersion)
      {
        if(!__first) { tmp17.Append(", "); }
        __first = false;
        tmp17.Append("PlayerCarVersion: ");
        tmp17.Append(PlayerCarVersion);
      }
      if (TuningPresets != null && __isset.tuningPresets)
      {
        if(!__first) { tmp17.Append(", "); }
        __first = false;
        tmp17.Append("TuningPresets: ");
        tmp17.Append(TuningPresets);
      }
      if (ActiveTuning != null && __isset.activeTuning)
      {
        if(!__first) { tmp17.Append(", "); }
        __first = false;
        tmp17.Append("ActiveTuning: ");
        tmp17.Append(ActiveTuning == null ? "<null>" : ActiveTuning.ToString());
      }
      if (DeleteTuningPresets != null && __isset.deleteTuningPresets)
      {
        if(!__first) { tmp17.Append(", "); }
        __first = false;
        tmp17.Append("DeleteTuningPresets: ");
        tmp17.Append(DeleteTuningPresets);
      }
      tmp17.Append(")");
      return tmp17.ToString();
    }

  }

}
