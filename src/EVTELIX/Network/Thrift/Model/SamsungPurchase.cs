/*
 * Carries seven optional fields of a purchase record (five strings, a nested SpecialOffer struct
 * and a PurchaseSource code) as a Thrift struct that is read from and written to a protocol
 * stream. Each property setter records presence in __isset; Read assigns through those setters,
 * and Write, Equals, GetHashCode and ToString decide per field from the flags whether to send,
 * compare, hash or print it. The wire IDs used are 1, 4, 5, 7, 8, 9 and 10, so a field with any
 * other ID is skipped on read.
 */
namespace EVTELIX.Network.Thrift.Model {
    [System.Serializable]
    public class SamsungPurchase : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
        private string _itemId;
        private string _orderId;
        private string _purchaseToken;
        private string _originalJson;
        private SpecialOffer _specialOffer;
        private string _verificationJson;
        private PurchaseSource _source;
        /// <summary>
        /// Presence flags; all start false and no code here resets them. A flag is set even when
        /// null is assigned, and Write and ToString then leave that field out while Equals still
        /// compares it as present.
        /// </summary>
        public SamsungPurchase.Isset __isset;
        public SamsungPurchase() {
        }
        /// <summary>
        /// Like the other setters, assigning any value, null included, marks the field as set; the
        /// getter returns null until a value is read or assigned.
        /// </summary>
        public string ItemId {
            get {
                return this._itemId;
            }
            set {
                this.__isset.itemId = true;
                this._itemId = value;
            }
        }
        public string OrderId {
            get {
                return this._orderId;
            }
            set {
                this.__isset.orderId = true;
                this._orderId = value;
            }
        }
        public string PurchaseToken {
            get {
                return this._purchaseToken;
            }
            set {
                this.__isset.purchaseToken = true;
                this._purchaseToken = value;
            }
        }
        public string OriginalJson {
            get {
                return this._originalJson;
            }
            set {
                this.__isset.originalJson = true;
                this._originalJson = value;
            }
        }
        public SpecialOffer SpecialOffer {
            get {
                return this._specialOffer;
            }
            set {
                this.__isset.specialOffer = true;
                this._specialOffer = value;
            }
        }
        public string VerificationJson {
            get {
                return this._verificationJson;
            }
            set {
                this.__isset.verificationJson = true;
                this._verificationJson = value;
            }
        }
        /// <summary>
        /// Returns the default PurchaseSource value until set, so __isset.source is the only way to
        /// tell a missing source from one whose code is zero.
        /// </summary>
        public PurchaseSource Source {
            get {
                return this._source;
            }
            set {
                this.__isset.source = true;
                this._source = value;
            }
        }
        /// <summary>
        /// Loops over fields until Stop, accepting them in any order. Strings are taken only from
        /// String-typed fields, the offer only from a Struct field and the source only from an I32
        /// field; a known ID with another type, or an unknown ID such as 2, 3 or 6, is skipped
        /// whole so the next field header is read from the right place. Fields not present in the
        /// stream keep their earlier values and flags.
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
                            if (field.Type == global::Thrift.Protocol.TType.String) {
                                this.ItemId = iprot.ReadString();
                            }
                            else { 
                                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                        }
                        break;
                    case 4:
                        {
                            if (field.Type == global::Thrift.Protocol.TType.String) {
                                this.OrderId = iprot.ReadString();
                            }
                            else { 
                                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                        }
                        break;
                    case 5:
                        {
                            if (field.Type == global::Thrift.Protocol.TType.String) {
                                this.PurchaseToken = iprot.ReadString();
                            }
                            else { 
                                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                        }
                        break;
                    case 7:
                        {
                            if (field.Type == global::Thrift.Protocol.TType.String) {
                                this.OriginalJson = iprot.ReadString();
                            }
                            else { 
                                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                        }
                        break;
                    case 8:
                        {
                            if (field.Type == global::Thrift.Protocol.TType.Struct) {
                                // A new SpecialOffer replaces any earlier one, and reading its
                                // contents is handed to its own Read.
                                this.SpecialOffer = new SpecialOffer();
                                this.SpecialOffer.Read(iprot);
                            }
                            else { 
                                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                        }
                        break;
                    case 9:
                        {
                            if (field.Type == global::Thrift.Protocol.TType.String) {
                                this.VerificationJson = iprot.ReadString();
                            }
                            else { 
                                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                        }
                        break;
                    case 10:
                        {
                            if (field.Type == global::Thrift.Protocol.TType.I32) {
                                // The raw 32-bit integer is cast straight to PurchaseSource; C#
                                // allows enum values outside the named members, so a code this
                                // side doesn't name is kept as a number rather than rejected.
                                this.Source = (PurchaseSource)iprot.ReadI32();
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
        /// Writes flagged fields in ascending ID order. The five strings and the offer are written
        /// only when both flagged and non-null, while Source, a value type, needs only its flag.
        /// All field headers share one TField whose name, type and ID are overwritten before each
        /// write.
        /// </summary>
        public void Write(global::Thrift.Protocol.TProtocol oprot) {
            global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SamsungPurchase");
            oprot.WriteStructBegin(struc);
            global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
            if (this.ItemId != null && this.__isset.itemId) {
                field.Name = "itemId";
                field.Type = global::Thrift.Protocol.TType.String;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(this.ItemId);
                oprot.WriteFieldEnd();
            }
            if (this.OrderId != null && this.__isset.orderId) {
                field.Name = "orderId";
                field.Type = global::Thrift.Protocol.TType.String;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(this.OrderId);
                oprot.WriteFieldEnd();
            }
            if (this.PurchaseToken != null && this.__isset.purchaseToken) {
                field.Name = "purchaseToken";
                field.Type = global::Thrift.Protocol.TType.String;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(this.PurchaseToken);
                oprot.WriteFieldEnd();
            }
            if (this.OriginalJson != null && this.__isset.originalJson) {
                field.Name = "originalJson";
                field.Type = global::Thrift.Protocol.TType.String;
                field.ID = 7;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(this.OriginalJson);
                oprot.WriteFieldEnd();
            }
            if (this.SpecialOffer != null && this.__isset.specialOffer) {
                field.Name = "specialOffer";
                field.Type = global::Thrift.Protocol.TType.Struct;
                field.ID = 8;
                oprot.WriteFieldBegin(field);
                this.SpecialOffer.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (this.VerificationJson != null && this.__isset.verificationJson) {
                field.Name = "verificationJson";
                field.Type = global::Thrift.Protocol.TType.String;
                field.ID = 9;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(this.VerificationJson);
                oprot.WriteFieldEnd();
            }
            if (this.__isset.source) {
                field.Name = "source";
                field.Type = global::Thrift.Protocol.TType.I32;
                field.ID = 10;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32((int)this.Source);
                oprot.WriteFieldEnd();
            }
            // Writes the Stop field that ends the reader's field loop, then closes the struct.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        /// <summary>
        /// Equal means that for each of the seven fields the presence flags match and, where
        /// flagged, the values are equal under Object.Equals; strings compare by content and the
        /// offer through SpecialOffer's Equals. Values behind a false flag are ignored.
        /// </summary>
        public override bool Equals(object that) {
            var value = that as SamsungPurchase;
            if (value == null) {
                return false;
            }
            if (object.ReferenceEquals(this, value)) {
                return true;
            }
            return (((this.__isset.itemId == value.__isset.itemId) && ((!this.__isset.itemId) || (global::System.Object.Equals(this.ItemId, value.ItemId)))) && ((this.__isset.orderId == value.__isset.orderId) && ((!this.__isset.orderId) || (global::System.Object.Equals(this.OrderId, value.OrderId)))) && ((this.__isset.purchaseToken == value.__isset.purchaseToken) && ((!this.__isset.purchaseToken) || (global::System.Object.Equals(this.PurchaseToken, value.PurchaseToken)))) && ((this.__isset.originalJson == value.__isset.originalJson) && ((!this.__isset.originalJson) || (global::System.Object.Equals(this.OriginalJson, value.OriginalJson)))) && ((this.__isset.specialOffer == value.__isset.specialOffer) && ((!this.__isset.specialOffer) || (global::System.Object.Equals(this.SpecialOffer, value.SpecialOffer)))) && ((this.__isset.verificationJson == value.__isset.verificationJson) && ((!this.__isset.verificationJson) || (global::System.Object.Equals(this.VerificationJson, value.VerificationJson)))) && ((this.__isset.source == value.__isset.source) && ((!this.__isset.source) || (global::System.Object.Equals(this.Source, value.Source)))));
        }
        /// <summary>
        /// Multiplies the running value by 397 and XORs in each flagged field's hash in ID order,
        /// with unflagged fields adding 0; unchecked lets it wrap around. With only Source set
        /// (hash s) the result is s, since Source is the last step and nothing is multiplied after
        /// it; with only ItemId set (hash h) it is h*397^6.
        /// </summary>
        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                hashcode = (hashcode * 397) ^ ((!this.__isset.itemId) ? 0 : (this.ItemId.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!this.__isset.orderId) ? 0 : (this.OrderId.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!this.__isset.purchaseToken) ? 0 : (this.PurchaseToken.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!this.__isset.originalJson) ? 0 : (this.OriginalJson.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!this.__isset.specialOffer) ? 0 : (this.SpecialOffer.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!this.__isset.verificationJson) ? 0 : (this.VerificationJson.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!this.__isset.source) ? 0 : (this.Source.GetHashCode()));
            }
            return hashcode;
        }
        /// <summary>
        /// Prints flagged fields in ID order as "Name: value" pairs inside "SamsungPurchase(...)",
        /// with __first suppressing the leading comma; null strings and a null offer are left out
        /// even when flagged. The token and both JSON strings are written out verbatim, so the
        /// resulting text contains them in full.
        /// </summary>
        public override string ToString() {
            var sb = new global::Thrift.Collections.TStringBuilder("SamsungPurchase(");
            bool __first = true;
            if (this.ItemId != null && this.__isset.itemId) {
                if (!__first) { sb.Append(", "); }
                __first = false;
                sb.Append("ItemId: ");
                sb.Append(this.ItemId);
            }
            if (this.OrderId != null && this.__isset.orderId) {
                if (!__first) { sb.Append(", "); }
                __first = false;
                sb.Append("OrderId: ");
                sb.Append(this.OrderId);
            }
            if (this.PurchaseToken != null && this.__isset.purchaseToken) {
                if (!__first) { sb.Append(", "); }
                __first = false;
                sb.Append("PurchaseToken: ");
                sb.Append(this.PurchaseToken);
            }
            if (this.OriginalJson != null && this.__isset.originalJson) {
                if (!__first) { sb.Append(", "); }
                __first = false;
                sb.Append("OriginalJson: ");
                sb.Append(this.OriginalJson);
            }
            if (this.SpecialOffer != null && this.__isset.specialOffer) {
                if (!__first) { sb.Append(", "); }
                __first = false;
                sb.Append("SpecialOffer: ");
                sb.Append(this.SpecialOffer== null ? "<null>" : this.SpecialOffer.ToString());
            }
            if (this.VerificationJson != null && this.__isset.verificationJson) {
                if (!__first) { sb.Append(", "); }
                __first = false;
                sb.Append("VerificationJson: ");
                sb.Append(this.VerificationJson);
            }
            // Source has no null check because it is a value type; it is printed whenever flagged,
            // even when it holds the zero value.
            if (this.__isset.source) {
                if (!__first) { sb.Append(", "); }
                __first = false;
                sb.Append("Source: ");
                sb.Append(this.Source);
            }
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Serializable like the enclosing class, so the flags are kept alongside the values when
        /// the object goes through .NET serialization.
        /// </summary>
        [System.Serializable]
        public struct Isset {
            public bool itemId;
            public bool orderId;
            public bool purchaseToken;
            public bool originalJson;
            public bool specialOffer;
            public bool verificationJson;
            public bool source;
        }
    }
}
