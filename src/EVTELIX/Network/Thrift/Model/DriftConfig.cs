/*
 * Carries a version number, one nested DriftRaceConfig and a map from DriftSceneKey to DriftScene,
 * and moves them to and from a Thrift protocol stream. Property setters raise flags in __isset,
 * and Write, Equals, GetHashCode and ToString treat a field as present only when its flag is set.
 * Read hands the nested struct and each map key and value to their own Read methods, and Write
 * mirrors this through their Write methods, so both ends must agree on field IDs 1, 3 and 4.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// DriftConfig contains some admin settings from the drift game mode.
  /// 
  /// Attributes:
  ///  - Version
  ///  - DriftRaceConfig
  ///  - Scenes
  /// </summary>
  [Serializable]
  public class DriftConfig : TBase
  {
    private int _version;
    private DriftRaceConfig _driftRaceConfig;
    /// <summary>
    /// Lookups in this map depend on whatever equality DriftSceneKey defines, since its instances
    /// are the keys.
    /// </summary>
    private Dictionary<DriftSceneKey, DriftScene> _scenes;

    [Serializable]
    public struct Isset {
      public bool version;
      public bool driftRaceConfig;
      public bool scenes;
    }

    public DriftConfig() {
    }

    public int Version {
      get {
        return _version;
      }
      set {
        __isset.version = true;
        this._version = value;
      }
    }

    public DriftRaceConfig DriftRaceConfig {
      get {
        return _driftRaceConfig;
      }
      set {
        __isset.driftRaceConfig = true;
        this._driftRaceConfig = value;
      }
    }

    /// <summary>
    /// Singleplayer
    /// </summary>
    public Dictionary<DriftSceneKey, DriftScene> Scenes {
      get {
        return _scenes;
      }
      set {
        __isset.scenes = true;
        this._scenes = value;
      }
    }


    /// <summary>
    /// Setters only ever raise these flags; clearing one by hand removes that field from Write and
    /// from comparisons.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// No case handles ID 2, so a field 2 in the stream falls through to default and is skipped.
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
              Version = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              // The new instance is stored before it is read, so if its Read throws, the property
              // already holds a partly filled object.
              DriftRaceConfig = new DriftRaceConfig();
              DriftRaceConfig.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Map) {
              {
                // A new dictionary replaces any previous one rather than merging into it, so
                // scenes from an earlier Read on this instance are dropped.
                Scenes = new Dictionary<DriftSceneKey, DriftScene>();
                TMap _map46 = iprot.ReadMapBegin();
                // The entry count comes from the map header. Each iteration reads one key struct,
                // then one value struct, in that order.
                for( int _i47 = 0; _i47 < _map46.Count; ++_i47)
                {
                  DriftSceneKey _key48;
                  DriftScene _val49;
                  _key48 = new DriftSceneKey();
                  _key48.Read(iprot);
                  _val49 = new DriftScene();
                  _val49.Read(iprot);
                  // Uses indexer assignment rather than Add, so a repeated key keeps the last
                  // value instead of throwing; for example, three entries with two equal keys
                  // leave two scenes.
                  Scenes[_key48] = _val49;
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
      TStruct struc = new TStruct("DriftConfig");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.version) {
        field.Name = "version";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Version);
        oprot.WriteFieldEnd();
      }
      if (DriftRaceConfig != null && __isset.driftRaceConfig) {
        field.Name = "driftRaceConfig";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        DriftRaceConfig.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Scenes != null && __isset.scenes) {
        field.Name = "scenes";
        field.Type = TType.Map;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header declares both key and value as structs and gives the current count, so the
          // loop that follows must write exactly that many pairs.
          oprot.WriteMapBegin(new TMap(TType.Struct, TType.Struct, Scenes.Count));
          // Walks the keys and looks up each value again. Pair order follows dictionary
          // enumeration, and Read's loop does not depend on that order.
          foreach (DriftSceneKey _iter50 in Scenes.Keys)
          {
            _iter50.Write(oprot);
            Scenes[_iter50].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as DriftConfig;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Scenes are compared as collections through TCollections.Equals, while the nested config
      // uses its own Equals through object.Equals.
      return ((__isset.version == other.__isset.version) && ((!__isset.version) || (System.Object.Equals(Version, other.Version))))
        && ((__isset.driftRaceConfig == other.__isset.driftRaceConfig) && ((!__isset.driftRaceConfig) || (System.Object.Equals(DriftRaceConfig, other.DriftRaceConfig))))
        && ((__isset.scenes == other.__isset.scenes) && ((!__isset.scenes) || (TCollections.Equals(Scenes, other.Scenes))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Example: with only Version set to 3, this step gives 3, and the next two steps give 3 *
        // 397 = 1191, then 1191 * 397 = 472827.
        hashcode = (hashcode * 397) ^ (!__isset.version ? 0 : (Version.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.driftRaceConfig || DriftRaceConfig == null ? 0 : (DriftRaceConfig.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.scenes ? 0 : (TCollections.GetHashCode(Scenes)));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("DriftConfig(");
      bool __first = true;
      if (__isset.version) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Version: ");
        __sb.Append(Version);
      }
      if (DriftRaceConfig != null && __isset.driftRaceConfig) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftRaceConfig: ");
        __sb.Append(DriftRaceConfig== null ? "<null>" : DriftRaceConfig.ToString());
      }
      if (Scenes != null && __isset.scenes) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Scenes: ");
        __sb.Append((ICollection)Scenes);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
