/*
 * Describes a tuning setup made of two maps, one from tuning parameter to a parameter config
 * struct and one from level to integer, and moves it over a Thrift protocol as fields 1 and 2.
 * Read dispatches on field ID, rebuilds each map and hands each parameter config to that type's
 * own Read. Write emits the present fields in ID order. Presence flags, raised through the
 * property setters, drive Write, Equals, GetHashCode and ToString. A map that was never assigned
 * counts as absent, while an assigned empty map is still written, with a zero count.
 */
namespace EVTELIX.Network.Thrift.Model
{
  [global::System.Serializable]
  public class SuspensionTuningConfig : global::Thrift.Protocol.TBase
  {
    /// <summary>
    /// Each value is a nested struct serialized by its own Read and Write. No value may be null
    /// when Write runs, since each value is asked to write itself.
    /// </summary>
    private global::System.Collections.Generic.Dictionary<global::EVTELIX.Network.Thrift.Model.SuspensionTuningParameter, global::EVTELIX.Network.Thrift.Model.SuspensionTuningParameterConfig> _parameters;
    /// <summary>
    /// Level values are plain 32-bit integers, written and read with no range check.
    /// </summary>
    private global::System.Collections.Generic.Dictionary<global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel, int> _levels;
    /// <summary>
    /// There is one presence flag per field. The setters raise them, Read included, and this class
    /// never clears them.
    /// </summary>
    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool parameters;
      public bool levels;
    }

    public SuspensionTuningConfig() {
    }

    public global::System.Collections.Generic.Dictionary<global::EVTELIX.Network.Thrift.Model.SuspensionTuningParameter, global::EVTELIX.Network.Thrift.Model.SuspensionTuningParameterConfig> Parameters
    {
      get
      {
        return _parameters;
      }
      set
      {
        // Setting null still raises the flag. Write and ToString then skip the field because of
        // their null test, while Equals and GetHashCode use the flag alone.
        __isset.parameters = true;
        this._parameters = value;
      }
    }

    public global::System.Collections.Generic.Dictionary<global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel, int> Levels
    {
      get
      {
        return _levels;
      }
      set
      {
        __isset.levels = true;
        this._levels = value;
      }
    }

    /// <summary>
    /// Fields may come in any order or more than once. Each occurrence of a map field rebuilds the
    /// whole dictionary and replaces the one read before it.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        global::Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == global::Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // If field 1 has any wire type other than Map, it is skipped and Parameters keeps
            // whatever it held before.
            if (field.Type == global::Thrift.Protocol.TType.Map) {
              {
                Parameters = new global::System.Collections.Generic.Dictionary<global::EVTELIX.Network.Thrift.Model.SuspensionTuningParameter, global::EVTELIX.Network.Thrift.Model.SuspensionTuningParameterConfig>();
                global::Thrift.Protocol.TMap _map231 = iprot.ReadMapBegin();
                for( int _i232 = 0; _i232 < _map231.Count; ++_i232)
                {
                  global::EVTELIX.Network.Thrift.Model.SuspensionTuningParameter _key233;
                  global::EVTELIX.Network.Thrift.Model.SuspensionTuningParameterConfig _val234;
                  // The key is a raw cast, so an integer with no matching enum member still
                  // becomes a key.
                  _key233 = (global::EVTELIX.Network.Thrift.Model.SuspensionTuningParameter)iprot.ReadI32();
                  {
                    _val234 = new global::EVTELIX.Network.Thrift.Model.SuspensionTuningParameterConfig();
                    _val234.Read(iprot);
                  }
                  // Duplicate parameter keys overwrite each other, so the last config read for a
                  // key is the one kept.
                  Parameters[_key233] = _val234;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == global::Thrift.Protocol.TType.Map) {
              {
                Levels = new global::System.Collections.Generic.Dictionary<global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel, int>();
                global::Thrift.Protocol.TMap _map235 = iprot.ReadMapBegin();
                for( int _i236 = 0; _i236 < _map235.Count; ++_i236)
                {
                  global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel _key237;
                  int _val238;
                  _key237 = (global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel)iprot.ReadI32();
                  // The key is read first and then the value, matching Write, which emits each
                  // entry as key then value.
                  _val238 = iprot.ReadI32();
                  Levels[_key237] = _val238;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // This runs after every field, skipped ones included, so field boundaries stay matched.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Present fields are written in ID order, 1 then 2. A Stop marker always closes the struct, so
    /// an object with nothing set becomes an empty struct.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SuspensionTuningConfig");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused, and its Name, Type and ID are overwritten before each
      // WriteFieldBegin.
      global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
      if (Parameters != null && __isset.parameters) {
        field.Name = "parameters";
        field.Type = global::Thrift.Protocol.TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares I32 keys and Struct values and takes its count from Count. The
          // entries written must match that count, so Parameters must not change during Write.
          oprot.WriteMapBegin(new global::Thrift.Protocol.TMap(global::Thrift.Protocol.TType.I32, global::Thrift.Protocol.TType.Struct, Parameters.Count));
          foreach (global::EVTELIX.Network.Thrift.Model.SuspensionTuningParameter _iter239 in Parameters.Keys)
          {
            oprot.WriteI32((int)_iter239);
            Parameters[_iter239].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Levels != null && __isset.levels) {
        field.Name = "levels";
        field.Type = global::Thrift.Protocol.TType.Map;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // Both key and value are I32, so Read can parse each entry as two consecutive integers.
          oprot.WriteMapBegin(new global::Thrift.Protocol.TMap(global::Thrift.Protocol.TType.I32, global::Thrift.Protocol.TType.I32, Levels.Count));
          foreach (global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel _iter240 in Levels.Keys)
          {
            oprot.WriteI32((int)_iter240);
            oprot.WriteI32(Levels[_iter240]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as SuspensionTuningConfig;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // The two objects must agree on each presence flag, and values are compared only where both
      // are set. Data behind a cleared flag never affects equality.
      return ((__isset.parameters == other.__isset.parameters) && ((!__isset.parameters) || (global::Thrift.Collections.TCollections.Equals(Parameters, other.Parameters))))
        && ((__isset.levels == other.__isset.levels) && ((!__isset.levels) || (global::Thrift.Collections.TCollections.Equals(Levels, other.Levels))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // For example, if the parameters hash is 1 and the levels hash is 2, the first step gives
        // 0*397 XOR 1 = 1 and the second gives 1*397 XOR 2 = 399. An unset field contributes 0,
        // which matches Equals ignoring it.
        hashcode = (hashcode * 397) ^ ((!__isset.parameters) ? (0) : (global::Thrift.Collections.TCollections.GetHashCode(Parameters)));
        hashcode = (hashcode * 397) ^ ((!__isset.levels) ? (0) : (global::Thrift.Collections.TCollections.GetHashCode(Levels)));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new global::Thrift.Collections.TStringBuilder("SuspensionTuningConfig(");
      bool __first = true;
      // Only fields that are both flagged and non-null are listed. A ", " goes before a field only
      // once __first has been cleared.
      if (Parameters != null && __isset.parameters) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Parameters: ");
        __sb.Append(Parameters);
      }
      if (Levels != null && __isset.levels) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Levels: ");
        __sb.Append(Levels);
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
