using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
    [Serializable]
    public class RaceCacheV2 : TBase
    {
        private long _timestamp;
        private int _fundsAward;
        private int _totalRaceCost;
        private int _teamPoints;
        private bool _blueprint;
        private THashSet<CarBooster> _useCarBoosters;
        private CarDetails _playerCarDetails;
        private OpponentSelection _opponentSelection;
    
        public RaceCacheV2() {
        }
    
        public long Timestamp
        {
            get
            {
                return _timestamp;
            }
            set
            {
                __isset.timestamp = true;
                this._timestamp = value;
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
        public int TotalRaceCost
        {
            get
            {
                return _totalRaceCost;
            }
            set
            {
                __isset.totalRaceCost = true;
                this._totalRaceCost = value;
            }
        }
        public int TeamPoints
        {
            get
            {
                return _teamPoints;
            }
            set
            {
                __isset.teamPoints = true;
                this._teamPoints = value;
            }
        }
        public bool Blueprint
        {
            get
            {
                return _blueprint;
            }
            set
            {
                __isset.blueprint = true;
                this._blueprint = value;
            }
        }
        public THashSet<CarBooster> UseCarBoosters
        {
            get
            {
                return _useCarBoosters;
            }
            set
            {
                __isset.useCarBoosters = true;
                this._useCarBoosters = value;
            }
        }
        public CarDetails PlayerCarDetails
        {
            get
            {
                return _playerCarDetails;
            }
            set
            {
                __isset.playerCarDetails = true;
                this._playerCarDetails = value;
            }
        }
        public OpponentSelection OpponentSelection
        {
            get
            {
                return _opponentSelection;
            }
            set
            {
                __isset.opponentSelection = true;
                this._opponentSelection = value;
            }
        }
    
    
        public Isset __isset;
        #if !SILVERLIGHT
        [Serializable]
        #endif
        public struct Isset {
            public bool timestamp;
            public bool fundsAward;
            public bool totalRaceCost;
            public bool teamPoints;
            public bool blueprint;
            public bool useCarBoosters;
            public bool playerCarDetails;
            public bool opponentSelection;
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
                        if (field.Type == TType.I64) {
                            Timestamp = iprot.ReadI64();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.I32) {
                            FundsAward = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.I32) {
                            TotalRaceCost = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.I32) {
                            TeamPoints = iprot.ReadI32();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.Bool) {
                            Blueprint = iprot.ReadBool();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == TType.Set) {
                            {
                                UseCarBoosters = new THashSet<CarBooster>();
                                TSet _set72 = iprot.ReadSetBegin();
                                for( int _i73 = 0; _i73 < _set72.Count; ++_i73)
                                {
                                    CarBooster _elem74 = (CarBooster)0;
                                    _elem74 = (CarBooster)iprot.ReadI32();
                                    UseCarBoosters.Add(_elem74);
                                }
                                iprot.ReadSetEnd();
                            }
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.Struct) {
                            PlayerCarDetails = new CarDetails();
                            PlayerCarDetails.Read(iprot);
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 8:
                        if (field.Type == TType.Struct) {
                            OpponentSelection = new OpponentSelection();
                            OpponentSelection.Read(iprot);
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
            TStruct struc = new TStruct("RaceCacheV2");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            if (__isset.timestamp) {
                field.Name = "timestamp";
                field.Type = TType.I64;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteI64(Timestamp);
                oprot.WriteFieldEnd();
            }
            if (__isset.fundsAward) {
                field.Name = "fundsAward";
                field.Type = TType.I32;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(FundsAward);
                oprot.WriteFieldEnd();
            }
            if (__isset.totalRaceCost) {
                field.Name = "totalRaceCost";
                field.Type = TType.I32;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(TotalRaceCost);
                oprot.WriteFieldEnd();
            }
            if (__isset.teamPoints) {
                field.Name = "teamPoints";
                field.Type = TType.I32;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(TeamPoints);
                oprot.WriteFieldEnd();
            }
            if (__isset.blueprint) {
                field.Name = "blueprint";
                field.Type = TType.Bool;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                oprot.WriteBool(Blueprint);
                oprot.WriteFieldEnd();
            }
            if (UseCarBoosters != null && __isset.useCarBoosters) {
                field.Name = "useCarBoosters";
                field.Type = TType.Set;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                {
                    oprot.WriteSetBegin(new TSet(TType.I32, UseCarBoosters.Count));
                    {
                        foreach (CarBooster _iter75 in UseCarBoosters)
                        {
                            oprot.WriteI32((int)_iter75);
                        }
                        oprot.WriteSetEnd();
                    }
                }
                oprot.WriteFieldEnd();
            }
            if (PlayerCarDetails != null && __isset.playerCarDetails) {
                field.Name = "playerCarDetails";
                field.Type = TType.Struct;
                field.ID = 7;
                oprot.WriteFieldBegin(field);
                PlayerCarDetails.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (OpponentSelection != null && __isset.opponentSelection) {
                field.Name = "opponentSelection";
                field.Type = TType.Struct;
                field.ID = 8;
                oprot.WriteFieldBegin(field);
                OpponentSelection.Write(oprot);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
    
        public override bool Equals(object that) {
            var other = that as RaceCacheV2;
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return ((__isset.timestamp == other.__isset.timestamp) && ((!__isset.timestamp) || (System.Object.Equals(Timestamp, other.Timestamp))))
                && ((__isset.fundsAward == other.__isset.fundsAward) && ((!__isset.fundsAward) || (System.Object.Equals(FundsAward, other.FundsAward))))
                && ((__isset.totalRaceCost == other.__isset.totalRaceCost) && ((!__isset.totalRaceCost) || (System.Object.Equals(TotalRaceCost, other.TotalRaceCost))))
                && ((__isset.teamPoints == other.__isset.teamPoints) && ((!__isset.teamPoints) || (System.Object.Equals(TeamPoints, other.TeamPoints))))
                && ((__isset.blueprint == other.__isset.blueprint) && ((!__isset.blueprint) || (System.Object.Equals(Blueprint, other.Blueprint))))
                && ((__isset.useCarBoosters == other.__isset.useCarBoosters) && ((!__isset.useCarBoosters) || (TCollections.Equals(UseCarBoosters, other.UseCarBoosters))))
                && ((__isset.playerCarDetails == other.__isset.playerCarDetails) && ((!__isset.playerCarDetails) || (System.Object.Equals(PlayerCarDetails, other.PlayerCarDetails))))
                && ((__isset.opponentSelection == other.__isset.opponentSelection) && ((!__isset.opponentSelection) || (System.Object.Equals(OpponentSelection, other.OpponentSelection))));
        }
    
        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                hashcode = (hashcode * 397) ^ (!__isset.timestamp ? 0 : Timestamp.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.fundsAward ? 0 : FundsAward.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.totalRaceCost ? 0 : TotalRaceCost.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.teamPoints ? 0 : TeamPoints.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.blueprint ? 0 : Blueprint.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.useCarBoosters ? 0 : TCollections.GetHashCode(UseCarBoosters));
                hashcode = (hashcode * 397) ^ (!__isset.playerCarDetails || PlayerCarDetails == null ? 0 : PlayerCarDetails.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.opponentSelection || OpponentSelection == null ? 0 : OpponentSelection.GetHashCode());
            }
            return hashcode;
        }
    
        public override string ToString() {
            TStringBuilder builder = new TStringBuilder("RaceCacheV2(");
            bool __first = true;
            if (__isset.timestamp)
            {
                if(!__first) { builder.Append(", "); }
                __first = false;
                builder.Append("Timestamp: ");
                builder.Append(Timestamp);
            }
            if (__isset.fundsAward)
            {
                if(!__first) { builder.Append(", "); }
                __first = false;
                builder.Append("FundsAward: ");
                builder.Append(FundsAward);
            }
            if (__isset.totalRaceCost)
            {
                if(!__first) { builder.Append(", "); }
                __first = false;
                builder.Append("TotalRaceCost: ");
                builder.Append(TotalRaceCost);
            }
            if (__isset.teamPoints)
            {
                if(!__first) { builder.Append(", "); }
                __first = false;
                builder.Append("TeamPoints: ");
                builder.Append(TeamPoints);
            }
            if (__isset.blueprint)
            {
                if(!__first) { builder.Append(", "); }
                __first = false;
                builder.Append("Blueprint: ");
                builder.Append(Blueprint);
            }
            if (UseCarBoosters != null && __isset.useCarBoosters)
            {
                if(!__first) { builder.Append(", "); }
                __first = false;
                builder.Append("UseCarBoosters: ");
                builder.Append(UseCarBoosters);
            }
            if (PlayerCarDetails != null && __isset.playerCarDetails)
            {
                if(!__first) { builder.Append(", "); }
                __first = false;
                builder.Append("PlayerCarDetails: ");
                builder.Append(PlayerCarDetails == null ? "<null>" : PlayerCarDetails.ToString());
            }
            if (OpponentSelection != null && __isset.opponentSelection)
            {
                if(!__first) { builder.Append(", "); }
                __first = false;
                builder.Append("OpponentSelection: ");
                builder.Append(OpponentSelection == null ? "<null>" : OpponentSelection.ToString());
            }
            builder.Append(")");
            return builder.ToString();
        }
    
    }
    
}
