/*
 * Carries six numeric values (a sector, an event, a slot index, a car and two version counters) as
 * a Thrift struct, and converts them to and from a TProtocol stream. Each property setter records
 * presence in the shared __isset flags, and Read fills the object through those same setters, so a
 * value counts as present once it was assigned or decoded; no member here clears a flag. Write,
 * Equals, GetHashCode and ToString all check __isset first and ignore any value whose flag is
 * false. Field IDs 1 to 6 tie the members to the wire layout and must match on both ends.
 */
namespace EVTELIX.Network.Thrift.Model
{
    [System.Serializable]
    public class TeamWarsAtackSectorRequest : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
    {
        /// <summary>
        /// Backing fields start at zero, and presence is tracked separately in __isset, so a zero
        /// here does not by itself mean the value was received or assigned.
        /// </summary>
        private int _sectorId;
        private int _teamWarsEventId;
        private int _slotIndex;
        private int _playerCarId;
        /// <summary>
        /// The only 64-bit member: it travels as field 5 with type I64, and Read skips a field 5
        /// that arrives typed as I32.
        /// </summary>
        private long _playerCarsVersion;
        private int _profileVersion;

        public TeamWarsAtackSectorRequest()
        {
        }

        /// <summary>
        /// Public, so callers may also clear a flag directly to drop a value from Write, Equals,
        /// GetHashCode and ToString without touching the stored number.
        /// </summary>
        public TeamWarsAtackSectorRequest.Isset __isset;
        [System.Serializable]
        public struct Isset
        {
            public bool sectorId;
            public bool teamWarsEventId;
            public bool slotIndex;
            public bool playerCarId;
            public bool playerCarsVersion;
            public bool profileVersion;
        }

        public int SectorId
        {
            get
            {
                return this._sectorId;
            }
            set
            {
                // Assigning any value, including 0, marks the field present, so Write will send
                // it.
                this.__isset.sectorId = true;
                this._sectorId = value;
            }
        }

        public int TeamWarsEventId
        {
            get
            {
                return this._teamWarsEventId;
            }
            set
            {
                this.__isset.teamWarsEventId = true;
                this._teamWarsEventId = value;
            }
        }

        public int SlotIndex
        {
            get
            {
                return this._slotIndex;
            }
            set
            {
                this.__isset.slotIndex = true;
                this._slotIndex = value;
            }
        }

        public int PlayerCarId
        {
            get
            {
                return this._playerCarId;
            }
            set
            {
                this.__isset.playerCarId = true;
                this._playerCarId = value;
            }
        }

        public long PlayerCarsVersion
        {
            get
            {
                return this._playerCarsVersion;
            }
            set
            {
                this.__isset.playerCarsVersion = true;
                this._playerCarsVersion = value;
            }
        }

        public int ProfileVersion
        {
            get
            {
                return this._profileVersion;
            }
            set
            {
                this.__isset.profileVersion = true;
                this._profileVersion = value;
            }
        }

        /// <summary>
        /// Reads field headers until the Stop marker, matching each by ID and wire type. A known ID
        /// with the wrong type and any unknown ID are skipped rather than rejected, so a peer with
        /// extra or retyped fields can still be decoded. Fields absent from the stream keep
        /// whatever this instance already held, and their flags stay as they were.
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
                // Dispatch uses the numeric ID only; field names in the stream are not consulted.
                switch (field.ID)
                {
                    case 1:
                        if (field.Type == global::Thrift.Protocol.TType.I32)
                        {
                            this.SectorId = iprot.ReadI32();
                        }
                        else
                        {
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == global::Thrift.Protocol.TType.I32)
                        {
                            this.TeamWarsEventId = iprot.ReadI32();
                        }
                        else
                        {
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == global::Thrift.Protocol.TType.I32)
                        {
                            this.SlotIndex = iprot.ReadI32();
                        }
                        else
                        {
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == global::Thrift.Protocol.TType.I32)
                        {
                            this.PlayerCarId = iprot.ReadI32();
                        }
                        else
                        {
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == global::Thrift.Protocol.TType.I64)
                        {
                            this.PlayerCarsVersion = iprot.ReadI64();
                        }
                        else
                        {
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == global::Thrift.Protocol.TType.I32)
                        {
                            this.ProfileVersion = iprot.ReadI32();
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
                // ReadFieldEnd runs after every field, whether it was read or skipped, keeping the
                // protocol's field framing balanced.
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Emits only the present fields, in ascending ID order, then a Stop marker. For example,
        /// with only SlotIndex = 2 and ProfileVersion = 9 set, the stream holds field 3 (I32 2),
        /// then field 6 (I32 9), then Stop.
        /// </summary>
        public void Write(global::Thrift.Protocol.TProtocol oprot)
        {
            global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("TeamWarsAtackSectorRequest");
            oprot.WriteStructBegin(struc);
            // One TField is reused for every present field; Name, Type and ID are all overwritten
            // before each WriteFieldBegin, so nothing carries over between fields.
            global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
            if (this.__isset.sectorId)
            {
                field.Name = "sectorId";
                field.Type = global::Thrift.Protocol.TType.I32;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(this.SectorId);
                oprot.WriteFieldEnd();
            }
            if (this.__isset.teamWarsEventId)
            {
                field.Name = "teamWarsEventId";
                field.Type = global::Thrift.Protocol.TType.I32;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(this.TeamWarsEventId);
                oprot.WriteFieldEnd();
            }
            if (this.__isset.slotIndex)
            {
                field.Name = "slotIndex";
                field.Type = global::Thrift.Protocol.TType.I32;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(this.SlotIndex);
                oprot.WriteFieldEnd();
            }
            if (this.__isset.playerCarId)
            {
                field.Name = "playerCarId";
                field.Type = global::Thrift.Protocol.TType.I32;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(this.PlayerCarId);
                oprot.WriteFieldEnd();
            }
            if (this.__isset.playerCarsVersion)
            {
                field.Name = "playerCarsVersion";
                field.Type = global::Thrift.Protocol.TType.I64;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                oprot.WriteI64(this.PlayerCarsVersion);
                oprot.WriteFieldEnd();
            }
            if (this.__isset.profileVersion)
            {
                field.Name = "profileVersion";
                field.Type = global::Thrift.Protocol.TType.I32;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(this.ProfileVersion);
                oprot.WriteFieldEnd();
            }
            // The Stop marker is what ends the loop in a receiver's Read; without it the reader
            // would run on past the struct.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Two requests are equal when, for every field, both flags agree and, if set, the values
        /// match; the stored value of an unset field is ignored. Null or another type gives false,
        /// and the same reference returns true at once.
        /// </summary>
        public override bool Equals(object that)
        {
            TeamWarsAtackSectorRequest other = that as TeamWarsAtackSectorRequest;
            if (other == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, other))
            {
                return true;
            }
            // Object.Equals boxes both numbers and compares them by value, so 5 matches 5 and 5L
            // matches 5L.
            return ((this.__isset.sectorId == other.__isset.sectorId) && ((!this.__isset.sectorId) || (System.Object.Equals(this.SectorId, other.SectorId))))
                && ((this.__isset.teamWarsEventId == other.__isset.teamWarsEventId) && ((!this.__isset.teamWarsEventId) || (System.Object.Equals(this.TeamWarsEventId, other.TeamWarsEventId))))
                && ((this.__isset.slotIndex == other.__isset.slotIndex) && ((!this.__isset.slotIndex) || (System.Object.Equals(this.SlotIndex, other.SlotIndex))))
                && ((this.__isset.playerCarId == other.__isset.playerCarId) && ((!this.__isset.playerCarId) || (System.Object.Equals(this.PlayerCarId, other.PlayerCarId))))
                && ((this.__isset.playerCarsVersion == other.__isset.playerCarsVersion) && ((!this.__isset.playerCarsVersion) || (System.Object.Equals(this.PlayerCarsVersion, other.PlayerCarsVersion))))
                && ((this.__isset.profileVersion == other.__isset.profileVersion) && ((!this.__isset.profileVersion) || (System.Object.Equals(this.ProfileVersion, other.ProfileVersion))));
        }

        /// <summary>
        /// Mixes the six fields in ID order as h = h * 397 ^ part, with part 0 for an unset field,
        /// so objects that are equal under Equals hash alike. Order matters: SectorId = 1 alone
        /// hashes differently from SlotIndex = 1 alone, because earlier parts are multiplied by 397
        /// more times.
        /// </summary>
        public override int GetHashCode() {
            int hashcode = 0;
            // unchecked lets the repeated multiplication wrap around on int overflow instead of
            // throwing, even in a checked build.
            unchecked {
                hashcode = (hashcode * 397) ^ (!__isset.sectorId ? 0 : SectorId.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.teamWarsEventId ? 0 : TeamWarsEventId.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.slotIndex ? 0 : SlotIndex.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.playerCarId ? 0 : PlayerCarId.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.playerCarsVersion ? 0 : PlayerCarsVersion.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.profileVersion ? 0 : ProfileVersion.GetHashCode());
            }
            return hashcode;
        }

        /// <summary>
        /// Lists only present fields as "Name: value" pairs. For example, SectorId = 4 and
        /// PlayerCarId = 12 give "TeamWarsAtackSectorRequest(SectorId: 4, PlayerCarId: 12)", and an
        /// object with nothing set gives "TeamWarsAtackSectorRequest()".
        /// </summary>
        public override string ToString()
        {
            global::Thrift.Collections.TStringBuilder __sb = new global::Thrift.Collections.TStringBuilder("TeamWarsAtackSectorRequest(");
            // __first suppresses the separator before whichever field is printed first.
            bool __first = true;
            if (__isset.sectorId)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("SectorId: ");
                __sb.Append(this.SectorId);
            }
            if (__isset.teamWarsEventId)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("TeamWarsEventId: ");
                __sb.Append(this.TeamWarsEventId);
            }
            if (__isset.slotIndex)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("SlotIndex: ");
                __sb.Append(this.SlotIndex);
            }
            if (__isset.playerCarId)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PlayerCarId: ");
                __sb.Append(this.PlayerCarId);
            }
            if (__isset.playerCarsVersion)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PlayerCarsVersion: ");
                __sb.Append(this.PlayerCarsVersion);
            }
            if (__isset.profileVersion)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ProfileVersion: ");
                __sb.Append(this.ProfileVersion);
            }
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
