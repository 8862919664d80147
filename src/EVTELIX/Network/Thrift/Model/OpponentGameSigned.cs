using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
    /// <summary>
    ///This struct contains an opponentGame, the signature of that opponentGame, and the
    ///win/lose status.
    /// </summary>
    [Serializable]
    public class OpponentGameSigned : TBase
    {
        private byte[] _opponentGame;
        private byte[] _signature;
        private bool _win;

        public OpponentGameSigned()
        {
        }

        public byte[] OpponentGame
        {
            get
            {
                return _opponentGame;
            }
            set
            {
                __isset.opponentGame = true;
                this._opponentGame = value;
            }
        }

        public byte[] Signature
        {
            get
            {
                return _signature;
            }
            set
            {
                __isset.signature = true;
                this._signature = value;
            }
        }

        public bool Win
        {
            get
            {
                return _win;
            }
            set
            {
                __isset.win = true;
                this._win = value;
            }
        }

        public Isset __isset;
        #if !SILVERLIGHT
        [Serializable]
        #endif
        public struct Isset
        {
            public bool opponentGame;
            public bool signature;
            public bool win;
        }

        public void Read(TProtocol iprot)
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
                        if (field.Type == TType.String) {
                            OpponentGame = iprot.ReadBinary();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.String) {
                            Signature = iprot.ReadBinary();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.Bool) {
                            Win = iprot.ReadBool();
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
            TStruct struc = new TStruct("OpponentGameSigned");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            if (OpponentGame != null && __isset.opponentGame) {
                field.Name = "opponentGame";
                field.Type = TType.String;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteBinary(OpponentGame);
                oprot.WriteFieldEnd();
            }
            if (Signature != null && __isset.signature) {
                field.Name = "signature";
                field.Type = TType.String;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteBinary(Signature);
                oprot.WriteFieldEnd();
            }
            if (__isset.win) {
                field.Name = "win";
                field.Type = TType.Bool;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteBool(Win);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override bool Equals(object that) {
            var other = that as OpponentGameSigned;
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return ((__isset.opponentGame == other.__isset.opponentGame) && ((!__isset.opponentGame) || (System.Object.Equals(OpponentGame, other.OpponentGame))))
                && ((__isset.signature == other.__isset.signature) && ((!__isset.signature) || (System.Object.Equals(Signature, other.Signature))))
                && ((__isset.win == other.__isset.win) && ((!__isset.win) || (System.Object.Equals(Win, other.Win))));
        }

        public override int GetHashCode() {
            int hashcode = 0;
            unchecked {
                hashcode = (hashcode * 397) ^ (!__isset.opponentGame ? 0 : OpponentGame.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.signature ? 0 : Signature.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.win ? 0 : Win.GetHashCode());
            }
            return hashcode;
        }

        public override string ToString() {
            TStringBuilder builder = new TStringBuilder("OpponentGameSigned(");
            bool __first = true;
            if (OpponentGame != null && __isset.opponentGame)
            {
                if(!__first) { builder.Append(", "); }
                __first = false;
                builder.Append("OpponentGame: ");
                builder.Append(OpponentGame);
            }
            if (Signature != null && __isset.signature)
            {
                if(!__first) { builder.Append(", "); }
                __first = false;
                builder.Append("Signature: ");
                builder.Append(Signature);
            }
            if (__isset.win)
            {
                if(!__first) { builder.Append(", "); }
                __first = false;
                builder.Append("Win: ");
                builder.Append(Win);
            }
            builder.Append(")");
            return builder.ToString();
        }

    }

}
