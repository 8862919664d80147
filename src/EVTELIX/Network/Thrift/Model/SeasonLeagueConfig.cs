/*
 * Holds three optional 32-bit integers and moves them through a Thrift protocol as a struct with
 * field IDs 1 to 3. Each property setter raises its flag in __isset, and Read, Write, Equals,
 * GetHashCode and ToString all consult those flags, so a field counts as present only after it has
 * been assigned or read. Read fills properties from whatever fields arrive until the stop marker
 * and skips unknown IDs or mismatched types. Write emits only flagged fields and then the stop
 * marker, so the byte form and the in-memory flags stay in step.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


namespace EVTELIX.Network.Thrift.Model
{
    /// <summary>
    /// Instances are mutable and carry their own presence flags, so a copy made by serialization
    /// keeps both the values and which of them were set.
    /// </summary>
    [System.Serializable]
    public class SeasonLeagueConfig : TBase, TAbstractBase
    {
        private int _groupSize;
        private int _topPercent;
        private int _tailPercent;

        /// <summary>
        /// One flag per field, needed because a backing int of 0 cannot by itself tell "assigned 0"
        /// from "never assigned": an assigned GroupSize of 0 is written, an unassigned one is
        /// omitted.
        /// </summary>
        [System.Serializable]
        public struct Isset {
            public bool groupSize;
            public bool topPercent;
            public bool tailPercent;
        }

        public int GroupSize
        {
            get
            {
                return _groupSize;
            }
            set
            {
                // Any assignment, even 0, marks the field present; nothing in this class clears a
                // flag, so that takes a direct write to __isset.
                __isset.groupSize = true;
                this._groupSize = value;
            }
        }

        public int TopPercent
        {
            get
            {
                return _topPercent;
            }
            set
            {
                __isset.topPercent = true;
                this._topPercent = value;
            }
        }

        public int TailPercent
        {
            get
            {
                return _tailPercent;
            }
            set
            {
                __isset.tailPercent = true;
                this._tailPercent = value;
            }
        }


        /// <summary>
        /// A public field rather than a property, so callers can write __isset.groupSize = false in
        /// place to drop a field from Write and Equals.
        /// </summary>
        public Isset __isset;

        /// <summary>
        /// Fields may arrive in any order and a repeated ID simply overwrites, so the last value
        /// wins. Flags already set on this instance are never cleared here, so reading into a
        /// reused object keeps earlier values for fields the stream omits.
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
                        // A wrong wire type skips the value instead of throwing, leaving both the
                        // property and its flag untouched.
                        if (field.Type == TType.I32) {
                            GroupSize = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.I32) {
                            TopPercent = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.I32) {
                            TailPercent = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown IDs are consumed and dropped, so input that carries extra fields
                    // still parses.
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                // Each field, skipped or not, must be closed with ReadFieldEnd to keep the
                // protocol positioned at the next field header.
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Fields go out in ascending ID order; with nothing flagged the output is just an empty
        /// struct holding only the stop marker.
        /// </summary>
        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("SeasonLeagueConfig");
            oprot.WriteStructBegin(struc);
            // One TField is reused for every field; its name, type and ID are all overwritten
            // before each WriteFieldBegin.
            TField field = new TField();
            if (__isset.groupSize) {
                field.Name = "groupSize";
                field.Type = TType.I32;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(GroupSize);
                oprot.WriteFieldEnd();
            }
            if (__isset.topPercent) {
                field.Name = "topPercent";
                field.Type = TType.I32;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(TopPercent);
                oprot.WriteFieldEnd();
            }
            if (__isset.tailPercent) {
                field.Name = "tailPercent";
                field.Type = TType.I32;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(TailPercent);
                oprot.WriteFieldEnd();
            }
            // This stop marker is what ends the Read loop on the receiving side; without it the
            // reader would treat following bytes as more fields.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Unflagged fields are ignored, so two objects that both lack GroupSize match whatever
        /// their backing values; one flagged and one unflagged never match, even when both hold 0.
        /// </summary>
        public override bool Equals(object that) {
            var other = that as SeasonLeagueConfig;
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            return ((__isset.groupSize == other.__isset.groupSize) && ((!__isset.groupSize) || (System.Object.Equals(GroupSize, other.GroupSize))))
            && ((__isset.topPercent == other.__isset.topPercent) && ((!__isset.topPercent) || (System.Object.Equals(TopPercent, other.TopPercent))))
            && ((__isset.tailPercent == other.__isset.tailPercent) && ((!__isset.tailPercent) || (System.Object.Equals(TailPercent, other.TailPercent))));
        }
        
        /// <summary>
        /// Folds fields in ID order as hash * 397 ^ fieldHash, using 0 for unflagged fields so
        /// equal objects hash alike; unchecked lets the multiply wrap. With only GroupSize 5 set:
        /// 0*397^5 = 5, then 5*397^0 = 1985, then 1985*397^0 = 788045.
        /// </summary>
        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.groupSize) ? 0 : (GroupSize.GetHashCode()));
            }
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.topPercent) ? 0 : (TopPercent.GetHashCode()));
            }
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.tailPercent) ? 0 : (TailPercent.GetHashCode()));
            }
            return hashcode;
        }

        /// <summary>
        /// Lists only flagged fields, so GroupSize 10 and TailPercent 5 give
        /// SeasonLeagueConfig(GroupSize: 10, TailPercent: 5) and an empty object gives
        /// SeasonLeagueConfig().
        /// </summary>
        public override string ToString() {
            var __sb = new TStringBuilder("SeasonLeagueConfig(");
            bool __first = true;
            if (__isset.groupSize) {
                // __first keeps the separator off whichever flagged field happens to come first.
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("GroupSize: ");
                __sb.Append(GroupSize);
            }
            if (__isset.topPercent) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("TopPercent: ");
                __sb.Append(TopPercent);
            }
            if (__isset.tailPercent) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("TailPercent: ");
                __sb.Append(TailPercent);
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}
