/*
 * Holds a two-level lookup, from tuning type to tuning level to a per-level attribute struct, and
 * moves it to and from a Thrift protocol stream as field 1. Read walks the stream field by field
 * and rebuilds both dictionary levels. It hands each leaf value to that attribute's own Read.
 * Write emits the same nesting with matching key and value type codes. A presence flag records
 * whether the map was ever assigned, and Write, Equals, GetHashCode and ToString all check it, so
 * an unassigned map counts as absent rather than empty.
 */
namespace EVTELIX.Network.Thrift.Model
{
  [global::System.Serializable]
  public class SuspensionTuningAttributes : global::Thrift.Protocol.TBase
  {
    /// <summary>
    /// The outer key is the tuning type and the inner key is the level. Each inner dictionary must
    /// be non-null for Write to succeed, because Write reads each one's Count.
    /// </summary>
    private global::System.Collections.Generic.Dictionary<global::EVTELIX.Network.Thrift.Model.SuspensionTuningType, global::System.Collections.Generic.Dictionary<global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel, global::EVTELIX.Network.Thrift.Model.SuspensionTuningAttribute>> _attributes;
    /// <summary>
    /// Presence flags are raised by the property setter, which Read also goes through. Nothing in
    /// this class clears them.
    /// </summary>
    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool attributes;
    }

    public SuspensionTuningAttributes() {
    }

    public global::System.Collections.Generic.Dictionary<global::EVTELIX.Network.Thrift.Model.SuspensionTuningType, global::System.Collections.Generic.Dictionary<global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel, global::EVTELIX.Network.Thrift.Model.SuspensionTuningAttribute>> Attributes
    {
      get
      {
        return _attributes;
      }
      set
      {
        // Assigning raises the flag even when the value is null. Write and ToString still skip the
        // field because they also test for null, but Equals and GetHashCode look only at the flag.
        __isset.attributes = true;
        this._attributes = value;
      }
    }

    /// <summary>
    /// Fields may arrive in any order and a Stop marker ends the loop. An unknown ID, or field 1
    /// with a wire type other than Map, is skipped, so the stream stays aligned and the field stays
    /// unset.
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
            if (field.Type == global::Thrift.Protocol.TType.Map) {
              {
                // A fresh dictionary replaces any earlier one, so if field 1 appears twice only
                // the last copy is kept.
                Attributes = new global::System.Collections.Generic.Dictionary<global::EVTELIX.Network.Thrift.Model.SuspensionTuningType, global::System.Collections.Generic.Dictionary<global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel, global::EVTELIX.Network.Thrift.Model.SuspensionTuningAttribute>>();
                global::Thrift.Protocol.TMap _map173 = iprot.ReadMapBegin();
                for( int _i174 = 0; _i174 < _map173.Count; ++_i174)
                {
                  global::EVTELIX.Network.Thrift.Model.SuspensionTuningType _key175;
                  global::System.Collections.Generic.Dictionary<global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel, global::EVTELIX.Network.Thrift.Model.SuspensionTuningAttribute> _val176;
                  // The enum key is a raw cast of the 32-bit integer, so numbers with no matching
                  // enum member are still stored as keys.
                  _key175 = (global::EVTELIX.Network.Thrift.Model.SuspensionTuningType)iprot.ReadI32();
                  {
                    _val176 = new global::System.Collections.Generic.Dictionary<global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel, global::EVTELIX.Network.Thrift.Model.SuspensionTuningAttribute>();
                    global::Thrift.Protocol.TMap _map177 = iprot.ReadMapBegin();
                    for( int _i178 = 0; _i178 < _map177.Count; ++_i178)
                    {
                      global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel _key179;
                      global::EVTELIX.Network.Thrift.Model.SuspensionTuningAttribute _val180;
                      _key179 = (global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel)iprot.ReadI32();
                      {
                        _val180 = new global::EVTELIX.Network.Thrift.Model.SuspensionTuningAttribute();
                        // Each leaf attribute parses its own nested struct from the same stream,
                        // which leaves the stream positioned at the next map key.
                        _val180.Read(iprot);
                      }
                      // Indexer assignment means a duplicate level key in one inner map overwrites
                      // the earlier entry, so the last one read wins.
                      _val176[_key179] = _val180;
                    }
                    iprot.ReadMapEnd();
                  }
                  Attributes[_key175] = _val176;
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
        // This runs for every field, skipped ones included, so field boundaries stay matched.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Field 1 is written only when the map is both flagged and non-null. The Stop marker that Read
    /// relies on is always written, even when field 1 is not.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SuspensionTuningAttributes");
      oprot.WriteStructBegin(struc);
      global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
      if (Attributes != null && __isset.attributes) {
        field.Name = "attributes";
        field.Type = global::Thrift.Protocol.TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken from Count before the loop. The entries written must match
          // it, so the dictionary must not change while Write runs.
          oprot.WriteMapBegin(new global::Thrift.Protocol.TMap(global::Thrift.Protocol.TType.I32, global::Thrift.Protocol.TType.Map, Attributes.Count));
          foreach (global::EVTELIX.Network.Thrift.Model.SuspensionTuningType _iter181 in Attributes.Keys)
          {
            oprot.WriteI32((int)_iter181);
            {
              // The inner map header declares I32 keys and Struct values, which mirrors what Read
              // expects for each level entry.
              oprot.WriteMapBegin(new global::Thrift.Protocol.TMap(global::Thrift.Protocol.TType.I32, global::Thrift.Protocol.TType.Struct, Attributes[_iter181].Count));
              foreach (global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel _iter182 in Attributes[_iter181].Keys)
              {
                oprot.WriteI32((int)_iter182);
                Attributes[_iter181][_iter182].Write(oprot);
              }
              oprot.WriteMapEnd();
            }
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as SuspensionTuningAttributes;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // If neither side has the flag set, the objects are equal whatever they store. A flag
      // mismatch makes them unequal even when the stored maps would compare equal.
      return ((__isset.attributes == other.__isset.attributes) && ((!__isset.attributes) || (global::Thrift.Collections.TCollections.Equals(Attributes, other.Attributes))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Starting from 0, the single step gives 0*397 XOR h, which is simply the map's hash, or 0
        // when the field is unset. The unchecked block lets the multiplication wrap instead of
        // throwing.
        hashcode = (hashcode * 397) ^ ((!__isset.attributes) ? (0) : (global::Thrift.Collections.TCollections.GetHashCode(Attributes)));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new global::Thrift.Collections.TStringBuilder("SuspensionTuningAttributes(");
      bool __first = true;
      // The __first flag inserts ", " only between listed fields, so with this single field it
      // never fires.
      if (Attributes != null && __isset.attributes) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Attributes: ");
        __sb.Append(Attributes);
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
