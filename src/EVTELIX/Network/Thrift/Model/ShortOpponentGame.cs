using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class ShortOpponentGame : TBase
	{
		/// <summary>
		/// The four bool fields default to false. Only the set flags tell a false that was sent
		/// apart from one that was never sent.
		/// </summary>
		private Opponent _opponent;
		private OpponentCar _opponentCar;
		private bool _used;
		private bool _win;
		private Distance _distance;
		private bool _underground;
		private bool _withTrafficLight;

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

		public bool Used
		{
			get
			{
				return _used;
			}
			set
			{
				__isset.used = true;
				this._used = value;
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

		public bool Underground
		{
			get
			{
				return _underground;
			}
			set
			{
				__isset.underground = true;
				this._underground = value;
			}
		}

		public bool WithTrafficLight
		{
			get
			{
				return _withTrafficLight;
			}
			set
			{
				__isset.withTrafficLight = true;
				this._withTrafficLight = value;
			}
		}

		/// <summary>Marks the race against this opponent as won or lost.</summary>
		public void SetWin(bool win) { Win = win; }

		/// <summary>
		/// __isset is a public field. Clearing a flag directly makes Write omit the value without
		/// resetting the property.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool opponent;
			public bool opponentCar;
			public bool used;
			public bool win;
			public bool distance;
			public bool underground;
			public bool withTrafficLight;
		}

		public ShortOpponentGame() {
		}

		/// <summary>
		/// Fields may arrive in any order. A field with a mismatched wire type is skipped silently
		/// and stays unset.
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
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.Struct) {
							Opponent = new Opponent();
							Opponent.Read(iprot);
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
						if (field.Type == TType.Bool) {
							Used = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Bool) {
							Win = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							// The raw int is cast without a check against Distance's members. An
							// unknown number is kept as it is and written back unchanged.
							Distance = (Distance)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.Bool) {
							Underground = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.Bool) {
							WithTrafficLight = iprot.ReadBool();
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
			TStruct struc = new TStruct("ShortOpponentGame");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Opponent and OpponentCar are sent only when they are both set and non-null. The bool
			// and Distance fields need only their flags.
			if (Opponent != null && __isset.opponent) {
				field.Name = "opponent";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Opponent.Write(oprot);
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
			if (__isset.used) {
				field.Name = "used";
				field.Type = TType.Bool;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Used);
				oprot.WriteFieldEnd();
			}
			if (__isset.win) {
				field.Name = "win";
				field.Type = TType.Bool;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Win);
				oprot.WriteFieldEnd();
			}
			if (__isset.distance) {
				field.Name = "distance";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				// Distance goes out as its int value, so renumbering Distance members changes what
				// the peer receives.
				oprot.WriteI32((int)Distance);
				oprot.WriteFieldEnd();
			}
			if (__isset.underground) {
				field.Name = "underground";
				field.Type = TType.Bool;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Underground);
				oprot.WriteFieldEnd();
			}
			if (__isset.withTrafficLight) {
				field.Name = "withTrafficLight";
				field.Type = TType.Bool;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(WithTrafficLight);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as ShortOpponentGame;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Equality requires the same set flags. A Win set to false is not equal to a Win never
			// set.
			return ((__isset.opponent == other.__isset.opponent) && ((!__isset.opponent) || (System.Object.Equals(Opponent, other.Opponent))))
				&& ((__isset.opponentCar == other.__isset.opponentCar) && ((!__isset.opponentCar) || (System.Object.Equals(OpponentCar, other.OpponentCar))))
				&& ((__isset.used == other.__isset.used) && ((!__isset.used) || (System.Object.Equals(Used, other.Used))))
				&& ((__isset.win == other.__isset.win) && ((!__isset.win) || (System.Object.Equals(Win, other.Win))))
				&& ((__isset.distance == other.__isset.distance) && ((!__isset.distance) || (System.Object.Equals(Distance, other.Distance))))
				&& ((__isset.underground == other.__isset.underground) && ((!__isset.underground) || (System.Object.Equals(Underground, other.Underground))))
				&& ((__isset.withTrafficLight == other.__isset.withTrafficLight) && ((!__isset.withTrafficLight) || (System.Object.Equals(WithTrafficLight, other.WithTrafficLight))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// A nested struct that is set but null adds 0 to the hash, the same as an unset
				// one. Equals, however, still tells the two cases apart.
				hashcode = (hashcode * 397) ^ ((!__isset.opponent) ? 0 : (Opponent == null ? 0 : Opponent.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.opponentCar) ? 0 : (OpponentCar == null ? 0 : OpponentCar.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.used) ? 0 : Used.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.win) ? 0 : Win.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.distance) ? 0 : Distance.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.underground) ? 0 : Underground.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.withTrafficLight) ? 0 : WithTrafficLight.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("ShortOpponentGame(");
			bool __first = true;
			if (Opponent != null && __isset.opponent) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Opponent: ");
				__sb.Append(Opponent);
			}
			if (OpponentCar != null && __isset.opponentCar) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("OpponentCar: ");
				__sb.Append(OpponentCar);
			}
			if (__isset.used) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Used: ");
				__sb.Append(Used);
			}
			if (__isset.win) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Win: ");
				__sb.Append(Win);
			}
			if (__isset.distance) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Distance: ");
				__sb.Append(Distance);
			}
			if (__isset.underground) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Underground: ");
				__sb.Append(Underground);
			}
			if (__isset.withTrafficLight) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("WithTrafficLight: ");
				__sb.Append(WithTrafficLight);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
