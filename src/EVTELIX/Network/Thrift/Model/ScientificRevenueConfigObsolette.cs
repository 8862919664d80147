/*
 * Wraps a single optional boolean as a Thrift struct with field ID 1, using setter-driven presence
 * flags, a field loop in Read, a flag-guarded Write, and flag-aware Equals, GetHashCode and
 * ToString. When the flag is unset the struct is written as nothing but a Stop marker, and reading
 * that back leaves Enabled false with no flag set.
 */
namespace EVTELIX.Network.Thrift.Model {
    [System.Serializable]
    public class ScientificRevenueConfigObsolette : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
        private bool _enabled;
        public ScientificRevenueConfigObsolette.Isset __isset;
        public ScientificRevenueConfigObsolette() {
        }
        /// <summary>
        /// The getter returns false when nothing was assigned, so only __isset.enabled tells an
        /// explicit false from an absent field.
        /// </summary>
        public bool Enabled {
            get {
                return this._enabled;
            }
            set {
                this.__isset.enabled = true;
                this._enabled = value;
            }
        }
        /// <summary>
        /// Accepts Enabled only from field 1 with Bool type; anything else, including field 1 with
        /// another type, is skipped so reading can go on to the Stop marker.
        /// </summary>
        public void Read(global::Thrift.Protocol.TProtocol iprot) {
            iprot.ReadStructBegin();
            while (true) {
                global::Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == global::Thrift.Protocol.TType.Stop) { 
                    break;
                }
                switch (field.ID) {
                    case 1:
                        {
                            if (field.Type == global::Thrift.Protocol.TType.Bool) {
                                this.Enabled = iprot.ReadBool();
                            }
                            else { 
                                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                        }
                        break;
                    default:
                        {
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }
        public void Write(global::Thrift.Protocol.TProtocol oprot) {
            global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ScientificRevenueConfigObsolette");
            oprot.WriteStructBegin(struc);
            global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
            if (this.__isset.enabled) {
                field.Name = "enabled";
                field.Type = global::Thrift.Protocol.TType.Bool;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteBool(this.Enabled);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        public override bool Equals(object that) {
            var value = that as ScientificRevenueConfigObsolette;
            if (value == null) {
                return false;
            }
            if (object.ReferenceEquals(this, value)) {
                return true;
            }
            // Two instances are equal when both lack the flag, or both have it and hold the same
            // value; an unset instance never equals a set one, even one set to false.
            return (((this.__isset.enabled == value.__isset.enabled) && ((!this.__isset.enabled) || (global::System.Object.Equals(this.Enabled, value.Enabled)))));
        }
        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                // With only one field the result is the bool's hash when set, or 0 when unset,
                // since the starting 0 times 397 stays 0.
                hashcode = (hashcode * 397) ^ ((!this.__isset.enabled) ? 0 : (this.Enabled.GetHashCode()));
            }
            return hashcode;
        }
        public override string ToString() {
            var sb = new global::Thrift.Collections.TStringBuilder("ScientificRevenueConfigObsolette(");
            bool __first = true;
            // An unset instance prints as "ScientificRevenueConfigObsolette()"; a set one shows
            // its Enabled value, false included.
            if (this.__isset.enabled) {
                if (!__first) { sb.Append(", "); }
                __first = false;
                sb.Append("Enabled: ");
                sb.Append(this.Enabled);
            }
            sb.Append(")");
            return sb.ToString();
        }

        [System.Serializable]
        public struct Isset {
            public bool enabled;
        }
    }
}
