/*
 * Defines a Thrift struct describing a subscription: an enum type, five 32-bit time values, three
 * premium amounts, one nested PurchaseProduct, and a list of PurchaseProduct. The property setters
 * mark the matching __isset flags. Read fills the properties from the stream, and Write emits only
 * the flagged fields in ascending ID order. Wire IDs run from 1 to 7 and then from 9 to 12. ID 8
 * is neither read nor written, so on input it is skipped like any unknown ID. Equals, GetHashCode
 * and ToString use the same flags, and they compare the list through TCollections.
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
    public class Subscription : TBase
    {
        /// <summary>
        /// Sent on the wire as an i32 and cast back to the enum on read.
        /// </summary>
        private SubscriptionType _type;
        /// <summary>
        /// The time fields are plain 32-bit integers on the wire. Their meaning and units are not
        /// interpreted anywhere in this class.
        /// </summary>
        private int _timeActivated;
        private int _timeExpire;
        private int _timeLastReward;
        private int _timeNextReward;
        private int _timeNextRewardLost;
        private PurchaseProduct _productObsolete;
        private int _lastRewardedPremiumAmount;
        private int _premiumAmountReward;
        private int _premiumAmountFinalBonus;
        /// <summary>
        /// Field 12. Read replaces any existing list with a new one. Write sends the elements in
        /// list order with the current Count.
        /// </summary>
        private List<PurchaseProduct> _products;

        /// <summary>
        /// One flag per field. Setters only set flags to true, so clearing a field means writing
        /// this public struct directly. A field whose flag is false is left out of Write, Equals,
        /// GetHashCode and ToString.
        /// </summary>
        public Isset __isset;
        [Serializable]
        public struct Isset {
            public bool type;
            public bool timeActivated;
            public bool timeExpire;
            public bool timeLastReward;
            public bool timeNextReward;
            public bool timeNextRewardLost;
            public bool productObsolete;
            public bool lastRewardedPremiumAmount;
            public bool premiumAmountReward;
            public bool premiumAmountFinalBonus;
            public bool products;
        }

        /// <summary>
        /// All flags start false, so an empty instance serializes as just the struct header and the
        /// stop marker.
        /// </summary>
        public Subscription() {
        }

        public SubscriptionType Type
        {
            get
            {
                return _type;
            }
            set
            {
                // Every setter follows this order: mark the flag, then store the value. Setting a
                // property to its default value still counts as set.
                __isset.type = true;
                this._type = value;
            }
        }

        public int TimeActivated
        {
            get
            {
                return _timeActivated;
            }
            set
            {
                __isset.timeActivated = true;
                this._timeActivated = value;
            }
        }

        public int TimeExpire
        {
            get
            {
                return _timeExpire;
            }
            set
            {
                __isset.timeExpire = true;
                this._timeExpire = value;
            }
        }

        public int TimeLastReward
        {
            get
            {
                return _timeLastReward;
            }
            set
            {
                __isset.timeLastReward = true;
                this._timeLastReward = value;
            }
        }

        public int TimeNextReward
        {
            get
            {
                return _timeNextReward;
            }
            set
            {
                __isset.timeNextReward = true;
                this._timeNextReward = value;
            }
        }

        public int TimeNextRewardLost
        {
            get
            {
                return _timeNextRewardLost;
            }
            set
            {
                __isset.timeNextRewardLost = true;
                this._timeNextRewardLost = value;
            }
        }

        public PurchaseProduct ProductObsolete
        {
            get
            {
                return _productObsolete;
            }
            set
            {
                __isset.productObsolete = true;
                this._productObsolete = value;
            }
        }

        public int LastRewardedPremiumAmount
        {
            get
            {
                return _lastRewardedPremiumAmount;
            }
            set
            {
                __isset.lastRewardedPremiumAmount = true;
                this._lastRewardedPremiumAmount = value;
            }
        }

        public int PremiumAmountReward
        {
            get
            {
                return _premiumAmountReward;
            }
            set
            {
                __isset.premiumAmountReward = true;
                this._premiumAmountReward = value;
            }
        }

        public int PremiumAmountFinalBonus
        {
            get
            {
                return _premiumAmountFinalBonus;
            }
            set
            {
                __isset.premiumAmountFinalBonus = true;
                this._premiumAmountFinalBonus = value;
            }
        }

        /// <summary>
        /// Assigning null still sets the flag. Write and ToString then skip the field because they
        /// also check for null, while Equals and GetHashCode go by the flag alone.
        /// </summary>
        public List<PurchaseProduct> Products
        {
            get
            {
                return _products;
            }
            set
            {
                __isset.products = true;
                this._products = value;
            }
        }

        /// <summary>
        /// Loops over field headers until Stop and dispatches on field ID. A value is accepted only
        /// when its wire type matches; mismatches and unknown IDs are skipped whole, which keeps
        /// the stream aligned. Fields absent from the stream keep their earlier values and flags,
        /// so reading into a reused instance can mix old and new data.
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
                            // The cast does not check that the integer names a SubscriptionType
                            // member, so out-of-range values are kept as is.
                            Type = (SubscriptionType)iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.I32) {
                            TimeActivated = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.I32) {
                            TimeExpire = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.I32) {
                            TimeLastReward = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.I32) {
                            TimeNextReward = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == TType.I32) {
                            TimeNextRewardLost = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.Struct) {
                            // Builds a new nested struct each time, and that struct's Read
                            // consumes the value through to its own stop marker.
                            ProductObsolete = new PurchaseProduct();
                            ProductObsolete.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // After 7 the next handled ID is 9. A field tagged 8 reaches the default
                    // branch and is skipped.
                    case 9:
                        if (field.Type == TType.I32) {
                            LastRewardedPremiumAmount = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 10:
                        if (field.Type == TType.I32) {
                            PremiumAmountReward = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 11:
                        if (field.Type == TType.I32) {
                            PremiumAmountFinalBonus = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 12:
                        // The inner block scopes the list header and loop variables to this case.
                        if (field.Type == TType.List) {
                            {
                                // Assigning a new list through the property sets the flag before
                                // any element is read. An empty list on the wire therefore leaves
                                // Products set and empty, not null.
                                Products = new List<PurchaseProduct>();
                                // The list header supplies the element count. The element type in
                                // the header is not checked here, and each element is read as a
                                // PurchaseProduct struct.
                                TList _list27 = iprot.ReadListBegin();
                                for( int _i28 = 0; _i28 < _list27.Count; ++_i28)
                                {
                                    PurchaseProduct _elem29 = new PurchaseProduct();
                                    _elem29 = new PurchaseProduct();
                                    // Each element consumes one complete nested struct, so a
                                    // header count of 3 means exactly three struct reads before
                                    // ReadListEnd.
                                    _elem29.Read(iprot);
                                    Products.Add(_elem29);
                                }
                                // Closes the list before ReadFieldEnd, matching the nesting that
                                // Write produces.
                                iprot.ReadListEnd();
                            }
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown IDs are skipped so that data from a peer with extra fields can still
                    // be read.
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                // Runs after every field, skipped or not, to keep the protocol's field bookkeeping
                // balanced.
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Writes the flagged fields in ascending ID order, reusing one TField whose name, type and
        /// ID are overwritten before each header. The int and enum fields need only their flag.
        /// ProductObsolete and Products also need a non-null value.
        /// </summary>
        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("Subscription");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            if (__isset.type) {
                field.Name = "type";
                field.Type = TType.I32;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                // The enum goes out as its underlying integer, mirroring the cast in Read.
                oprot.WriteI32((int)Type);
                oprot.WriteFieldEnd();
            }
            if (__isset.timeActivated) {
                field.Name = "timeActivated";
                field.Type = TType.I32;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(TimeActivated);
                oprot.WriteFieldEnd();
            }
            if (__isset.timeExpire) {
                field.Name = "timeExpire";
                field.Type = TType.I32;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(TimeExpire);
                oprot.WriteFieldEnd();
            }
            if (__isset.timeLastReward) {
                field.Name = "timeLastReward";
                field.Type = TType.I32;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(TimeLastReward);
                oprot.WriteFieldEnd();
            }
            if (__isset.timeNextReward) {
                field.Name = "timeNextReward";
                field.Type = TType.I32;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(TimeNextReward);
                oprot.WriteFieldEnd();
            }
            if (__isset.timeNextRewardLost) {
                field.Name = "timeNextRewardLost";
                field.Type = TType.I32;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(TimeNextRewardLost);
                oprot.WriteFieldEnd();
            }
            // A struct field is written as a header followed by the nested struct's own Write
            // output.
            if (ProductObsolete != null && __isset.productObsolete) {
                field.Name = "productObsolete";
                field.Type = TType.Struct;
                field.ID = 7;
                oprot.WriteFieldBegin(field);
                ProductObsolete.Write(oprot);
                oprot.WriteFieldEnd();
            }
            // ID 9 follows ID 7 directly, so the stream never carries ID 8.
            if (__isset.lastRewardedPremiumAmount) {
                field.Name = "lastRewardedPremiumAmount";
                field.Type = TType.I32;
                field.ID = 9;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(LastRewardedPremiumAmount);
                oprot.WriteFieldEnd();
            }
            if (__isset.premiumAmountReward) {
                field.Name = "premiumAmountReward";
                field.Type = TType.I32;
                field.ID = 10;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(PremiumAmountReward);
                oprot.WriteFieldEnd();
            }
            if (__isset.premiumAmountFinalBonus) {
                field.Name = "premiumAmountFinalBonus";
                field.Type = TType.I32;
                field.ID = 11;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(PremiumAmountFinalBonus);
                oprot.WriteFieldEnd();
            }
            // A set but null list produces no field at all, so a reader keeps whatever Products it
            // already had.
            if (Products != null && __isset.products) {
                field.Name = "products";
                field.Type = TType.List;
                field.ID = 12;
                oprot.WriteFieldBegin(field);
                {
                    // The header declares struct elements and the current Count. The loop must
                    // then write exactly that many elements, or the reader's count-driven loop
                    // loses alignment.
                    oprot.WriteListBegin(new TList(TType.Struct, Products.Count));
                    foreach (PurchaseProduct _iter30 in Products)
                    {
                        _iter30.Write(oprot);
                    }
                    oprot.WriteListEnd();
                }
                oprot.WriteFieldEnd();
            }
            // The stop marker ends the field loop in Read on the receiving side.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Equal only when every flag matches and each set field's values match. Unset fields are
        /// ignored even if their backing values differ. ProductObsolete goes through
        /// System.Object.Equals, which handles null on either side and otherwise calls the
        /// instance's Equals. Products is compared through TCollections.Equals instead of by list
        /// reference.
        /// </summary>
        public override bool Equals(object that) {
            var other = that as Subscription;
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return ((__isset.type == other.__isset.type) && ((!__isset.type) || (System.Object.Equals(Type, other.Type))))
                && ((__isset.timeActivated == other.__isset.timeActivated) && ((!__isset.timeActivated) || (System.Object.Equals(TimeActivated, other.TimeActivated))))
                && ((__isset.timeExpire == other.__isset.timeExpire) && ((!__isset.timeExpire) || (System.Object.Equals(TimeExpire, other.TimeExpire))))
                && ((__isset.timeLastReward == other.__isset.timeLastReward) && ((!__isset.timeLastReward) || (System.Object.Equals(TimeLastReward, other.TimeLastReward))))
                && ((__isset.timeNextReward == other.__isset.timeNextReward) && ((!__isset.timeNextReward) || (System.Object.Equals(TimeNextReward, other.TimeNextReward))))
                && ((__isset.timeNextRewardLost == other.__isset.timeNextRewardLost) && ((!__isset.timeNextRewardLost) || (System.Object.Equals(TimeNextRewardLost, other.TimeNextRewardLost))))
                && ((__isset.productObsolete == other.__isset.productObsolete) && ((!__isset.productObsolete) || (System.Object.Equals(ProductObsolete, other.ProductObsolete))))
                && ((__isset.lastRewardedPremiumAmount == other.__isset.lastRewardedPremiumAmount) && ((!__isset.lastRewardedPremiumAmount) || (System.Object.Equals(LastRewardedPremiumAmount, other.LastRewardedPremiumAmount))))
                && ((__isset.premiumAmountReward == other.__isset.premiumAmountReward) && ((!__isset.premiumAmountReward) || (System.Object.Equals(PremiumAmountReward, other.PremiumAmountReward))))
                && ((__isset.premiumAmountFinalBonus == other.__isset.premiumAmountFinalBonus) && ((!__isset.premiumAmountFinalBonus) || (System.Object.Equals(PremiumAmountFinalBonus, other.PremiumAmountFinalBonus))))
                && ((__isset.products == other.__isset.products) && ((!__isset.products) || (TCollections.Equals(Products, other.Products))));
        }

        /// <summary>
        /// Folds the fields in ID order as hash = hash * 397 ^ fieldHash, with 0 for unset fields
        /// and wraparound allowed by unchecked. For example, with only PremiumAmountFinalBonus = 5
        /// set, field 11 yields 5 and field 12 yields 5 * 397 = 1985.
        /// </summary>
        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.type) ? 0 : (Type.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.timeActivated) ? 0 : (TimeActivated.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.timeExpire) ? 0 : (TimeExpire.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.timeLastReward) ? 0 : (TimeLastReward.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.timeNextReward) ? 0 : (TimeNextReward.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.timeNextRewardLost) ? 0 : (TimeNextRewardLost.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.productObsolete) ? 0 : (ProductObsolete.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.lastRewardedPremiumAmount) ? 0 : (LastRewardedPremiumAmount.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.premiumAmountReward) ? 0 : (PremiumAmountReward.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.premiumAmountFinalBonus) ? 0 : (PremiumAmountFinalBonus.GetHashCode()));
                // The list hash comes from TCollections rather than List.GetHashCode, which keeps
                // it in line with the TCollections.Equals comparison above.
                hashcode = (hashcode * 397) ^ ((!__isset.products) ? 0 : (TCollections.GetHashCode(Products)));
            }
            return hashcode;
        }

        /// <summary>
        /// Prints the same fields Write would emit, as "Name: value" pairs separated by commas. For
        /// example, with only TimeExpire = 100 set the output is "Subscription(TimeExpire: 100)".
        /// </summary>
        public override string ToString() {
            var __sb = new TStringBuilder("Subscription(");
            bool __first = true;
            if (__isset.type) {
                // __first suppresses the separator before the first field that is printed,
                // whichever field that turns out to be.
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Type: ");
                __sb.Append(Type);
            }
            if (__isset.timeActivated) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("TimeActivated: ");
                __sb.Append(TimeActivated);
            }
            if (__isset.timeExpire) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("TimeExpire: ");
                __sb.Append(TimeExpire);
            }
            if (__isset.timeLastReward) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("TimeLastReward: ");
                __sb.Append(TimeLastReward);
            }
            if (__isset.timeNextReward) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("TimeNextReward: ");
                __sb.Append(TimeNextReward);
            }
            if (__isset.timeNextRewardLost) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("TimeNextRewardLost: ");
                __sb.Append(TimeNextRewardLost);
            }
            if (ProductObsolete != null && __isset.productObsolete) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ProductObsolete: ");
                __sb.Append(ProductObsolete== null ? "<null>" : ProductObsolete.ToString());
            }
            if (__isset.lastRewardedPremiumAmount) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("LastRewardedPremiumAmount: ");
                __sb.Append(LastRewardedPremiumAmount);
            }
            if (__isset.premiumAmountReward) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PremiumAmountReward: ");
                __sb.Append(PremiumAmountReward);
            }
            if (__isset.premiumAmountFinalBonus) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PremiumAmountFinalBonus: ");
                __sb.Append(PremiumAmountFinalBonus);
            }
            if (Products != null && __isset.products) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Products: ");
                // The list is handed to TStringBuilder.Append as an object, so its text depends on
                // that method's formatting.
                __sb.Append(Products);
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }
}
