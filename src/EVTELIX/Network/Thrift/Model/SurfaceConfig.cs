/*
 * Defines a Thrift struct holding one optional map from a Surface enum to a SurfaceDetails struct,
 * with wire field ID 1. The Surfaces setter sets the single __isset flag. Read rebuilds the
 * dictionary from the stream, and Write sends it back as a map with i32 keys and struct values.
 * Equals and GetHashCode compare the map through TCollections when the flag is set.
 */
using System;

namespace EVTELIX.Network.Thrift.Model {
    using System;
    using System.Collections.Generic;
    using global::Thrift;
    using global::Thrift.Collections;
    using global::Thrift.Protocol;
    using global::Thrift.Transport;

    [Serializable]
    public class SurfaceConfig : TBase
    {
        /// <summary>
        /// Keys go on the wire as i32 values of the Surface enum, and values as nested
        /// SurfaceDetails structs.
        /// </summary>
        private Dictionary<Surface, SurfaceDetails> _surfaces;

        public Isset __isset;
        [Serializable]
        public struct Isset {
            public bool surfaces;
        }

        public SurfaceConfig() {
        }

        public Dictionary<Surface, SurfaceDetails> Surfaces
        {
            get
            {
                return _surfaces;
            }
            set
            {
                __isset.surfaces = true;
                this._surfaces = value;
            }
        }

        /// <summary>
        /// Reads fields until Stop. Only ID 1 with map type is accepted, and everything else is
        /// skipped to keep the stream aligned.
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
                        if (field.Type == TType.Map) {
                            {
                                // Assigning a new dictionary sets the flag and discards any
                                // earlier entries, so an empty map on the wire leaves Surfaces set
                                // but empty.
                                Surfaces = new Dictionary<Surface, SurfaceDetails>();
                                TMap _map14 = iprot.ReadMapBegin();
                                for( int _i15 = 0; _i15 < _map14.Count; ++_i15)
                                {
                                    Surface _key16;
                                    SurfaceDetails _val17;
                                    // Each entry is read as key then value, the order Write uses.
                                    // The cast keeps integers that match no Surface member.
                                    _key16 = (Surface)iprot.ReadI32();
                                    _val17 = new SurfaceDetails();
                                    _val17.Read(iprot);
                                    // The indexer overwrites instead of throwing, so when a key
                                    // repeats the last value wins and Count ends up below the
                                    // header's count.
                                    Surfaces[_key16] = _val17;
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

        /// <summary>
        /// Writes field 1 only when the map is non-null and flagged, then writes the stop marker
        /// that ends the reader's loop.
        /// </summary>
        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("SurfaceConfig");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            if (Surfaces != null && __isset.surfaces) {
                field.Name = "surfaces";
                field.Type = TType.Map;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                {
                    // The header's count must equal the number of key/value pairs written below,
                    // because the reader loops exactly that many times.
                    oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Surfaces.Count));
                    foreach (Surface _iter18 in Surfaces.Keys)
                    {
                        oprot.WriteI32((int)_iter18);
                        // Each value is looked up by its key and written right after the key,
                        // matching the key-then-value order in Read.
                        Surfaces[_iter18].Write(oprot);
                    }
                    oprot.WriteMapEnd();
                }
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Equal when the flags match and, if set, TCollections.Equals reports the maps equal.
        /// </summary>
        public override bool Equals(object that) {
            var other = that as SurfaceConfig;
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return ((__isset.surfaces == other.__isset.surfaces) && ((!__isset.surfaces) || (TCollections.Equals(Surfaces, other.Surfaces))));
        }

        /// <summary>
        /// With the flag unset the hash is 0; otherwise it is the TCollections hash of the map.
        /// </summary>
        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.surfaces) ? 0 : (TCollections.GetHashCode(Surfaces)));
            }
            return hashcode;
        }

        /// <summary>
        /// Prints the map only when it is non-null and flagged; otherwise the result is
        /// "SurfaceConfig()".
        /// </summary>
        public override string ToString() {
            var __sb = new TStringBuilder("SurfaceConfig(");
            bool __first = true;
            if (Surfaces != null && __isset.surfaces) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Surfaces: ");
                __sb.Append(Surfaces);
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }
}
