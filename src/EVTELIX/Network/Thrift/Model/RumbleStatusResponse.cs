/*
 * Holds five optional fields of a Thrift response struct (an error code and four nested structs)
 * and moves them to and from a Thrift protocol stream. Each property setter marks its field in
 * __isset, and Read fills fields through those setters, so after a read the flags record which
 * fields arrived. Write, Equals, GetHashCode and ToString all consult those flags, so a field that
 * was never assigned is not sent, compared, hashed or printed. Nested structs are read and written
 * by calling their own Read and Write in the middle of this struct's field loop.
 */
namespace EVTELIX.Network.Thrift.Model {
    [System.Serializable]
    public class RumbleStatusResponse : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
        private ResponseError _error;
        private Profile _profile;
        private RumbleStatus _status;
        private RaceAwardResult _awardResult;
        private RumbleQuest _quest;
        /// <summary>
        /// Presence flags, one per field. Being a struct, it starts with every flag false, and
        /// nothing in this class clears a flag once set, so assigning null to a property still
        /// counts as set. The field is public, so callers can change a flag without touching the
        /// value.
        /// </summary>
        public RumbleStatusResponse.Isset __isset;
        public RumbleStatusResponse() {
        }
        /// <summary>
        /// The getter returns the default ResponseError value until one is assigned or read, so
        /// only __isset.error tells a missing error code from a received zero.
        /// </summary>
        public ResponseError Error {
            get {
                return this._error;
            }
            set {
                this.__isset.error = true;
                this._error = value;
            }
        }
        public Profile Profile {
            get {
                return this._profile;
            }
            set {
                this.__isset.profile = true;
                this._profile = value;
            }
        }
        public RumbleStatus Status {
            get {
                return this._status;
            }
            set {
                this.__isset.status = true;
                this._status = value;
            }
        }
        public RaceAwardResult AwardResult {
            get {
                return this._awardResult;
            }
            set {
                this.__isset.awardResult = true;
                this._awardResult = value;
            }
        }
        public RumbleQuest Quest {
            get {
                return this._quest;
            }
            set {
                this.__isset.quest = true;
                this._quest = value;
            }
        }
        /// <summary>
        /// Reads fields until the Stop marker, so their order on the wire doesn't matter. Only IDs
        /// 1, 2, 3, 4 and 6 are kept; any other ID, or a known ID arriving with an unexpected type,
        /// is skipped whole so the stream stays aligned for the next field header. Fields absent
        /// from the stream keep whatever value and flag this instance already had, since nothing is
        /// reset first.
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
                            if (field.Type == global::Thrift.Protocol.TType.I32) {
                                this.Error = (ResponseError)iprot.ReadI32();
                            }
                            else { 
                                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                        }
                        break;
                    case 2:
                        {
                            if (field.Type == global::Thrift.Protocol.TType.Struct) {
                                // A fresh instance is made for each arriving struct, so an earlier
                                // Profile object is replaced rather than filled in place.
                                this.Profile = new Profile();
                                this.Profile.Read(iprot);
                            }
                            else { 
                                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                        }
                        break;
                    case 3:
                        {
                            if (field.Type == global::Thrift.Protocol.TType.Struct) {
                                this.Status = new RumbleStatus();
                                this.Status.Read(iprot);
                            }
                            else { 
                                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                        }
                        break;
                    case 4:
                        {
                            if (field.Type == global::Thrift.Protocol.TType.Struct) {
                                this.AwardResult = new RaceAwardResult();
                                this.AwardResult.Read(iprot);
                            }
                            else { 
                                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                        }
                        break;
                    case 6:
                        {
                            if (field.Type == global::Thrift.Protocol.TType.Struct) {
                                this.Quest = new RumbleQuest();
                                this.Quest.Read(iprot);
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
        /// <summary>
        /// Emits fields in ascending ID order, each only when flagged. The error code is written
        /// whenever its flag is set, while the struct fields also need a non-null value, so a
        /// struct field set to null is left out. One TField object is reused for every header; only
        /// its name, type and ID change between fields.
        /// </summary>
        public void Write(global::Thrift.Protocol.TProtocol oprot) {
            global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("RumbleStatusResponse");
            oprot.WriteStructBegin(struc);
            global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
            if (this.__isset.error) {
                field.Name = "error";
                field.Type = global::Thrift.Protocol.TType.I32;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32((int)this.Error);
                oprot.WriteFieldEnd();
            }
            if (this.Profile != null && this.__isset.profile) {
                field.Name = "profile";
                field.Type = global::Thrift.Protocol.TType.Struct;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                this.Profile.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (this.Status != null && this.__isset.status) {
                field.Name = "status";
                field.Type = global::Thrift.Protocol.TType.Struct;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                this.Status.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (this.AwardResult != null && this.__isset.awardResult) {
                field.Name = "awardResult";
                field.Type = global::Thrift.Protocol.TType.Struct;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                this.AwardResult.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (this.Quest != null && this.__isset.quest) {
                field.Name = "quest";
                field.Type = global::Thrift.Protocol.TType.Struct;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                this.Quest.Write(oprot);
                oprot.WriteFieldEnd();
            }
            // The Stop marker is what ends Read's loop on the receiving side; without it a reader
            // would go on reading past this struct.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        /// <summary>
        /// Two instances are equal when, field by field, their presence flags match and, for
        /// flagged fields, the values match under Object.Equals, which treats two nulls as equal.
        /// Values behind a false flag are ignored, and nested structs compare through their own
        /// Equals.
        /// </summary>
        public override bool Equals(object that) {
            var value = that as RumbleStatusResponse;
            if (value == null) {
                return false;
            }
            if (object.ReferenceEquals(this, value)) {
                return true;
            }
            return (((this.__isset.error == value.__isset.error) && ((!this.__isset.error) || (global::System.Object.Equals(this.Error, value.Error)))) && ((this.__isset.profile == value.__isset.profile) && ((!this.__isset.profile) || (global::System.Object.Equals(this.Profile, value.Profile)))) && ((this.__isset.status == value.__isset.status) && ((!this.__isset.status) || (global::System.Object.Equals(this.Status, value.Status)))) && ((this.__isset.awardResult == value.__isset.awardResult) && ((!this.__isset.awardResult) || (global::System.Object.Equals(this.AwardResult, value.AwardResult)))) && ((this.__isset.quest == value.__isset.quest) && ((!this.__isset.quest) || (global::System.Object.Equals(this.Quest, value.Quest)))));
        }
        /// <summary>
        /// Folds each field into the running value by multiplying by 397 and XOR-ing in the field's
        /// hash, with unset or null fields adding 0; unchecked lets the multiplication wrap instead
        /// of throwing. For example, with only Error set and its hash h, the five steps give h,
        /// h*397, h*397^2, h*397^3 and finally h*397^4.
        /// </summary>
        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                hashcode = (hashcode * 397) ^ ((!this.__isset.error) ? 0 : (this.Error.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!this.__isset.profile || this.Profile == null) ? 0 : (this.Profile.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!this.__isset.status || this.Status == null) ? 0 : (this.Status.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!this.__isset.awardResult || this.AwardResult == null) ? 0 : (this.AwardResult.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!this.__isset.quest || this.Quest == null) ? 0 : (this.Quest.GetHashCode()));
            }
            return hashcode;
        }
        /// <summary>
        /// Builds text such as "RumbleStatusResponse(Error: ..., Status: ...)", listing flagged
        /// fields in ID order, where struct fields also need a non-null value. __first keeps a
        /// comma from being placed before the first entry, and an instance with nothing set prints
        /// "RumbleStatusResponse()".
        /// </summary>
        public override string ToString() {
            var sb = new global::Thrift.Collections.TStringBuilder("RumbleStatusResponse(");
            bool __first = true;
            if (this.__isset.error) {
                if (!__first) { sb.Append(", "); }
                __first = false;
                sb.Append("Error: ");
                sb.Append(this.Error);
            }
            if (this.Profile != null && this.__isset.profile) {
                if (!__first) { sb.Append(", "); }
                __first = false;
                sb.Append("Profile: ");
                sb.Append(this.Profile == null ? "<null>" : this.Profile.ToString());
            }
            if (this.Status != null && this.__isset.status) {
                if (!__first) { sb.Append(", "); }
                __first = false;
                sb.Append("Status: ");
                sb.Append(this.Status== null ? "<null>" : this.Status.ToString());
            }
            if (this.AwardResult != null && this.__isset.awardResult) {
                if (!__first) { sb.Append(", "); }
                __first = false;
                sb.Append("AwardResult: ");
                sb.Append(this.AwardResult== null ? "<null>" : this.AwardResult.ToString());
            }
            if (this.Quest != null && this.__isset.quest) {
                if (!__first) { sb.Append(", "); }
                __first = false;
                sb.Append("Quest: ");
                sb.Append(this.Quest== null ? "<null>" : this.Quest.ToString());
            }
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Marked serializable like the enclosing class, so the presence flags are kept with the
        /// values when the object goes through .NET serialization.
        /// </summary>
        [System.Serializable]
        public struct Isset {
            public bool error;
            public bool profile;
            public bool status;
            public bool awardResult;
            public bool quest;
        }
    }
}
