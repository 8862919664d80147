/*
 * Holds a place-and-prize record of four optional Thrift fields: a place number, a nested Prize, a
 * color and a bank distribution percent. Each property setter raises a matching flag in __isset.
 * Write, Equals, GetHashCode and ToString all consult those flags, so only fields that were
 * assigned take part. Read fills the object from a protocol stream through the same setters, so
 * decoded fields end up flagged exactly as if they had been assigned in code.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
    [Serializable]
    public class PlacePrize : TBase, TAbstractBase
    {
        private int _place;
        private Prize _prize;
        private int _color;
        private int _bankDistributionPercent;

        public int Place
        {
            get
            {
                return _place;
            }
            set
            {
                __isset.place = true;
                this._place = value;
            }
        }

        public Prize Prize
        {
            get
            {
                return _prize;
            }
            set
            {
                __isset.prize = true;
                this._prize = value;
            }
        }

        public int Color
        {
            get
            {
                return _color;
            }
            set
            {
                __isset.color = true;
                this._color = value;
            }
        }

        public int BankDistributionPercent
        {
            get
            {
                return _bankDistributionPercent;
            }
            set
            {
                __isset.bankDistributionPercent = true;
                this._bankDistributionPercent = value;
            }
        }


        /// <summary>
        /// Public flag set recording which fields hold a value. Clearing a flag by hand hides that
        /// field from Write, Equals, GetHashCode and ToString without changing the stored value.
        /// </summary>
        public Isset __isset;
        [Serializable]
        public struct Isset
        {
            public bool place;
            public bool prize;
            public bool color;
            public bool bankDistributionPercent;
        }

        /// <summary>
        /// All flags start false, so a fresh instance writes only the field stop marker and equals
        /// any other fresh instance.
        /// </summary>
        public PlacePrize()
        {
        }

        /// <summary>
        /// Flags are only ever raised here, never cleared. Reusing an instance keeps earlier values
        /// and flags for any field missing from the incoming data.
        /// </summary>
        public void Read(TProtocol iprot)
        {
            iprot.ReadStructBegin();
            while (true)
            {
                TField field = iprot.ReadFieldBegin();
                // The Stop marker is the only exit from the loop. A stream that ends without one
                // leaves the loop to whatever the protocol does at end of input.
                if (field.Type == TType.Stop)
                {
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        // A known ID with an unexpected wire type is skipped rather than rejected,
                        // so its flag stays as it was.
                        if (field.Type == TType.I32)
                        {
                            Place = iprot.ReadI32();
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.Struct)
                        {
                            // A new Prize is built before decoding, so a nested struct never
                            // merges into a previously held object.
                            Prize = new Prize();
                            Prize.Read(iprot);
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.I32)
                        {
                            Color = iprot.ReadI32();
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.I32)
                        {
                            BankDistributionPercent = iprot.ReadI32();
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown field IDs are skipped, which lets newer senders add fields without
                    // breaking this reader.
                    default:
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("PlacePrize");
            oprot.WriteStructBegin(struc);
            // One TField instance is reused for every field, with its name, type and ID
            // overwritten before each write.
            TField field = new TField();
            if (__isset.place)
            {
                field.Name = "place";
                field.Type = TType.I32;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(Place);
                oprot.WriteFieldEnd();
            }
            // The prize is written only if it is both flagged and non-null, so a flagged null
            // prize is silently left out of the output.
            if (Prize != null && __isset.prize)
            {
                field.Name = "prize";
                field.Type = TType.Struct;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                Prize.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (__isset.color)
            {
                field.Name = "color";
                field.Type = TType.I32;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(Color);
                oprot.WriteFieldEnd();
            }
            if (__isset.bankDistributionPercent)
            {
                field.Name = "bankDistributionPercent";
                field.Type = TType.I32;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(BankDistributionPercent);
                oprot.WriteFieldEnd();
            }
            // The stop marker ends the struct so that Read on the other side can leave its loop.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override bool Equals(object that)
        {
            var other = that as PlacePrize;
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Both objects must agree on each flag, and values are compared only where the flag is
            // set. For example, two instances with place unset but different stored places compare
            // equal. Object.Equals treats two null prizes as equal.
            return ((__isset.place == other.__isset.place) && ((!__isset.place) || (System.Object.Equals(Place, other.Place))))
                && ((__isset.prize == other.__isset.prize) && ((!__isset.prize) || (System.Object.Equals(Prize, other.Prize))))
                && ((__isset.color == other.__isset.color) && ((!__isset.color) || (System.Object.Equals(Color, other.Color))))
                && ((__isset.bankDistributionPercent == other.__isset.bankDistributionPercent) && ((!__isset.bankDistributionPercent) || (System.Object.Equals(BankDistributionPercent, other.BankDistributionPercent))));
        }

        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                // Each step multiplies by 397 and XORs in the next field, with unset fields
                // counting as 0, and unchecked lets overflow wrap. For example, with only place
                // set to 2: 2, then 794, then 315218, then 125141546.
                hashcode = (hashcode * 397) ^ (!__isset.place ? 0 : Place.GetHashCode());
                // A flagged null prize hashes as 0, which keeps the hash consistent with Equals
                // treating two flagged null prizes as equal.
                hashcode = (hashcode * 397) ^ (!__isset.prize || Prize == null ? 0 : Prize.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.color ? 0 : Color.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.bankDistributionPercent ? 0 : BankDistributionPercent.GetHashCode());
            }
            return hashcode;
        }

        public override string ToString() {
            TStringBuilder __sb = new TStringBuilder("PlacePrize(");
            // The first appended field clears __first, so every later field is preceded by a
            // comma. For example, with place 1 and color 3 set, the output is "PlacePrize(Place:
            // 1, Color: 3)".
            bool __first = true;
            if (__isset.place) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Place: ");
                __sb.Append(Place);
            }
            if (Prize != null && __isset.prize) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Prize: ");
                __sb.Append(Prize== null ? "<null>" : Prize.ToString());
            }
            if (__isset.color) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Color: ");
                __sb.Append(Color);
            }
            if (__isset.bankDistributionPercent) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("BankDistributionPercent: ");
                __sb.Append(BankDistributionPercent);
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}
