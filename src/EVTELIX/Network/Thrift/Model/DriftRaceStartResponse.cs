using System;
using System.Text;
using Thrift.Protocol;

namespace EVTELIX.Network.Thrift.Model
{
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public class DriftRaceStartResponse : TBase
    {
        private ResponseError _error;
        private Profile _profile;
        private PlayerCars _playerCars;
        private DriftRaceState _state;
        private Drift _drift;

        public ResponseError Error
        {
            get
            {
                return _error;
            }
            set
            {
                __isset.error = true;
                this._error = value;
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

        public DriftRaceState State
        {
            get
            {
                return _state;
            }
            set
            {
                __isset.state = true;
                this._state = value;
            }
        }

        public Drift Drift
        {
            get
            {
                return _drift;
            }
            set
            {
                __isset.drift = true;
                this._drift = value;
            }
        }


        public Isset __isset;
        #if !SILVERLIGHT
        [Serializable]
        #endif
        public struct Isset {
            public bool error;
            public bool profile;
            public bool playerCars;
            public bool state;
            public bool drift;
        }

        public void Read (TProtocol iprot)
        {
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        if (field.Type == TType.I32) {
                            Error = (ResponseError)iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.Struct) {
                            Profile = new Profile();
                            Profile.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.Struct) {
                            PlayerCars = new PlayerCars();
                            PlayerCars.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.Struct) {
                            State = new DriftRaceState();
                            State.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.Struct) {
                            Drift = new Drift();
                            Drift.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("DriftRaceStartResponse");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            if (__isset.error) {
                field.Name = "error";
                field.Type = TType.I32;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32((int)Error);
                oprot.WriteFieldEnd();
            }
            if (Profile != null && __isset.profile) {
                field.Name = "profile";
                field.Type = TType.Struct;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                Profile.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (PlayerCars != null && __isset.playerCars) {
                field.Name = "playerCars";
                field.Type = TType.Struct;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                PlayerCars.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (State != null && __isset.state) {
                field.Name = "state";
                field.Type = TType.Struct;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                State.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (Drift != null && __isset.drift) {
                field.Name = "drift";
                field.Type = TType.Struct;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                Drift.Write(oprot);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override bool Equals(object that) {
            var other = that as DriftRaceStartResponse;
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
                && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
                && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))))
                && ((__isset.state == other.__isset.state) && ((!__isset.state) || (System.Object.Equals(State, other.State))))
                && ((__isset.drift == other.__isset.drift) && ((!__isset.drift) || (System.Object.Equals(Drift, other.Drift))));
        }

        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.error) ? (0) : (Error.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.profile || Profile == null) ? (0) : (Profile.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.playerCars || PlayerCars == null) ? (0) : (PlayerCars.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.state || State == null) ? (0) : (State.GetHashCode()));
                hashcode = (hashcode * 397) ^ ((!__isset.drift || Drift == null) ? (0) : (Drift.GetHashCode()));
            }
            return hashcode;
        }

        public override string ToString() {
            var __sb = new StringBuilder("DriftRaceStartResponse(");
            bool __first = true;
            if (__isset.error) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Error: ");
                __sb.Append(Error);
            }
            if ((Profile != null) && __isset.profile) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Profile: ");
                __sb.Append((Profile == null ? "<null>" : Profile.ToString()));
            }
            if ((PlayerCars != null) && __isset.playerCars) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PlayerCars: ");
                __sb.Append((PlayerCars == null ? "<null>" : PlayerCars.ToString()));
            }
            if ((State != null) && __isset.state) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("State: ");
                __sb.Append((State == null ? "<null>" : State.ToString()));
            }
            if ((Drift != null) && __isset.drift) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Drift: ");
                __sb.Append((Drift == null ? "<null>" : Drift.ToString()));
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}
