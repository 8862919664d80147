/*
 * Holds the reply to a sector attack as four optional fields, an I32 error code and three nested
 * structs, and converts it to and from a Thrift protocol. Each property setter raises a matching
 * flag in __isset, and Read, Write, Equals, GetHashCode and ToString all use those flags to decide
 * whether a field counts as present. Read loops over field headers until a Stop marker, dispatches
 * on field ID and hands nested structs to their own Read. Write emits the present fields in ID
 * order 1 to 4 and then a Stop marker. Read does not reset the object first, so a reused instance
 * keeps any field the stream omits.
 */
namespace EVTELIX.Network.Thrift.Model
{
    /// <summary>
    /// Server reply to a sector attack: an error code plus updated contest state, cars and profile.
    /// Any of the four may be absent, so check the __isset flag and null before use.
    /// </summary>
    [System.Serializable]
    public class TeamWarsAtackSectorResponse : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
    {
        /// <summary>
        /// Within this class each backing field is assigned only by its property setter, and that
        /// setter also raises the flag. A field whose flag is false still holds its default of zero
        /// or null, and every member here treats it as absent.
        /// </summary>
        private ResponseError _error;
        private TeamWars _teamWars;
        private PlayerCars _playerCars;
        private Profile _profile;

        public TeamWarsAtackSectorResponse()
        {
        }

        /// <summary>
        /// Public presence flags. No member here ever clears a flag, so it stays true even if the
        /// property is later set back to its default. Setting a flag directly, without the
        /// property, marks a field present without changing its stored value.
        /// </summary>
        public TeamWarsAtackSectorResponse.Isset __isset;
        [System.Serializable]
        public struct Isset
        {
            public bool error;
            public bool teamWars;
            public bool playerCars;
            public bool profile;
        }

        /// <summary>
        /// Error is a value type, so once set it is always written, even when it holds the zero
        /// value.
        /// </summary>
        public ResponseError Error
        {
            get
            {
                return this._error;
            }
            set
            {
                this.__isset.error = true;
                this._error = value;
            }
        }

        public TeamWars TeamWars
        {
            get
            {
                return this._teamWars;
            }
            // Assigning null still sets the flag. Write leaves the field out anyway, because it
            // also requires a non-null value.
            set
            {
                this.__isset.teamWars = true;
                this._teamWars = value;
            }
        }

        public PlayerCars PlayerCars
        {
            get
            {
                return this._playerCars;
            }
            set
            {
                this.__isset.playerCars = true;
                this._playerCars = value;
            }
        }

        public Profile Profile
        {
            get
            {
                return this._profile;
            }
            set
            {
                this.__isset.profile = true;
                this._profile = value;
            }
        }

        /// <summary>
        /// The caller must position iprot at the start of this struct. A field is accepted only
        /// when both its ID and its wire type match. An unknown ID or a mismatched type is consumed
        /// with TProtocolUtil.Skip instead of raising an error, so extra or differently typed
        /// fields do not stop decoding.
        /// </summary>
        public void Read(global::Thrift.Protocol.TProtocol iprot)
        {
            iprot.ReadStructBegin();
            for (;;)
            {
                global::Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                // The Stop marker ends the loop before ReadFieldEnd is called. It mirrors the
                // WriteFieldStop that Write places after the last field.
                if (field.Type == global::Thrift.Protocol.TType.Stop)
                {
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        if (field.Type == global::Thrift.Protocol.TType.I32)
                        {
                            // The int from the stream is cast straight to ResponseError. A code
                            // with no named member still arrives as that numeric value instead of
                            // failing.
                            this.Error = (ResponseError)iprot.ReadI32();
                        }
                        else
                        {
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == global::Thrift.Protocol.TType.Struct)
                        {
                            // A fresh object is created for each occurrence, so a repeated field
                            // replaces the earlier one instead of merging into it.
                            this.TeamWars = new TeamWars();
                            this.TeamWars.Read(iprot);
                        }
                        else
                        {
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == global::Thrift.Protocol.TType.Struct)
                        {
                            this.PlayerCars = new PlayerCars();
                            this.PlayerCars.Read(iprot);
                        }
                        else
                        {
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == global::Thrift.Protocol.TType.Struct)
                        {
                            this.Profile = new Profile();
                            this.Profile.Read(iprot);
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
                // This runs for every non-Stop field, including skipped ones, so the protocol's
                // field framing stays balanced.
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// One TField instance is reused, and its Name, Type and ID are overwritten before each
        /// WriteFieldBegin. Fields go out in ascending ID order. A field is sent only when its flag
        /// is true, and a struct field also needs a non-null value.
        /// </summary>
        public void Write(global::Thrift.Protocol.TProtocol oprot)
        {
            global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("TeamWarsAtackSectorResponse");
            oprot.WriteStructBegin(struc);
            global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
            if (this.__isset.error)
            {
                field.Name = "error";
                field.Type = global::Thrift.Protocol.TType.I32;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32((int)this.Error);
                oprot.WriteFieldEnd();
            }
            // Struct fields need both a non-null value and the flag to be written.
            if (this.TeamWars != null && this.__isset.teamWars)
            {
                field.Name = "teamWars";
                field.Type = global::Thrift.Protocol.TType.Struct;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                this.TeamWars.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (this.PlayerCars != null && this.__isset.playerCars)
            {
                field.Name = "playerCars";
                field.Type = global::Thrift.Protocol.TType.Struct;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                this.PlayerCars.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (this.Profile != null && this.__isset.profile)
            {
                field.Name = "profile";
                field.Type = global::Thrift.Protocol.TType.Struct;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                this.Profile.Write(oprot);
                oprot.WriteFieldEnd();
            }
            // Without the Stop marker, a reader such as Read would keep taking field headers past
            // the end of this struct.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Two responses are equal when each field has the same presence on both sides and, where
        /// present, an equal value. A field unset on both sides is ignored even if the stored
        /// values differ. A struct set to null on both sides counts as equal, but not when one side
        /// never set it.
        /// </summary>
        public override bool Equals(object that)
        {
            TeamWarsAtackSectorResponse other = that as TeamWarsAtackSectorResponse;
            if (other == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, other))
            {
                return true;
            }
            // Nested structs are compared with their own Equals through Object.Equals, which also
            // treats two nulls as equal.
            return ((this.__isset.error == other.__isset.error) && ((!this.__isset.error) || (System.Object.Equals(this.Error, other.Error))))
                && ((this.__isset.teamWars == other.__isset.teamWars) && ((!this.__isset.teamWars) || (System.Object.Equals(this.TeamWars, other.TeamWars))))
                && ((this.__isset.playerCars == other.__isset.playerCars) && ((!this.__isset.playerCars) || (System.Object.Equals(this.PlayerCars, other.PlayerCars))))
                && ((this.__isset.profile == other.__isset.profile) && ((!this.__isset.profile) || (System.Object.Equals(this.Profile, other.Profile))));
        }

        /// <summary>
        /// Each field is folded in ID order as hash * 397 XOR fieldHash. Unset fields and null
        /// structs contribute 0, which keeps equal objects at equal hashes because Equals ignores
        /// fields unset on both sides. The unchecked block lets the multiplication wrap around
        /// instead of throwing in a checked build.
        /// </summary>
        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                // Example: with only Error set, to a value whose int is 3, the steps give 3, 1191,
                // 472827, then 187712319 (3 * 397^3).
                hashcode = (hashcode * 397) ^ (!__isset.error ? 0 : Error.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.teamWars || TeamWars == null ? 0 : TeamWars.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.playerCars || PlayerCars == null ? 0 : PlayerCars.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.profile || Profile == null ? 0 : Profile.GetHashCode());
            }
            return hashcode;
        }

        /// <summary>
        /// Only present fields are listed, as "Name: value" pairs inside
        /// "TeamWarsAtackSectorResponse(...)". __first suppresses the ", " separator before the
        /// first entry, so a response with nothing set prints "TeamWarsAtackSectorResponse()".
        /// </summary>
        public override string ToString()
        {
            global::Thrift.Collections.TStringBuilder __sb = new global::Thrift.Collections.TStringBuilder("TeamWarsAtackSectorResponse(");
            bool __first = true;
            if (__isset.error)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Error: ");
                __sb.Append(this.Error);
            }
            // A struct set to null is left out of the text, matching what Write sends.
            if (this.TeamWars != null && __isset.teamWars)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("TeamWars: ");
                __sb.Append(this.TeamWars== null ? "<null>" : this.TeamWars.ToString());
            }
            if (this.PlayerCars != null && __isset.playerCars)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PlayerCars: ");
                __sb.Append(this.PlayerCars== null ? "<null>" : this.PlayerCars.ToString());
            }
            if (this.Profile != null && __isset.profile)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Profile: ");
                __sb.Append(this.Profile== null ? "<null>" : this.Profile.ToString());
            }
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
