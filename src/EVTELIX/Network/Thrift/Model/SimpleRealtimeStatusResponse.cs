using Thrift;
using System;
using Thrift.Collections;
using System.Collections.Generic;
using Thrift.Protocol;

namespace EVTELIX.Network.Thrift.Model
{
    /// <summary>
    /// Represents the known realtime status of the server.
    /// </summary>
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public class SimpleRealtimeStatusResponse : TBase
    {
        private ResponseError _error;
        private Profile _profile;
        private PlayerCars _playerCars;
        private List<Distance> _distances;
        private Distance _distance;
        private Distance _nextDistance;
        private int _nextDistanceTime;
        private int _playersOnline;
        private int _fundsAward;

        [Serializable]
        public struct Isset {
            public bool error;
            public bool profile;
            public bool playerCars;
            public bool distances;
            public bool distance;
            public bool nextDistance;
            public bool nextDistanceTime;
            public bool playersOnline;
            public bool fundsAward;
            public bool betEntryFee;
            public bool betBankCashFeePercent;
            public bool betBankGoldFeePercent;
            public bool activeLeague;
            public bool completedLeague;
            public bool upcomingLeague;
            public bool activeTeamLeague;
            public bool completedTeamLeague;
            public bool upcomingTeamLeague;
        }

        private RealtimeBet _betEntryFee;

        private int _betBankCashFeePercent;

        private int _betBankGoldFeePercent;

        private RealtimeLeague _activeLeague;

        private RealtimeLeague _completedLeague;

        private RealtimeLeague _upcomingLeague;

        private RealtimeLeague _activeTeamLeague;

        private RealtimeLeague _completedTeamLeague;

        private RealtimeLeague _upcomingTeamLeague;

        public Isset __isset;

        public SimpleRealtimeStatusResponse() {
        }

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

        public List<Distance> Distances
        {
            get
            {
                return _distances;
            }
            set
            {
                __isset.distances = true;
                this._distances = value;
            }
        }

        public Distance Distance
        {
            get
            {
                return _distance;
            }
            set
            {
                __isset.distance = true;
                this._distance = value;
            }
        }

        public Distance NextDistance
        {
            get
            {
                return _nextDistance;
            }
            set
            {
                __isset.nextDistance = true;
                this._nextDistance = value;
            }
        }

        public int NextDistanceTime
        {
            get
            {
                return _nextDistanceTime;
            }
            set
            {
                __isset.nextDistanceTime = true;
                this._nextDistanceTime = value;
            }
        }

        public int PlayersOnline
        {
            get
            {
                return _playersOnline;
            }
            set
            {
                __isset.playersOnline = true;
                this._playersOnline = value;
            }
        }

        public int FundsAward
        {
            get
            {
                return _fundsAward;
            }
            set
            {
                __isset.fundsAward = true;
                this._fundsAward = value;
            }
        }

        public RealtimeBet BetEntryFee
        {
            get
            {
                return _betEntryFee;
            }
            set
            {
                __isset.betEntryFee = true;
                this._betEntryFee = value;
            }
        }

        public int BetBankCashFeePercent
        {
            get
            {
                return _betBankCashFeePercent;
            }
            set
            {
                __isset.betBankCashFeePercent = true;
                this._betBankCashFeePercent = value;
            }
        }

        public int BetBankGoldFeePercent
        {
            get
            {
                return _betBankGoldFeePercent;
            }
            set
            {
                __isset.betBankGoldFeePercent = true;
                this._betBankGoldFeePercent = value;
            }
        }

        public RealtimeLeague ActiveLeague
        {
            get
            {
                return _activeLeague;
            }
            set
            {
                __isset.activeLeague = true;
                this._activeLeague = value;
            }
        }

        public RealtimeLeague CompletedLeague
        {
            get
            {
                return _completedLeague;
            }
            set
            {
                __isset.completedLeague = true;
                this._completedLeague = value;
            }
        }

        public RealtimeLeague UpcomingLeague
        {
            get
            {
                return _upcomingLeague;
            }
            set
            {
                __isset.upcomingLeague = true;
                this._upcomingLeague = value;
            }
        }

        public RealtimeLeague ActiveTeamLeague
        {
            get
            {
                return _activeTeamLeague;
            }
            set
            {
                __isset.activeTeamLeague = true;
                this._activeTeamLeague = value;
            }
        }

        public RealtimeLeague CompletedTeamLeague
        {
            get
            {
                return _completedTeamLeague;
            }
            set
            {
                __isset.completedTeamLeague = true;
                this._completedTeamLeague = value;
            }
        }

        public RealtimeLeague UpcomingTeamLeague
        {
            get
            {
                return _upcomingTeamLeague;
            }
            set
            {
                __isset.upcomingTeamLeague = true;
                this._upcomingTeamLeague = value;
            }
        }

        public void Read(TProtocol iprot)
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
                        if (field.Type == TType.List) {
                            {
                                Distances = new List<Distance>();
                                TList _list17 = iprot.ReadListBegin();
                                for( int _i18 = 0; _i18 < _list17.Count; ++_i18)
                                {
                                    Distance _elem19 = EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1;
                                    _elem19 = (Distance)iprot.ReadI32();
                                    Distances.Add(_elem19);
                                }
                                iprot.ReadListEnd();
                            }
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.I32) {
                            Distance = (Distance)iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == TType.I32) {
                            NextDistance = (Distance)iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.I32) {
                            NextDistanceTime = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 8:
                        if (field.Type == TType.I32) {
                            PlayersOnline = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 9:
                        if (field.Type == TType.I32) {
                            FundsAward = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 10:
                        if (field.Type == TType.Struct) {
                            BetEntryFee = new RealtimeBet();
                            BetEntryFee.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 11:
                        if (field.Type == TType.I32) {
                            BetBankCashFeePercent = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 12:
                        if (field.Type == TType.I32) {
                            BetBankGoldFeePercent = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 13:
                        if (field.Type == TType.Struct) {
                            ActiveLeague = new RealtimeLeague();
                            ActiveLeague.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 14:
                        if (field.Type == TType.Struct) {
                            CompletedLeague = new RealtimeLeague();
                            CompletedLeague.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 15:
                        if (field.Type == TType.Struct) {
                            UpcomingLeague = new RealtimeLeague();
                            UpcomingLeague.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 16:
                        if (field.Type == TType.Struct) {
                            ActiveTeamLeague = new RealtimeLeague();
                            ActiveTeamLeague.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 17:
                        if (field.Type == TType.Struct) {
                            CompletedTeamLeague = new RealtimeLeague();
                            CompletedTeamLeague.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 18:
                        if (field.Type == TType.Struct) {
                            UpcomingTeamLeague = new RealtimeLeague();
                            UpcomingTeamLeague.Read(iprot);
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
            TStruct struc = new TStruct("SimpleRealtimeStatusResponse");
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
            if (Distances != null && __isset.distances) {
                field.Name = "distances";
                field.Type = TType.List;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                {
                    oprot.WriteListBegin(new TList(TType.I32, Distances.Count));
                    foreach (Distance _iter20 in Distances)
                    {
                        oprot.WriteI32((int)_iter20);
                    }
                    oprot.WriteListEnd();
                }
                oprot.WriteFieldEnd();
            }
            if (__isset.distance) {
                field.Name = "distance";
                field.Type = TType.I32;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32((int)Distance);
                oprot.WriteFieldEnd();
            }
            if (__isset.nextDistance) {
                field.Name = "nextDistance";
                field.Type = TType.I32;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32((int)NextDistance);
                oprot.WriteFieldEnd();
            }
            if (__isset.nextDistanceTime) {
                field.Name = "nextDistanceTime";
                field.Type = TType.I32;
                field.ID = 7;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(NextDistanceTime);
                oprot.WriteFieldEnd();
            }
            if (__isset.playersOnline) {
                field.Name = "playersOnline";
                field.Type = TType.I32;
                field.ID = 8;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(PlayersOnline);
                oprot.WriteFieldEnd();
            }
            if (__isset.fundsAward) {
                field.Name = "fundsAward";
                field.Type = TType.I32;
                field.ID = 9;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(FundsAward);
                oprot.WriteFieldEnd();
            }
            if (BetEntryFee != null && __isset.betEntryFee) {
                field.Name = "betEntryFee";
                field.Type = TType.Struct;
                field.ID = 10;
                oprot.WriteFieldBegin(field);
                BetEntryFee.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (__isset.betBankCashFeePercent) {
                field.Name = "betBankCashFeePercent";
                field.Type = TType.I32;
                field.ID = 11;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(BetBankCashFeePercent);
                oprot.WriteFieldEnd();
            }
            if (__isset.betBankGoldFeePercent) {
                field.Name = "betBankGoldFeePercent";
                field.Type = TType.I32;
                field.ID = 12;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(BetBankGoldFeePercent);
                oprot.WriteFieldEnd();
            }
            if (ActiveLeague != null && __isset.activeLeague) {
                field.Name = "activeLeague";
                field.Type = TType.Struct;
                field.ID = 13;
                oprot.WriteFieldBegin(field);
                ActiveLeague.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (CompletedLeague != null && __isset.completedLeague) {
                field.Name = "completedLeague";
                field.Type = TType.Struct;
                field.ID = 14;
                oprot.WriteFieldBegin(field);
                CompletedLeague.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (UpcomingLeague != null && __isset.upcomingLeague) {
                field.Name = "upcomingLeague";
                field.Type = TType.Struct;
                field.ID = 15;
                oprot.WriteFieldBegin(field);
                UpcomingLeague.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (ActiveTeamLeague != null && __isset.activeTeamLeague) {
                field.Name = "activeTeamLeague";
                field.Type = TType.Struct;
                field.ID = 16;
                oprot.WriteFieldBegin(field);
                ActiveTeamLeague.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (CompletedTeamLeague != null && __isset.completedTeamLeague) {
                field.Name = "completedTeamLeague";
                field.Type = TType.Struct;
                field.ID = 17;
                oprot.WriteFieldBegin(field);
                CompletedTeamLeague.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (UpcomingTeamLeague != null && __isset.upcomingTeamLeague) {
                field.Name = "upcomingTeamLeague";
                field.Type = TType.Struct;
                field.ID = 18;
                oprot.WriteFieldBegin(field);
                UpcomingTeamLeague.Write(oprot);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override bool Equals(object that) {
            var other = that as SimpleRealtimeStatusResponse;
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
                && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
                && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))))
                && ((__isset.distances == other.__isset.distances) && ((!__isset.distances) || (TCollections.Equals(Distances, other.Distances))))
                && ((__isset.distance == other.__isset.distance) && ((!__isset.distance) || (System.Object.Equals(Distance, other.Distance))))
                && ((__isset.nextDistance == other.__isset.nextDistance) && ((!__isset.nextDistance) || (System.Object.Equals(NextDistance, other.NextDistance))))
                && ((__isset.nextDistanceTime == other.__isset.nextDistanceTime) && ((!__isset.nextDistanceTime) || (System.Object.Equals(NextDistanceTime, other.NextDistanceTime))))
                && ((__isset.playersOnline == other.__isset.playersOnline) && ((!__isset.playersOnline) || (System.Object.Equals(PlayersOnline, other.PlayersOnline))))
                && ((__isset.fundsAward == other.__isset.fundsAward) && ((!__isset.fundsAward) || (System.Object.Equals(FundsAward, other.FundsAward))))
                && ((__isset.betEntryFee == other.__isset.betEntryFee) && ((!__isset.betEntryFee) || (System.Object.Equals(BetEntryFee, other.BetEntryFee))))
                && ((__isset.betBankCashFeePercent == other.__isset.betBankCashFeePercent) && ((!__isset.betBankCashFeePercent) || (System.Object.Equals(BetBankCashFeePercent, other.BetBankCashFeePercent))))
                && ((__isset.betBankGoldFeePercent == other.__isset.betBankGoldFeePercent) && ((!__isset.betBankGoldFeePercent) || (System.Object.Equals(BetBankGoldFeePercent, other.BetBankGoldFeePercent))))
                && ((__isset.activeLeague == other.__isset.activeLeague) && ((!__isset.activeLeague) || (System.Object.Equals(ActiveLeague, other.ActiveLeague))))
                && ((__isset.completedLeague == other.__isset.completedLeague) && ((!__isset.completedLeague) || (System.Object.Equals(CompletedLeague, other.CompletedLeague))))
                && ((__isset.upcomingLeague == other.__isset.upcomingLeague) && ((!__isset.upcomingLeague) || (System.Object.Equals(UpcomingLeague, other.UpcomingLeague))))
                && ((__isset.activeTeamLeague == other.__isset.activeTeamLeague) && ((!__isset.activeTeamLeague) || (System.Object.Equals(ActiveTeamLeague, other.ActiveTeamLeague))))
                && ((__isset.completedTeamLeague == other.__isset.completedTeamLeague) && ((!__isset.completedTeamLeague) || (System.Object.Equals(CompletedTeamLeague, other.CompletedTeamLeague))))
                && ((__isset.upcomingTeamLeague == other.__isset.upcomingTeamLeague) && ((!__isset.upcomingTeamLeague) || (System.Object.Equals(UpcomingTeamLeague, other.UpcomingTeamLeague))));
        }

        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                hashcode = (hashcode * 397) ^ ((!__isset.error) ? 0 : Error.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.profile || Profile == null) ? 0 : Profile.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.playerCars || PlayerCars == null) ? 0 : PlayerCars.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.distances) ? 0 : TCollections.GetHashCode(Distances));
                hashcode = (hashcode * 397) ^ ((!__isset.distance) ? 0 : Distance.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.nextDistance) ? 0 : NextDistance.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.nextDistanceTime) ? 0 : NextDistanceTime.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.playersOnline) ? 0 : PlayersOnline.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.fundsAward) ? 0 : FundsAward.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.betEntryFee || BetEntryFee == null) ? 0 : BetEntryFee.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.betBankCashFeePercent) ? 0 : BetBankCashFeePercent.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.betBankGoldFeePercent) ? 0 : BetBankGoldFeePercent.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.activeLeague || ActiveLeague == null) ? 0 : ActiveLeague.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.completedLeague || CompletedLeague == null) ? 0 : CompletedLeague.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.upcomingLeague || UpcomingLeague == null) ? 0 : UpcomingLeague.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.activeTeamLeague || ActiveTeamLeague == null) ? 0 : ActiveTeamLeague.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.completedTeamLeague || CompletedTeamLeague == null) ? 0 : CompletedTeamLeague.GetHashCode());
                hashcode = (hashcode * 397) ^ ((!__isset.upcomingTeamLeague || UpcomingTeamLeague == null) ? 0 : UpcomingTeamLeague.GetHashCode());
            }
            return hashcode;
        }

        public override string ToString() {
            var __sb = new TStringBuilder("SimpleRealtimeStatusResponse(");
            bool __first = true;
            if (__isset.error) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Error: ");
                __sb.Append(Error);
            }
            if (Profile != null && __isset.profile) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Profile: ");
                __sb.Append(Profile== null ? "<null>" : Profile.ToString());
            }
            if (PlayerCars != null && __isset.playerCars) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PlayerCars: ");
                __sb.Append(PlayerCars== null ? "<null>" : PlayerCars.ToString());
            }
            if (Distances != null && __isset.distances) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Distances: ");
                __sb.Append(Distances);
            }
            if (__isset.distance) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Distance: ");
                __sb.Append(Distance);
            }
            if (__isset.nextDistance) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("NextDistance: ");
                __sb.Append(NextDistance);
            }
            if (__isset.nextDistanceTime) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("NextDistanceTime: ");
                __sb.Append(NextDistanceTime);
            }
            if (__isset.playersOnline) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PlayersOnline: ");
                __sb.Append(PlayersOnline);
            }
            if (__isset.fundsAward) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("FundsAward: ");
                __sb.Append(FundsAward);
            }
            if (BetEntryFee != null && __isset.betEntryFee) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("BetEntryFee: ");
                __sb.Append(BetEntryFee== null ? "<null>" : BetEntryFee.ToString());
            }
            if (__isset.betBankCashFeePercent) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("BetBankCashFeePercent: ");
                __sb.Append(BetBankCashFeePercent);
            }
            if (__isset.betBankGoldFeePercent) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("BetBankGoldFeePercent: ");
                __sb.Append(BetBankGoldFeePercent);
            }
            if (ActiveLeague != null && __isset.activeLeague) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ActiveLeague: ");
                __sb.Append(ActiveLeague== null ? "<null>" : ActiveLeague.ToString());
            }
            if (CompletedLeague != null && __isset.completedLeague) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("CompletedLeague: ");
                __sb.Append(CompletedLeague== null ? "<null>" : CompletedLeague.ToString());
            }
            if (UpcomingLeague != null && __isset.upcomingLeague) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("UpcomingLeague: ");
                __sb.Append(UpcomingLeague== null ? "<null>" : UpcomingLeague.ToString());
            }
            if (ActiveTeamLeague != null && __isset.activeTeamLeague) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ActiveTeamLeague: ");
                __sb.Append(ActiveTeamLeague== null ? "<null>" : ActiveTeamLeague.ToString());
            }
            if (CompletedTeamLeague != null && __isset.completedTeamLeague) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("CompletedTeamLeague: ");
                __sb.Append(CompletedTeamLeague== null ? "<null>" : CompletedTeamLeague.ToString());
            }
            if (UpcomingTeamLeague != null && __isset.upcomingTeamLeague) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("UpcomingTeamLeague: ");
                __sb.Append(UpcomingTeamLeague== null ? "<null>" : UpcomingTeamLeague.ToString());
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}
