/*
 * Carries the client configuration for crew racer works as a Thrift struct with one field, a map
 * from work type to CrewRacerWorkConfig. The setter raises __isset.worksConfig, and Write emits
 * the map only when that flag is set and the reference is non-null. Read rebuilds the map, handing
 * each value to CrewRacerWorkConfig.Read. Equals and GetHashCode look at the map only when its
 * flag is set.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Client config for CrewHuntingRace
  /// </summary>
  [Serializable]
  public class CrewRacerConfig : TBase
  {
    private Dictionary<CrewRacerWorkType, CrewRacerWorkConfig> _worksConfig;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool worksConfig;
    }

    public Dictionary<CrewRacerWorkType, CrewRacerWorkConfig> WorksConfig
    {
      get
      {
        return _worksConfig;
      }
      set
      {
        __isset.worksConfig = true;
        this._worksConfig = value;
      }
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
        // Field 1 with any type other than Map, and every other ID, is skipped, which leaves
        // WorksConfig unchanged.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Map) {
              {
                // Replacing the dictionary before the loop means a second Read discards earlier
                // entries. Repeated keys keep the last value read.
                WorksConfig = new Dictionary<CrewRacerWorkType, CrewRacerWorkConfig>();
                TMap _map6 = iprot.ReadMapBegin();
                for( int _i7 = 0; _i7 < _map6.Count; ++_i7)
                {
                  // Keys come off the wire as raw I32 values and are cast without checking that
                  // they name a defined work type.
                  CrewRacerWorkType _key8 = (CrewRacerWorkType)iprot.ReadI32();
                  CrewRacerWorkConfig _val9 = new CrewRacerWorkConfig();
                  _val9.Read (iprot);
                  WorksConfig[_key8] = _val9;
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
      TStruct struc = new TStruct("CrewRacerConfig");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (WorksConfig != null && __isset.worksConfig) {
        field.Name = "worksConfig";
        field.Type = TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // Each value's Write is called directly, so every value in the dictionary must be
          // non-null.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, WorksConfig.Count));
          foreach (CrewRacerWorkType _iter10 in WorksConfig.Keys)
          {
            oprot.WriteI32((int)_iter10);
            WorksConfig[_iter10].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      var other = that as CrewRacerConfig;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Both sides must agree on whether the map is set. An unset map matches any other unset map
      // whatever the stored contents.
      return ((__isset.worksConfig == other.__isset.worksConfig) && ((!__isset.worksConfig) || (TCollections.Equals(WorksConfig, other.WorksConfig))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // With one field the hash is 0 when unset. When set it is the collection hash XOR-ed onto
        // 0*397 = 0, which leaves that hash unchanged.
        hashcode = (hashcode * 397) ^ (!__isset.worksConfig ? 0 : TCollections.GetHashCode(WorksConfig));
      }
      return hashcode;
    }

    public override string ToString()
    {
      TStringBuilder __sb = new TStringBuilder("CrewRacerConfig(");
      bool __first = true;
      if (WorksConfig != null && __isset.worksConfig) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("WorksConfig: ");
        __sb.Append(WorksConfig);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
