using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class CareerState : TBase
	{
		private OpponentGame _opponentGame;

		public OpponentGame OpponentGame
		{
			get
			{
				return _opponentGame;
			}
			// Any assignment, null included, marks the field set; Write still leaves the field out
			// while it is null.
			set
			{
				__isset.opponentGame = true;
				this._opponentGame = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool opponentGame;
		}

		public CareerState() {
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
				// Unknown field IDs, and ID 1 with an unexpected type, are skipped, so the field
				// stays unset instead of the read failing.
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.Struct) {
							// Assigned before the nested read, so the field already counts as set
							// if that read throws partway.
							OpponentGame = new OpponentGame();
							OpponentGame.Read(iprot);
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
			TStruct struc = new TStruct("CareerState");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (OpponentGame != null && __isset.opponentGame) {
				field.Name = "opponentGame";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				OpponentGame.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CareerState;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Two instances with the field unset are equal whatever the backing field holds.
			return ((__isset.opponentGame == other.__isset.opponentGame) && ((!__isset.opponentGame) || (System.Object.Equals(OpponentGame, other.OpponentGame))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.opponentGame) ? 0 : (OpponentGame == null ? 0 : OpponentGame.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("CareerState(");
			bool __first = true;
			if (OpponentGame != null && __isset.opponentGame) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("OpponentGame: ");
				__sb.Append(OpponentGame);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
