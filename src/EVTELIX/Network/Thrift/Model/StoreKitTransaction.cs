/*
 * Defines a Thrift struct for a StoreKit transaction with six optional fields: three strings, a
 * 32-bit quantity, a nested SpecialOffer struct and a PurchaseSource enum sent as an i32. Each
 * property setter records in the shared __isset flags that the field has been assigned. Read fills
 * the properties from a protocol stream, and Write emits only the fields whose flag is set.
 * Equals, GetHashCode and ToString read the same flags, so an unset field is ignored even if its
 * backing value is non-default. A caller sets properties or calls Read first, then calls Write or
 * compares the instances.
 */
using System;

namespace EVTELIX.Network.Thrift.Model {
    using System;
    using global::Thrift;
    using global::Thrift.Collections;
    using global::Thrift.Protocol;
    using global::Thrift.Transport;

    /// <summary>
    /// Wire field IDs run from 1 to 6 in declaration order, and Read and Write must agree on every
    /// ID and type pairing.
    /// </summary>
    [Serializable]
    public class StoreKitTransaction : TBase
    {
        private string _productIdentifier;
        private string _transactionIdentifier;
        private string _base64EncodedTransactionReceipt;
        private int _quantity;
        private SpecialOffer _specialOffer;
        private PurchaseSource _source;

        /// <summary>
        /// One flag per field. The property setters only ever set a flag to true, so the only way
        /// to clear one is to assign this public struct directly. Write, Equals, GetHashCode and
        /// ToString all treat a field whose flag is false as absent.
        /// </summary>
        public Isset __isset;
        [Serializable]
        public struct Isset {
            public bool productIdentifier;
            public bool transactionIdentifier;
            public bool base64EncodedTransactionReceipt;
            public bool quantity;
            public bool specialOffer;
            public bool source;
        }

        /// <summary>
        /// Every flag starts false, so a new instance with no properties set writes only the struct
        /// header and the stop marker.
        /// </summary>
        public StoreKitTransaction() {
        }

        public string ProductIdentifier
        {
            get
            {
                return _productIdentifier;
            }
            set
            {
                // The flag is set even when value is null. Write and ToString still omit a null
                // string because they also test for null.
                __isset.productIdentifier = true;
                this._productIdentifier = value;
            }
        }

        public string TransactionIdentifier
        {
            get
            {
                return _transactionIdentifier;
            }
            set
            {
                __isset.transactionIdentifier = true;
                this._transactionIdentifier = value;
            }
        }

        public string Base64EncodedTransactionReceipt
        {
            get
            {
                return _base64EncodedTransactionReceipt;
            }
            set
            {
                __isset.base64EncodedTransactionReceipt = true;
                this._base64EncodedTransactionReceipt = value;
            }
        }

        /// <summary>
        /// The flag is what separates an explicit 0 from an unset quantity, because both leave
        /// _quantity at 0.
        /// </summary>
        public int Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                __isset.quantity = true;
                this._quantity = value;
            }
        }

        public SpecialOffer SpecialOffer
        {
            get
            {
                return _specialOffer;
            }
            set
            {
                __isset.specialOffer = true;
                this._specialOffer = value;
            }
        }

        public PurchaseSource Source
        {
            get
            {
                return _source;
            }
            set
            {
                __isset.source = true;
                this._source = value;
            }
        }

        /// <summary>
        /// Reads field headers until the Stop marker and dispatches on field ID. The value is taken
        /// only when the wire type matches the expected type; otherwise it is skipped, so the
        /// stream stays aligned on the next header. Assigning through the properties sets the
        /// flags. Fields missing from the stream keep their earlier values and flags.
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
                        if (field.Type == TType.String) {
                            ProductIdentifier = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.String) {
                            TransactionIdentifier = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.String) {
                            Base64EncodedTransactionReceipt = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.I32) {
                            Quantity = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.Struct) {
                            // A fresh instance replaces any earlier one. Its own Read consumes the
                            // nested struct up to and including that struct's stop marker.
                            SpecialOffer = new SpecialOffer();
                            SpecialOffer.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == TType.I32) {
                            // A C# enum cast does not validate the value, so an integer that
                            // matches no PurchaseSource member is stored unchanged.
                            Source = (PurchaseSource)iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown IDs are skipped so that a peer with extra fields can still be read.
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                // Called after every field, including skipped ones, so the protocol's per-field
                // state stays balanced.
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Emits fields in ascending ID order and reuses a single TField, overwriting its name,
        /// type and ID before each header. Reference fields need a non-null value and a set flag;
        /// the int and enum fields need only the flag.
        /// </summary>
        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("StoreKitTransaction");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            if (ProductIdentifier != null && __isset.productIdentifier) {
                field.Name = "productIdentifier";
                field.Type = TType.String;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(ProductIdentifier);
                oprot.WriteFieldEnd();
            }
            if (TransactionIdentifier != null && __isset.transactionIdentifier) {
                field.Name = "transactionIdentifier";
                field.Type = TType.String;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(TransactionIdentifier);
                oprot.WriteFieldEnd();
            }
            if (Base64EncodedTransactionReceipt != null && __isset.base64EncodedTransactionReceipt) {
                field.Name = "base64EncodedTransactionReceipt";
                field.Type = TType.String;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Base64EncodedTransactionReceipt);
                oprot.WriteFieldEnd();
            }
            if (__isset.quantity) {
                field.Name = "quantity";
                field.Type = TType.I32;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(Quantity);
                oprot.WriteFieldEnd();
            }
            if (SpecialOffer != null && __isset.specialOffer) {
                field.Name = "specialOffer";
                field.Type = TType.Struct;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                SpecialOffer.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (__isset.source) {
                field.Name = "source";
                field.Type = TType.I32;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32((int)Source);
                oprot.WriteFieldEnd();
            }
            // The stop marker is what ends the while loop in Read on the receiving side.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Two instances are equal only when every flag matches and, for each set field, the values
        /// match. For example, one instance with quantity unset and another with Quantity
        /// explicitly set to 0 are not equal, even though both hold 0.
        /// </summary>
        public override bool Equals(object that) {
            var other = that as StoreKitTransaction;
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return ((__isset.productIdentifier == other.__isset.productIdentifier) && ((!__isset.productIdentifier) || (System.Object.Equals(ProductIdentifier, other.ProductIdentifier))))
                && ((__isset.transactionIdentifier == other.__isset.transactionIdentifier) && ((!__isset.transactionIdentifier) || (System.Object.Equals(TransactionIdentifier, other.TransactionIdentifier))))
                && ((__isset.base64EncodedTransactionReceipt == other.__isset.base64EncodedTransactionReceipt) && ((!__isset.base64EncodedTransactionReceipt) || (System.Object.Equals(Base64EncodedTransactionReceipt, other.Base64EncodedTransactionReceipt))))
                && ((__isset.quantity == other.__isset.quantity) && ((!__isset.quantity) || (System.Object.Equals(Quantity, other.Quantity))))
                && ((__isset.specialOffer == other.__isset.specialOffer) && ((!__isset.specialOffer) || (System.Object.Equals(SpecialOffer, other.SpecialOffer))))
                && ((__isset.source == other.__isset.source) && ((!__isset.source) || (System.Object.Equals(Source, other.Source))));
        }

        /// <summary>
        /// Folds each field in ID order as hash = hash * 397 ^ fieldHash, using 0 for unset fields,
        /// and lets unchecked arithmetic wrap. For example, with only Quantity = 3 set, fields 1 to
        /// 3 leave 0, field 4 gives 3, field 5 gives 1191 and field 6 gives 472827.
        /// </summary>
        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.productIdentifier) ? 0 : (ProductIdentifier.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.transactionIdentifier) ? 0 : (TransactionIdentifier.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.base64EncodedTransactionReceipt) ? 0 : (Base64EncodedTransactionReceipt.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.quantity) ? 0 : (Quantity.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.specialOffer) ? 0 : (SpecialOffer.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.source) ? 0 : (Source.GetHashCode()));
            }
            return hashcode;
        }

        /// <summary>
        /// Lists the same fields that Write would emit, separated by commas. For example, with only
        /// Quantity = 3 set the result is "StoreKitTransaction(Quantity: 3)".
        /// </summary>
        public override string ToString() {
            var __sb = new TStringBuilder("StoreKitTransaction(");
            bool __first = true;
            if (ProductIdentifier != null && __isset.productIdentifier) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ProductIdentifier: ");
                __sb.Append(ProductIdentifier);
            }
            if (TransactionIdentifier != null && __isset.transactionIdentifier) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("TransactionIdentifier: ");
                __sb.Append(TransactionIdentifier);
            }
            if (Base64EncodedTransactionReceipt != null && __isset.base64EncodedTransactionReceipt) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Base64EncodedTransactionReceipt: ");
                __sb.Append(Base64EncodedTransactionReceipt);
            }
            if (__isset.quantity) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Quantity: ");
                __sb.Append(Quantity);
            }
            if (SpecialOffer != null && __isset.specialOffer) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("SpecialOffer: ");
                __sb.Append(SpecialOffer== null ? "<null>" : SpecialOffer.ToString());
            }
            if (__isset.source) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Source: ");
                __sb.Append(Source);
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }
}
