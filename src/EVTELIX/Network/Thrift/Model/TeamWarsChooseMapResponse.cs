/*
 * Holds the reply to a map choice as three optional fields, an I32 error code, an I32 map ID and a
 * nested Profile struct, and converts it to and from a Thrift protocol. Setting a property raises
 * its flag in __isset, and serialization, equality, hashing and text output all decide presence
 * from those flags. Read dispatches on field ID and wire type until a Stop marker, and Write emits
 * the present fields in ID order 1 to 3 followed by Stop. Read does not reset the object first, so
 * a reused instance keeps any field the stream omits.
 */
namespace EVTELIX.Network.Thrift.Model
{
    /// <summary>
    /// Server reply to a map choice: error code, chosen map ID and updated profile. Each part may
    /// be missing, so check the matching __isset flag before relying on it.
    /// </summary>
    [System.Serializable]
    public class TeamWarsChooseMapResponse : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
    {
        /// <summary>
        /// The backing fields default to zero and null. While a field's flag is false, that default
        /// is treated as absent, not as error code 0 or map ID 0.
        /// </summary>
        private ResponseError _error;
        private int _choosenMapId;
        private Profile _profile;

        public TeamWarsChooseMapResponse()
        {
        }

        /// <summary>
        /// Public presence flags, raised by the setters or by direct assignment. Nothing in this
        /// class ever clears them.
        /// </summary>
        public TeamWarsChooseMapResponse.Isset __isset;
        [System.Serializable]
        public struct Isset
        {
            public bool error;
            public bool choosenMapId;
            public bool profile;
        }

        /// <summary>
        /// Assigning any value, including the zero value, marks Error present, and Write will then
        /// send it.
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

        /// <summary>
        /// An int cannot be null, so the flag is the only way to tell a chosen map with ID 0 from a
        /// reply that carried no map ID.
        /// </summary>
        public int ChoosenMapId
        {
            get
            {
                return this._choosenMapId;
            }
            set
            {
                this.__isset.choosenMapId = true;
                this._choosenMapId = value;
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
        /// The caller must position iprot at the start of this struct. Each field is consumed
        /// before ReadFieldEnd, either by a matching read or by Skip for an unknown ID or a
        /// mismatched wire type, so one bad field does not stop decoding of the rest.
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
                switch (field.ID)
                {
                    case 1:
                        if (field.Type == global::Thrift.Protocol.TType.I32)
                        {
                            // The int is cast to ResponseError without a range check, so
                            // undeclared codes arrive as raw numeric values.
                            this.Error = (ResponseError)iprot.ReadI32();
                        }
                        else
                        {
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == global::Thrift.Protocol.TType.I32)
                        {
                            // Only an I32 is accepted under ID 2. Any other type leaves
                            // ChoosenMapId unset at 0.
                            this.ChoosenMapId = iprot.ReadI32();
                        }
                        else
                        {
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == global::Thrift.Protocol.TType.Struct)
                        {
                            // A new Profile is created here, so a repeated field replaces the
                            // earlier one.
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
                // This runs for every non-Stop field, skipped or not, so the protocol framing
                // stays balanced.
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// One TField is reused and its Name, Type and ID are overwritten for each present field.
        /// Fields are written in ascending ID order.
        /// </summary>
        public void Write(global::Thrift.Protocol.TProtocol oprot)
        {
            global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("TeamWarsChooseMapResponse");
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
            // Written whenever the flag is set, including an explicit 0.
            if (this.__isset.choosenMapId)
            {
                field.Name = "choosenMapId";
                field.Type = global::Thrift.Protocol.TType.I32;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(this.ChoosenMapId);
                oprot.WriteFieldEnd();
            }
            // Profile needs both the flag and a non-null value. Error and ChoosenMapId need only
            // the flag.
            if (this.Profile != null && this.__isset.profile)
            {
                field.Name = "profile";
                field.Type = global::Thrift.Protocol.TType.Struct;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                this.Profile.Write(oprot);
                oprot.WriteFieldEnd();
            }
            // The Stop marker is what ends the field loop in Read. Without it a reader would run
            // past the end of this struct.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// A response whose Profile was set to null equals another whose Profile was set to null,
        /// but not one that never set Profile, because presence is compared before values.
        /// </summary>
        public override bool Equals(object that)
        {
            TeamWarsChooseMapResponse other = that as TeamWarsChooseMapResponse;
            if (other == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, other))
            {
                return true;
            }
            // Presence must match on both sides. Set fields are then compared, and Profile is
            // compared by its own Equals.
            return ((this.__isset.error == other.__isset.error) && ((!this.__isset.error) || (System.Object.Equals(this.Error, other.Error))))
                && ((this.__isset.choosenMapId == other.__isset.choosenMapId) && ((!this.__isset.choosenMapId) || (System.Object.Equals(this.ChoosenMapId, other.ChoosenMapId))))
                && ((this.__isset.profile == other.__isset.profile) && ((!this.__isset.profile) || (System.Object.Equals(this.Profile, other.Profile))));
        }

        /// <summary>
        /// Fields are folded in ID order as hash * 397 XOR fieldHash, and an absent field
        /// contributes 0. Int32.GetHashCode returns the value itself, which is why map ID 7
        /// contributes 7 in the example below. The unchecked block lets large products wrap around
        /// instead of throwing.
        /// </summary>
        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                // Example: only ChoosenMapId 7 set gives 0, then 7, then 7 * 397 = 2779.
                hashcode = (hashcode * 397) ^ (!__isset.error ? 0 : Error.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.choosenMapId ? 0 : ChoosenMapId.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.profile || Profile == null ? 0 : Profile.GetHashCode());
            }
            return hashcode;
        }

        /// <summary>
        /// Present fields are listed as "Name: value" pairs inside
        /// "TeamWarsChooseMapResponse(...)". __first keeps the ", " separator off the first entry,
        /// so an empty reply prints "TeamWarsChooseMapResponse()".
        /// </summary>
        public override string ToString()
        {
            global::Thrift.Collections.TStringBuilder __sb = new global::Thrift.Collections.TStringBuilder("TeamWarsChooseMapResponse(");
            bool __first = true;
            if (__isset.error)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Error: ");
                __sb.Append(this.Error);
            }
            if (__isset.choosenMapId)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ChoosenMapId: ");
                __sb.Append(this.ChoosenMapId);
            }
            // Profile appears only when it is both set and non-null, matching what Write sends.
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
