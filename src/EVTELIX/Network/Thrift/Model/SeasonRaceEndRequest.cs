/*
 * Bundles seven optional values, namely a 64-bit car ID, a 32-bit and a 64-bit version number, a
 * string token, two nested structs (RaceDetails and DriftRaceDetails) and the boolean CheatWin,
 * and moves them through a Thrift protocol as a struct with field IDs 1 to 7. Setters raise
 * per-field flags in __isset that decide what Write emits, what Equals compares and what ToString
 * prints. Read walks the incoming fields until the stop marker, creating fresh nested objects and
 * handing the stream to their own Read, while Write likewise hands the stream to the nested
 * objects' Write. Reference-typed fields are emitted only when flagged and also non-null.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


namespace EVTELIX.Network.Thrift.Model
{
    /// <summary>
    /// Mutable request object; every field is optional and nothing here enforces that any
    /// particular one is set before Write.
    /// </summary>
    [System.Serializable]
    public class SeasonRaceEndRequest : TBase, TAbstractBase
    {
        /// <summary>
        /// Sent as TType.I64 under ID 1; a 32-bit value under that ID would be skipped by Read
        /// rather than widened.
        /// </summary>
        private long _playerCarId;
        /// <summary>
        /// Only this version is 32-bit while PlayerCarsVersion is 64-bit, so the wire types for IDs
        /// 2 and 3 differ and must match what Read checks.
        /// </summary>
        private int _profileVersion;
        private long _playerCarsVersion;
        /// <summary>
        /// May be null even when its flag is set; Write and ToString then leave it out but Equals
        /// still treats it as present.
        /// </summary>
        private string _token;
        /// <summary>
        /// RaceDetails and DriftRaceDetails are independent optional fields; nothing here requires
        /// exactly one of them to be set.
        /// </summary>
        private RaceDetails _raceDetails;
        /// <summary>
        /// A flagged false is still written, so in Equals it differs from an unset CheatWin even
        /// though both read as false.
        /// </summary>
        private bool _cheatWin;
        private DriftRaceDetails _driftRaceDetails;

        /// <summary>
        /// Flags are needed for the value-typed fields because a long of 0 or a bool of false
        /// cannot otherwise show whether it was assigned.
        /// </summary>
        [System.Serializable]
        public struct Isset {
            public bool playerCarId;
            public bool profileVersion;
            public bool playerCarsVersion;
            public bool token;
            public bool raceDetails;
            public bool cheatWin;
            public bool driftRaceDetails;
        }

        public long PlayerCarId
        {
            get
            {
                return _playerCarId;
            }
            set
            {
                __isset.playerCarId = true;
                this._playerCarId = value;
            }
        }

        public int ProfileVersion
        {
            get
            {
                return _profileVersion;
            }
            set
            {
                __isset.profileVersion = true;
                this._profileVersion = value;
            }
        }

        public long PlayerCarsVersion
        {
            get
            {
                return _playerCarsVersion;
            }
            set
            {
                __isset.playerCarsVersion = true;
                this._playerCarsVersion = value;
            }
        }

        
        

        public string Token
        {
            get
            {
                return _token;
            }
            // Assigning null still raises the flag, so such an object equals only another one with
            // a flagged null Token, not one whose Token was never set.
            set
            {
                __isset.token = true;
                this._token = value;
            }
        }

        public RaceDetails RaceDetails
        {
            get
            {
                return _raceDetails;
            }
            set
            {
                __isset.raceDetails = true;
                this._raceDetails = value;
            }
        }

        public bool CheatWin
        {
            get
            {
                return _cheatWin;
            }
            set
            {
                __isset.cheatWin = true;
                this._cheatWin = value;
            }
        }

        public DriftRaceDetails DriftRaceDetails
        {
            get
            {
                return _driftRaceDetails;
            }
            set
            {
                __isset.driftRaceDetails = true;
                this._driftRaceDetails = value;
            }
        }


        /// <summary>
        /// Public so callers can clear a flag in place, for example to stop Write from sending a
        /// field that was assigned earlier.
        /// </summary>
        public Isset __isset;

        /// <summary>
        /// Fields may come in any order and a repeated ID overwrites the earlier value. Flags
        /// already set on this instance are not cleared, so reusing an object for a second Read
        /// keeps values the new stream omits.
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
                        if (field.Type == TType.I64) {
                            PlayerCarId = iprot.ReadI64();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.I32) {
                            ProfileVersion = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.I64) {
                            PlayerCarsVersion = iprot.ReadI64();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        // Any other wire type under ID 4 is skipped, leaving Token and its flag as
                        // they were.
                        if (field.Type == TType.String) {
                            Token = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.Struct) {
                            // A new RaceDetails replaces any existing instance rather than merging
                            // into it; its Read consumes the nested struct up to its own stop
                            // marker, leaving this loop at the next outer field.
                            RaceDetails = new RaceDetails();
                            RaceDetails.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        // Only a boolean wire type is accepted; an integer under ID 6 is skipped,
                        // not converted.
                        if (field.Type == TType.Bool) {
                            CheatWin = iprot.ReadBool();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        // Field 7 gets the same treatment as field 5: a new instance per
                        // occurrence, filled by its own Read.
                        if (field.Type == TType.Struct) {
                            DriftRaceDetails = new DriftRaceDetails();
                            DriftRaceDetails.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown IDs are consumed and dropped, so input carrying extra fields still
                    // parses.
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                // Closing every field, skipped or not, keeps the protocol aligned on the next
                // field header.
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Writes flagged fields in ID order 1 to 7, then the stop marker the reader's loop relies
        /// on; an object with nothing flagged writes only that marker.
        /// </summary>
        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("SeasonRaceEndRequest");
            oprot.WriteStructBegin(struc);
            // One TField is reused; each block overwrites name, type and ID before
            // WriteFieldBegin.
            TField field = new TField();
            if (__isset.playerCarId) {
                field.Name = "playerCarId";
                field.Type = TType.I64;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteI64(PlayerCarId);
                oprot.WriteFieldEnd();
            }
            if (__isset.profileVersion) {
                field.Name = "profileVersion";
                field.Type = TType.I32;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(ProfileVersion);
                oprot.WriteFieldEnd();
            }
            if (__isset.playerCarsVersion) {
                field.Name = "playerCarsVersion";
                field.Type = TType.I64;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteI64(PlayerCarsVersion);
                oprot.WriteFieldEnd();
            }
            // The null check comes first, so a flagged but null Token produces no field at all
            // rather than an empty or partial one.
            if (Token != null && __isset.token) {
                field.Name = "token";
                field.Type = TType.String;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Token);
                oprot.WriteFieldEnd();
            }
            // The nested struct is framed by WriteFieldBegin and WriteFieldEnd so that Read can
            // see TType.Struct under ID 5 and hand the bytes to RaceDetails.Read.
            if (RaceDetails != null && __isset.raceDetails) {
                field.Name = "raceDetails";
                field.Type = TType.Struct;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                RaceDetails.Write(oprot);
                oprot.WriteFieldEnd();
            }
            // No null check is possible for a bool, so false is sent whenever the flag is up.
            if (__isset.cheatWin) {
                field.Name = "cheatWin";
                field.Type = TType.Bool;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteBool(CheatWin);
                oprot.WriteFieldEnd();
            }
            if (DriftRaceDetails != null && __isset.driftRaceDetails) {
                field.Name = "driftRaceDetails";
                field.Type = TType.Struct;
                field.ID = 7;
                oprot.WriteFieldBegin(field);
                DriftRaceDetails.Write(oprot);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Each field must have the same flag on both sides, and values are compared only where
        /// flagged. Object.Equals treats two nulls as equal and otherwise calls the nested object's
        /// own Equals, so RaceDetails equality depends on that type.
        /// </summary>
        public override bool Equals(object that) {
            var other = that as SeasonRaceEndRequest;
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            return ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))))
            && ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))))
            && ((__isset.playerCarsVersion == other.__isset.playerCarsVersion) && ((!__isset.playerCarsVersion) || (System.Object.Equals(PlayerCarsVersion, other.PlayerCarsVersion))))
            && ((__isset.token == other.__isset.token) && ((!__isset.token) || (System.Object.Equals(Token, other.Token))))
            && ((__isset.raceDetails == other.__isset.raceDetails) && ((!__isset.raceDetails) || (System.Object.Equals(RaceDetails, other.RaceDetails))))
            && ((__isset.cheatWin == other.__isset.cheatWin) && ((!__isset.cheatWin) || (System.Object.Equals(CheatWin, other.CheatWin))))
            && ((__isset.driftRaceDetails == other.__isset.driftRaceDetails) && ((!__isset.driftRaceDetails) || (System.Object.Equals(DriftRaceDetails, other.DriftRaceDetails))));
        }
        
        /// <summary>
        /// Folds fields in ID order as hash * 397 ^ fieldHash, using 0 for unflagged or null
        /// fields, which keeps a flagged null Token hashing like an absent one. With only CheatWin
        /// true set, the first five steps stay 0, step six gives 0*397^1 = 1 and step seven gives
        /// 1*397^0 = 397.
        /// </summary>
        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.playerCarId) ? 0 : (PlayerCarId.GetHashCode()));
            }
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.profileVersion) ? 0 : (ProfileVersion.GetHashCode()));
            }
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.playerCarsVersion) ? 0 : (PlayerCarsVersion.GetHashCode()));
            }
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.token || Token == null) ? 0 : (Token.GetHashCode()));
            }
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.raceDetails || RaceDetails == null) ? 0 : (RaceDetails.GetHashCode()));
            }
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.cheatWin) ? 0 : (CheatWin.GetHashCode()));
            }
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.driftRaceDetails || DriftRaceDetails == null) ? 0 : (DriftRaceDetails.GetHashCode()));
            }
            return hashcode;
        }

        /// <summary>
        /// Prints only flagged fields, and reference fields only when also non-null, so an object
        /// whose only flag is a null Token prints as SeasonRaceEndRequest().
        /// </summary>
        public override string ToString() {
            var __sb = new TStringBuilder("SeasonRaceEndRequest(");
            bool __first = true;
            if (__isset.playerCarId) {
                // __first keeps the separator off the first printed field, whichever one that
                // turns out to be.
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PlayerCarId: ");
                __sb.Append(PlayerCarId);
            }
            if (__isset.profileVersion) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ProfileVersion: ");
                __sb.Append(ProfileVersion);
            }
            if (__isset.playerCarsVersion) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PlayerCarsVersion: ");
                __sb.Append(PlayerCarsVersion);
            }
            if (Token != null && __isset.token) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Token: ");
                __sb.Append(Token);
            }
            if (RaceDetails != null && __isset.raceDetails) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("RaceDetails: ");
                __sb.Append(RaceDetails== null ? "<null>" : RaceDetails.ToString());
            }
            if (__isset.cheatWin) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("CheatWin: ");
                __sb.Append(CheatWin);
            }
            if (DriftRaceDetails != null && __isset.driftRaceDetails) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("DriftRaceDetails: ");
                __sb.Append(DriftRaceDetails== null ? "<null>" : DriftRaceDetails.ToString());
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}
