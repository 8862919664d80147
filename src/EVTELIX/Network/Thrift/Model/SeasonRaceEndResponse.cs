/*
 * Carries an error code and up to six nested structs (player cars, profile, race result, car
 * modifications and two SeasonGroup values) through a Thrift protocol as a struct with field IDs 1
 * to 7. Error is an enum sent as a 32-bit integer: Read casts the incoming int to ResponseError
 * and Write casts it back, so any integer is accepted whether or not it names an enum member.
 * Setters raise flags in __isset that Write, Equals, GetHashCode and ToString honour, and the
 * struct-typed fields are written or printed only when they are also non-null. SeasonGroup and
 * DriftSeasonGroup share one type and are told apart only by field ID 6 versus 7.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


namespace EVTELIX.Network.Thrift.Model
{
    /// <summary>
    /// Mutable response object; any combination of the seven fields may be present, and nothing
    /// here ties the presence of Error to the absence of the others.
    /// </summary>
    [System.Serializable]
    public class SeasonRaceEndResponse : TBase, TAbstractBase
    {
        /// <summary>
        /// An unset Error still reads as the enum's zero value, so check __isset.error rather than
        /// the value to see whether one arrived.
        /// </summary>
        private ResponseError _error;
        /// <summary>
        /// The struct-typed fields below may be null even when flagged; callers reading a response
        /// should test both the flag and null.
        /// </summary>
        private PlayerCars _playerCars;
        private Profile _profile;
        private RaceResult _raceResult;
        private PlayerCarModifications _playerCarModifications;
        /// <summary>
        /// SeasonGroup and _driftSeasonGroup hold the same type, so only the property used, and the
        /// field ID behind it, says which group a value belongs to.
        /// </summary>
        private SeasonGroup _seasonGroup;
        private SeasonGroup _driftSeasonGroup;

        /// <summary>
        /// Flags matter most for Error, which being an enum can never be null and so has no other
        /// way to show absence.
        /// </summary>
        [System.Serializable]
        public struct Isset {
            public bool error;
            public bool playerCars;
            public bool profile;
            public bool raceResult;
            public bool playerCarModifications;
            public bool seasonGroup;
            public bool driftSeasonGroup;
        }

        /// <summary>
        /// 
        /// <seealso cref="N2O.Network.Thrift.Model.ResponseError"/>
        /// </summary>
        public ResponseError Error
        {
            get
            {
                return _error;
            }
            // Any assignment raises the flag, including the enum's zero value, which is then
            // written as 0 under ID 1.
            set
            {
                __isset.error = true;
                this._error = value;
            }
        }

        public PlayerCars PlayerCars
        {
            get
            {
                return _playerCars;
            }
            set
            {
                __isset.playerCars = true;
                this._playerCars = value;
            }
        }

        public Profile Profile
        {
            get
            {
                return _profile;
            }
            set
            {
                __isset.profile = true;
                this._profile = value;
            }
        }

        public RaceResult RaceResult
        {
            get
            {
                return _raceResult;
            }
            set
            {
                __isset.raceResult = true;
                this._raceResult = value;
            }
        }

        public PlayerCarModifications PlayerCarModifications
        {
            get
            {
                return _playerCarModifications;
            }
            set
            {
                __isset.playerCarModifications = true;
                this._playerCarModifications = value;
            }
        }

        public SeasonGroup SeasonGroup
        {
            get
            {
                return _seasonGroup;
            }
            set
            {
                __isset.seasonGroup = true;
                this._seasonGroup = value;
            }
        }

        public SeasonGroup DriftSeasonGroup
        {
            get
            {
                return _driftSeasonGroup;
            }
            set
            {
                __isset.driftSeasonGroup = true;
                this._driftSeasonGroup = value;
            }
        }


        /// <summary>
        /// Public so callers can clear a flag in place and keep a field out of Write without
        /// resetting the value.
        /// </summary>
        public Isset __isset;

        /// <summary>
        /// Loops until the stop marker, accepting fields in any order with the last occurrence of
        /// an ID winning. Existing flags are never cleared, so reading into a reused response keeps
        /// earlier values for fields the stream leaves out.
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
                            // The cast performs no range check, so an integer the enum does not
                            // define is stored as is and later written back unchanged.
                            Error = (ResponseError)iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.Struct) {
                            // Each occurrence of ID 2 builds a new PlayerCars and replaces the old
                            // one; its Read consumes the nested struct up to its own stop marker.
                            PlayerCars = new PlayerCars();
                            PlayerCars.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.Struct) {
                            Profile = new Profile();
                            Profile.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.Struct) {
                            RaceResult = new RaceResult();
                            RaceResult.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.Struct) {
                            PlayerCarModifications = new PlayerCarModifications();
                            PlayerCarModifications.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == TType.Struct) {
                            SeasonGroup = new SeasonGroup();
                            SeasonGroup.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.Struct) {
                            // ID 7 is read into a separate SeasonGroup instance; swapping the IDs
                            // here or in Write would silently exchange the two groups.
                            DriftSeasonGroup = new SeasonGroup();
                            DriftSeasonGroup.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown IDs are consumed and dropped, so a response with extra fields still
                    // parses.
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                // Every field, skipped or not, is closed so the next ReadFieldBegin starts on a
                // field header.
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Writes flagged fields in ID order, struct fields only when non-null, and ends with the
        /// stop marker; with nothing flagged the output is only that marker.
        /// </summary>
        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("SeasonRaceEndResponse");
            oprot.WriteStructBegin(struc);
            // One TField is reused; every block overwrites name, type and ID before writing the
            // header.
            TField field = new TField();
            if (__isset.error) {
                field.Name = "error";
                field.Type = TType.I32;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                // The cast back to int mirrors the cast in Read, so an undefined enum value
                // round-trips unchanged.
                oprot.WriteI32((int)Error);
                oprot.WriteFieldEnd();
            }
            // A flagged but null PlayerCars is left out entirely, so the receiver sees that field
            // as absent, not as an empty struct.
            if (PlayerCars != null && __isset.playerCars) {
                field.Name = "playerCars";
                field.Type = TType.Struct;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                PlayerCars.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (Profile != null && __isset.profile) {
                field.Name = "profile";
                field.Type = TType.Struct;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                Profile.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (RaceResult != null && __isset.raceResult) {
                field.Name = "raceResult";
                field.Type = TType.Struct;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                RaceResult.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (PlayerCarModifications != null && __isset.playerCarModifications) {
                field.Name = "playerCarModifications";
                field.Type = TType.Struct;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                PlayerCarModifications.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (SeasonGroup != null && __isset.seasonGroup) {
                field.Name = "seasonGroup";
                field.Type = TType.Struct;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                SeasonGroup.Write(oprot);
                oprot.WriteFieldEnd();
            }
            // Written under ID 7 only; on the reading side that ID alone routes the value into
            // DriftSeasonGroup instead of SeasonGroup.
            if (DriftSeasonGroup != null && __isset.driftSeasonGroup) {
                field.Name = "driftSeasonGroup";
                field.Type = TType.Struct;
                field.ID = 7;
                oprot.WriteFieldBegin(field);
                DriftSeasonGroup.Write(oprot);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Requires matching flags field by field and compares values only where flagged.
        /// Object.Equals compares the enum by value and, for nested structs, treats two nulls as
        /// equal and otherwise defers to the nested type's Equals.
        /// </summary>
        public override bool Equals(object that) {
            var other = that as SeasonRaceEndResponse;
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
            && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))))
            && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
            && ((__isset.raceResult == other.__isset.raceResult) && ((!__isset.raceResult) || (System.Object.Equals(RaceResult, other.RaceResult))))
            && ((__isset.playerCarModifications == other.__isset.playerCarModifications) && ((!__isset.playerCarModifications) || (System.Object.Equals(PlayerCarModifications, other.PlayerCarModifications))))
            && ((__isset.seasonGroup == other.__isset.seasonGroup) && ((!__isset.seasonGroup) || (System.Object.Equals(SeasonGroup, other.SeasonGroup))))
            && ((__isset.driftSeasonGroup == other.__isset.driftSeasonGroup) && ((!__isset.driftSeasonGroup) || (System.Object.Equals(DriftSeasonGroup, other.DriftSeasonGroup))));
        }
        
        /// <summary>
        /// Folds fields in ID order as hash * 397 ^ fieldHash, with 0 for unflagged or null fields
        /// so equal objects hash alike; unchecked lets the products wrap. With only
        /// DriftSeasonGroup set, the first six steps stay 0 and the result is just
        /// DriftSeasonGroup.GetHashCode().
        /// </summary>
        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.error) ? 0 : (Error.GetHashCode()));
            }
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.playerCars || PlayerCars == null) ? 0 : (PlayerCars.GetHashCode()));
            }
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.profile || Profile == null) ? 0 : (Profile.GetHashCode()));
            }
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.raceResult || RaceResult == null) ? 0 : (RaceResult.GetHashCode()));
            }
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.playerCarModifications || PlayerCarModifications == null) ? 0 : (PlayerCarModifications.GetHashCode()));
            }
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.seasonGroup || SeasonGroup == null) ? 0 : (SeasonGroup.GetHashCode()));
            }
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.driftSeasonGroup || DriftSeasonGroup == null) ? 0 : (DriftSeasonGroup.GetHashCode()));
            }
            return hashcode;
        }

        /// <summary>
        /// Prints only flagged fields, and struct fields only when also non-null, so a response
        /// whose only flag is Error prints just that one entry inside SeasonRaceEndResponse(...).
        /// </summary>
        public override string ToString() {
            var __sb = new TStringBuilder("SeasonRaceEndResponse(");
            bool __first = true;
            if (__isset.error) {
                // __first keeps the separator off the first printed field, whichever one that
                // turns out to be.
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Error: ");
                __sb.Append(Error);
            }
            if (PlayerCars != null && __isset.playerCars) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PlayerCars: ");
                __sb.Append(PlayerCars== null ? "<null>" : PlayerCars.ToString());
            }
            if (Profile != null && __isset.profile) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Profile: ");
                __sb.Append(Profile== null ? "<null>" : Profile.ToString());
            }
            if (RaceResult != null && __isset.raceResult) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("RaceResult: ");
                __sb.Append(RaceResult== null ? "<null>" : RaceResult.ToString());
            }
            if (PlayerCarModifications != null && __isset.playerCarModifications) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PlayerCarModifications: ");
                __sb.Append(PlayerCarModifications== null ? "<null>" : PlayerCarModifications.ToString());
            }
            if (SeasonGroup != null && __isset.seasonGroup) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("SeasonGroup: ");
                __sb.Append(SeasonGroup== null ? "<null>" : SeasonGroup.ToString());
            }
            if (DriftSeasonGroup != null && __isset.driftSeasonGroup) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("DriftSeasonGroup: ");
                __sb.Append(DriftSeasonGroup== null ? "<null>" : DriftSeasonGroup.ToString());
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}
