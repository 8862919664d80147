/*
 * Holds one list of integers as field 1 of a Thrift struct and moves it to and from a TProtocol
 * stream. The property setter marks the list present, Read builds a fresh list and fills it
 * element by element, and Write sends it as a counted I32 list. Equality and hashing are handed to
 * TCollections rather than applied to the list reference.
 */
using System.Collections.Generic;

namespace EVTELIX.Network.Thrift.Model
{
    [System.Serializable]
    public class TeamWarsConfig : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
    {
        /// <summary>
        /// The list is held by reference, so changes made through the list returned by the getter
        /// change what Write sends.
        /// </summary>
        private List<int> _mapSectorSignificanceLevelIncomes;

        public TeamWarsConfig()
        {
        }

        public TeamWarsConfig.Isset __isset;
        [System.Serializable]
        public struct Isset
        {
            public bool mapSectorSignificanceLevelIncomes;
        }

        public List<int> MapSectorSignificanceLevelIncomes
        {
            get
            {
                return this._mapSectorSignificanceLevelIncomes;
            }
            // Assigning null also sets the flag. Write and ToString then skip the field, because
            // they also require a non-null list, while Equals still treats it as present.
            set
            {
                this.__isset.mapSectorSignificanceLevelIncomes = true;
                this._mapSectorSignificanceLevelIncomes = value;
            }
        }

        /// <summary>
        /// A field 1 typed as anything but List is skipped, as is every other ID; if the field is
        /// absent, the current list and flag are left untouched.
        /// </summary>
        public void Read(global::Thrift.Protocol.TProtocol iprot)
        {
            iprot.ReadStructBegin();
            for (;;)
            {
                global::Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == global::Thrift.Protocol.TType.Stop)
                {
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        if (field.Type == global::Thrift.Protocol.TType.List)
                        {
                            {
                                // A new list replaces any previous one before decoding, so a
                                // repeated read does not append to old contents.
                                this.MapSectorSignificanceLevelIncomes = new List<int>();
                                // The header's Count decides how many I32 values are read; a count
                                // of 0 yields an empty list that is still marked present.
                                global::Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                                {
                                    int _elem2 = 0;
                                    _elem2 = iprot.ReadI32();
                                    this.MapSectorSignificanceLevelIncomes.Add(_elem2);
                                }
                                iprot.ReadListEnd();
                            }
                        }
                        else
                        {
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    default:
                        global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        public void Write(global::Thrift.Protocol.TProtocol oprot)
        {
            global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("TeamWarsConfig");
            oprot.WriteStructBegin(struc);
            global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
            // The null check keeps a flagged null list away from Count and the loop, and a cleared
            // flag hides even a non-null list.
            if (this.MapSectorSignificanceLevelIncomes != null && this.__isset.mapSectorSignificanceLevelIncomes)
            {
                field.Name = "mapSectorSignificanceLevelIncomes";
                field.Type = global::Thrift.Protocol.TType.List;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                {
                    // The list header declares element type I32 and the current Count, then the
                    // elements follow in list order. For [10, 20, 30] that is a header with count
                    // 3 followed by three I32 writes.
                    oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.I32, MapSectorSignificanceLevelIncomes.Count));
                    foreach (int _iter3 in this.MapSectorSignificanceLevelIncomes)
                    {
                        oprot.WriteI32(_iter3);
                    }
                    oprot.WriteListEnd();
                }
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Equal when both flags agree and, if set, TCollections.Equals accepts the two lists; null
        /// or another type gives false.
        /// </summary>
        public override bool Equals(object that)
        {
            TeamWarsConfig other = that as TeamWarsConfig;
            if (other == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, other))
            {
                return true;
            }
            return ((this.__isset.mapSectorSignificanceLevelIncomes == other.__isset.mapSectorSignificanceLevelIncomes) && ((!this.__isset.mapSectorSignificanceLevelIncomes) || (global::Thrift.Collections.TCollections.Equals(this.MapSectorSignificanceLevelIncomes, other.MapSectorSignificanceLevelIncomes))));
        }

        /// <summary>
        /// An unset list contributes 0, giving a hash of 0. A set list goes through
        /// TCollections.GetHashCode, the same helper family Equals uses, which keeps the two
        /// consistent.
        /// </summary>
        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                hashcode = (hashcode * 397) ^ (!__isset.mapSectorSignificanceLevelIncomes ? 0 : global::Thrift.Collections.TCollections.GetHashCode(MapSectorSignificanceLevelIncomes));
            }
            return hashcode;
        }

        /// <summary>
        /// Prints "TeamWarsConfig()" when the list is unset or null.
        /// </summary>
        public override string ToString()
        {
            global::Thrift.Collections.TStringBuilder __sb = new global::Thrift.Collections.TStringBuilder("TeamWarsConfig(");
            bool __first = true;
            if (this.MapSectorSignificanceLevelIncomes != null && __isset.mapSectorSignificanceLevelIncomes)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("MapSectorSignificanceLevelIncomes: ");
                // The cast to ICollection selects the collection overload of Append for the list.
                __sb.Append((System.Collections.ICollection)this.MapSectorSignificanceLevelIncomes);
            }
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
