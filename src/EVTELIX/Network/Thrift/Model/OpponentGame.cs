using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class OpponentGame : TBase
	{
		/// <summary>
		/// Holds three nested structs. Each setter raises its __isset flag, and Write emits a field
		/// only when it is both flagged and non-null.
		/// </summary>
		private RaceDetails _raceDetails;
		private OpponentCar _opponentCar;
		private Opponent _opponent;

		public RaceDetails RaceDetails
		{
			get
			{
				return _raceDetails;
			}
			set
			{
				__isset.raceDetails = true;
				this._raceDetails = value;
			}
		}

		public OpponentCar OpponentCar
		{
			get
			{
				return _opponentCar;
			}
			set
			{
				__isset.opponentCar = true;
				this._opponentCar = value;
			}
		}

		public Opponent Opponent
		{
			get
			{
				return _opponent;
			}
			set
			{
				__isset.opponent = true;
				this._opponent = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool raceDetails;
			public bool opponentCar;
			public bool opponent;
		}

		public OpponentGame() {
		}

		/// <summary>
		/// Each nested struct is freshly allocated before its Read. A repeated field ID therefore
		/// replaces the earlier instance rather than merging into it.
		/// </summary>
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
				// Unknown IDs, or a known ID sent with a non-struct type, are skipped. The
				// property and its flag are left as they were.
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.Struct) {
							RaceDetails = new RaceDetails();
							RaceDetails.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							OpponentCar = new OpponentCar();
							OpponentCar.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							Opponent = new Opponent();
							Opponent.Read(iprot);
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
			TStruct struc = new TStruct("OpponentGame");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// The child writes its own fields inside this field's begin/end pair. Field ID 1 must
			// match what Read expects.
			if (RaceDetails != null && __isset.raceDetails) {
				field.Name = "raceDetails";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				RaceDetails.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (OpponentCar != null && __isset.opponentCar) {
				field.Name = "opponentCar";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				OpponentCar.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Opponent != null && __isset.opponent) {
				field.Name = "opponent";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				Opponent.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as OpponentGame;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Nested values are compared through their own Equals. A flagged null is equal only to
			// another flagged null.
			return ((__isset.raceDetails == other.__isset.raceDetails) && ((!__isset.raceDetails) || (System.Object.Equals(RaceDetails, other.RaceDetails))))
				&& ((__isset.opponentCar == other.__isset.opponentCar) && ((!__isset.opponentCar) || (System.Object.Equals(OpponentCar, other.OpponentCar))))
				&& ((__isset.opponent == other.__isset.opponent) && ((!__isset.opponent) || (System.Object.Equals(Opponent, other.Opponent))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// A flagged null hashes as 0, the same as an unset field, so it can only be told
				// apart by Equals.
				hashcode = (hashcode * 397) ^ ((!__isset.raceDetails) ? 0 : (RaceDetails == null ? 0 : RaceDetails.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.opponentCar) ? 0 : (OpponentCar == null ? 0 : OpponentCar.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.opponent) ? 0 : (Opponent == null ? 0 : Opponent.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("OpponentGame(");
			bool __first = true;
			if (RaceDetails != null && __isset.raceDetails) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RaceDetails: ");
				__sb.Append(RaceDetails);
			}
			if (OpponentCar != null && __isset.opponentCar) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("OpponentCar: ");
				__sb.Append(OpponentCar);
			}
			if (Opponent != null && __isset.opponent) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Opponent: ");
				__sb.Append(Opponent);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
