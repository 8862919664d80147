/*
 * Holds a map ID and an event ID as a two-field Thrift struct, read from and written to a
 * TProtocol. The setters mark each value present in __isset, and Read assigns through those
 * setters. Write, Equals, GetHashCode and ToString act only on present values, with field IDs 1
 * and 2 fixing the wire layout.
 */
namespace EVTELIX.Network.Thrift.Model
{
    [System.Serializable]
    public class TeamWarsChooseMapRequest : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
    {
        private int _mapId;
        private int _eventId;

        public TeamWarsChooseMapRequest()
        {
        }

        /// <summary>
        /// Both flags start false; a value assigned as 0 still counts as present, while a value
        /// never assigned is left out by every member below.
        /// </summary>
        public TeamWarsChooseMapRequest.Isset __isset;
        [System.Serializable]
        public struct Isset
        {
            public bool mapId;
            public bool eventId;
        }

        public int MapId
        {
            get
            {
                return this._mapId;
            }
            set
            {
                this.__isset.mapId = true;
                this._mapId = value;
            }
        }

        public int EventId
        {
            get
            {
                return this._eventId;
            }
            set
            {
                this.__isset.eventId = true;
                this._eventId = value;
            }
        }

        /// <summary>
        /// Loops until Stop, accepting field 1 or 2 only when typed I32 and skipping anything else.
        /// Absent fields keep their earlier values and flags, so reusing one instance across reads
        /// can carry old data forward.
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
                            this.MapId = iprot.ReadI32();
                        }
                        else
                        {
                            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == global::Thrift.Protocol.TType.I32)
                        {
                            this.EventId = iprot.ReadI32();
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
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Writes mapId then eventId, each only if flagged, and always ends with a Stop marker; an
        /// object with neither set still produces a valid empty struct.
        /// </summary>
        public void Write(global::Thrift.Protocol.TProtocol oprot)
        {
            global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("TeamWarsChooseMapRequest");
            oprot.WriteStructBegin(struc);
            global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
            if (this.__isset.mapId)
            {
                field.Name = "mapId";
                field.Type = global::Thrift.Protocol.TType.I32;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(this.MapId);
                oprot.WriteFieldEnd();
            }
            if (this.__isset.eventId)
            {
                field.Name = "eventId";
                field.Type = global::Thrift.Protocol.TType.I32;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(this.EventId);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Equal when both flags match and any set values agree; unset values are not compared.
        /// Null or a different type yields false.
        /// </summary>
        public override bool Equals(object that)
        {
            TeamWarsChooseMapRequest other = that as TeamWarsChooseMapRequest;
            if (other == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, other))
            {
                return true;
            }
            return ((this.__isset.mapId == other.__isset.mapId) && ((!this.__isset.mapId) || (System.Object.Equals(this.MapId, other.MapId))))
                && ((this.__isset.eventId == other.__isset.eventId) && ((!this.__isset.eventId) || (System.Object.Equals(this.EventId, other.EventId))));
        }

        /// <summary>
        /// Worked example with MapId = 3 and EventId = 7: h = 0 * 397 ^ 3 = 3, then h = 3 * 397 ^ 7
        /// = 1191 ^ 7 = 1184. If EventId were unset, the second step would give 1191 ^ 0 = 1191.
        /// </summary>
        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                hashcode = (hashcode * 397) ^ (!__isset.mapId ? 0 : MapId.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.eventId ? 0 : EventId.GetHashCode());
            }
            return hashcode;
        }

        /// <summary>
        /// With both values set this produces "TeamWarsChooseMapRequest(MapId: 3, EventId: 7)"; an
        /// unset field is left out along with its separator.
        /// </summary>
        public override string ToString()
        {
            global::Thrift.Collections.TStringBuilder __sb = new global::Thrift.Collections.TStringBuilder("TeamWarsChooseMapRequest(");
            bool __first = true;
            if (__isset.mapId)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("MapId: ");
                __sb.Append(this.MapId);
            }
            if (__isset.eventId)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("EventId: ");
                __sb.Append(this.EventId);
            }
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
