using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RealtimeBetStatus : TBase
	{
		/// <summary>
		/// Status of a realtime bet, held as fourteen optional fields. Money amounts are
		/// RealtimeBet structs holding cash and gold, while enums and penalties travel as plain
		/// i32. A field counts only while its __isset flag is true.
		/// </summary>
		private RealtimeBetState _state;
		private RealtimeBet _bankFee;
		private RealtimeBet _bank;
		private RealtimeBet _prize;
		private RealtimeBet _playerTotalBet;
		private RealtimeBet _playerEntryFee;
		private int _carRatingPenalty;
		private int _leagueRatingPenalty;
		private int _timeout;
		private int _timeoutDuration;
		private RealtimeBetRaiseState _betRaiseStateCash;
		private RealtimeBetRaiseState _betRaiseStateGold;
		private RealtimeBet _betCall;
		private RealtimeBet _betRaise;

		public RealtimeBetState State
		{
			get
			{
				return _state;
			}
			set
			{
				// Any assignment marks the field present, even the enum's 0 value PLAYER_TURN.
				__isset.state = true;
				this._state = value;
			}
		}

		public RealtimeBet BankFee
		{
			get
			{
				return _bankFee;
			}
			set
			{
				__isset.bankFee = true;
				this._bankFee = value;
			}
		}

		public RealtimeBet Bank
		{
			get
			{
				return _bank;
			}
			set
			{
				__isset.bank = true;
				this._bank = value;
			}
		}

		public RealtimeBet Prize
		{
			get
			{
				return _prize;
			}
			set
			{
				__isset.prize = true;
				this._prize = value;
			}
		}

		public RealtimeBet PlayerTotalBet
		{
			get
			{
				return _playerTotalBet;
			}
			set
			{
				__isset.playerTotalBet = true;
				this._playerTotalBet = value;
			}
		}

		public RealtimeBet PlayerEntryFee
		{
			get
			{
				return _playerEntryFee;
			}
			set
			{
				__isset.playerEntryFee = true;
				this._playerEntryFee = value;
			}
		}

		public int CarRatingPenalty
		{
			get
			{
				return _carRatingPenalty;
			}
			set
			{
				__isset.carRatingPenalty = true;
				this._carRatingPenalty = value;
			}
		}

		public int LeagueRatingPenalty
		{
			get
			{
				return _leagueRatingPenalty;
			}
			set
			{
				__isset.leagueRatingPenalty = true;
				this._leagueRatingPenalty = value;
			}
		}

		public int Timeout
		{
			get
			{
				return _timeout;
			}
			set
			{
				__isset.timeout = true;
				this._timeout = value;
			}
		}

		public int TimeoutDuration
		{
			get
			{
				return _timeoutDuration;
			}
			set
			{
				__isset.timeoutDuration = true;
				this._timeoutDuration = value;
			}
		}

		public RealtimeBetRaiseState BetRaiseStateCash
		{
			get
			{
				return _betRaiseStateCash;
			}
			set
			{
				__isset.betRaiseStateCash = true;
				this._betRaiseStateCash = value;
			}
		}

		public RealtimeBetRaiseState BetRaiseStateGold
		{
			get
			{
				return _betRaiseStateGold;
			}
			set
			{
				__isset.betRaiseStateGold = true;
				this._betRaiseStateGold = value;
			}
		}

		public RealtimeBet BetCall
		{
			get
			{
				return _betCall;
			}
			set
			{
				__isset.betCall = true;
				this._betCall = value;
			}
		}

		public RealtimeBet BetRaise
		{
			get
			{
				return _betRaise;
			}
			set
			{
				__isset.betRaise = true;
				this._betRaise = value;
			}
		}

		/// <summary>
		/// Mutable struct field. Resetting a flag hides the value from Write, Equals, GetHashCode
		/// and ToString but leaves it stored.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool state;
			public bool bankFee;
			public bool bank;
			public bool prize;
			public bool playerTotalBet;
			public bool playerEntryFee;
			public bool carRatingPenalty;
			public bool leagueRatingPenalty;
			public bool timeout;
			public bool timeoutDuration;
			public bool betRaiseStateCash;
			public bool betRaiseStateGold;
			public bool betCall;
			public bool betRaise;
		}

		public RealtimeBetStatus() {
		}

		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				// Fields may come in any order, and missing ones stay unset. Only the Stop marker
				// ends the loop.
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							// The raw i32 is cast with no range check. A number outside
							// RealtimeBetState is kept as is and later printed as a number.
							State = (RealtimeBetState)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							// Each amount gets a new RealtimeBet, so after a read the six amount
							// fields never share an instance.
							BankFee = new RealtimeBet();
							BankFee.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							Bank = new RealtimeBet();
							Bank.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Struct) {
							Prize = new RealtimeBet();
							Prize.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.Struct) {
							PlayerTotalBet = new RealtimeBet();
							PlayerTotalBet.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.Struct) {
							PlayerEntryFee = new RealtimeBet();
							PlayerEntryFee.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.I32) {
							CarRatingPenalty = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.I32) {
							LeagueRatingPenalty = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.I32) {
							Timeout = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.I32) {
							TimeoutDuration = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.I32) {
							// This is the same unchecked cast as for State. A value beyond
							// RealtimeBetRaiseState passes through unchanged.
							BetRaiseStateCash = (RealtimeBetRaiseState)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.I32) {
							BetRaiseStateGold = (RealtimeBetRaiseState)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.Struct) {
							BetCall = new RealtimeBet();
							BetCall.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.Struct) {
							BetRaise = new RealtimeBet();
							BetRaise.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped so that a sender can add fields without breaking
					// this reader.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("RealtimeBetStatus");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.state) {
				field.Name = "state";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				// Enums go out as their integer value, matching the cast on read.
				oprot.WriteI32((int)State);
				oprot.WriteFieldEnd();
			}
			// Amount fields need both a non-null value and the flag. A flagged null is left out
			// and reads back as unset.
			if (BankFee != null && __isset.bankFee) {
				field.Name = "bankFee";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				BankFee.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Bank != null && __isset.bank) {
				field.Name = "bank";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				Bank.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Prize != null && __isset.prize) {
				field.Name = "prize";
				field.Type = TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				Prize.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (PlayerTotalBet != null && __isset.playerTotalBet) {
				field.Name = "playerTotalBet";
				field.Type = TType.Struct;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				PlayerTotalBet.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (PlayerEntryFee != null && __isset.playerEntryFee) {
				field.Name = "playerEntryFee";
				field.Type = TType.Struct;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				PlayerEntryFee.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// Integer fields depend only on the flag, so a penalty or timeout of 0 is still
			// written.
			if (__isset.carRatingPenalty) {
				field.Name = "carRatingPenalty";
				field.Type = TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CarRatingPenalty);
				oprot.WriteFieldEnd();
			}
			if (__isset.leagueRatingPenalty) {
				field.Name = "leagueRatingPenalty";
				field.Type = TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(LeagueRatingPenalty);
				oprot.WriteFieldEnd();
			}
			if (__isset.timeout) {
				field.Name = "timeout";
				field.Type = TType.I32;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Timeout);
				oprot.WriteFieldEnd();
			}
			if (__isset.timeoutDuration) {
				field.Name = "timeoutDuration";
				field.Type = TType.I32;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TimeoutDuration);
				oprot.WriteFieldEnd();
			}
			if (__isset.betRaiseStateCash) {
				field.Name = "betRaiseStateCash";
				field.Type = TType.I32;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)BetRaiseStateCash);
				oprot.WriteFieldEnd();
			}
			if (__isset.betRaiseStateGold) {
				field.Name = "betRaiseStateGold";
				field.Type = TType.I32;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)BetRaiseStateGold);
				oprot.WriteFieldEnd();
			}
			if (BetCall != null && __isset.betCall) {
				field.Name = "betCall";
				field.Type = TType.Struct;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				BetCall.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (BetRaise != null && __isset.betRaise) {
				field.Name = "betRaise";
				field.Type = TType.Struct;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				BetRaise.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// Readers loop until this Stop marker, so it must follow the last field.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RealtimeBetStatus;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Presence must match field by field. Set amounts compare through RealtimeBet.Equals,
			// which also checks its own cash and gold flags. Unset amounts are never compared.
			return ((__isset.state == other.__isset.state) && ((!__isset.state) || (System.Object.Equals(State, other.State))))
				&& ((__isset.bankFee == other.__isset.bankFee) && ((!__isset.bankFee) || (System.Object.Equals(BankFee, other.BankFee))))
				&& ((__isset.bank == other.__isset.bank) && ((!__isset.bank) || (System.Object.Equals(Bank, other.Bank))))
				&& ((__isset.prize == other.__isset.prize) && ((!__isset.prize) || (System.Object.Equals(Prize, other.Prize))))
				&& ((__isset.playerTotalBet == other.__isset.playerTotalBet) && ((!__isset.playerTotalBet) || (System.Object.Equals(PlayerTotalBet, other.PlayerTotalBet))))
				&& ((__isset.playerEntryFee == other.__isset.playerEntryFee) && ((!__isset.playerEntryFee) || (System.Object.Equals(PlayerEntryFee, other.PlayerEntryFee))))
				&& ((__isset.carRatingPenalty == other.__isset.carRatingPenalty) && ((!__isset.carRatingPenalty) || (System.Object.Equals(CarRatingPenalty, other.CarRatingPenalty))))
				&& ((__isset.leagueRatingPenalty == other.__isset.leagueRatingPenalty) && ((!__isset.leagueRatingPenalty) || (System.Object.Equals(LeagueRatingPenalty, other.LeagueRatingPenalty))))
				&& ((__isset.timeout == other.__isset.timeout) && ((!__isset.timeout) || (System.Object.Equals(Timeout, other.Timeout))))
				&& ((__isset.timeoutDuration == other.__isset.timeoutDuration) && ((!__isset.timeoutDuration) || (System.Object.Equals(TimeoutDuration, other.TimeoutDuration))))
				&& ((__isset.betRaiseStateCash == other.__isset.betRaiseStateCash) && ((!__isset.betRaiseStateCash) || (System.Object.Equals(BetRaiseStateCash, other.BetRaiseStateCash))))
				&& ((__isset.betRaiseStateGold == other.__isset.betRaiseStateGold) && ((!__isset.betRaiseStateGold) || (System.Object.Equals(BetRaiseStateGold, other.BetRaiseStateGold))))
				&& ((__isset.betCall == other.__isset.betCall) && ((!__isset.betCall) || (System.Object.Equals(BetCall, other.BetCall))))
				&& ((__isset.betRaise == other.__isset.betRaise) && ((!__isset.betRaise) || (System.Object.Equals(BetRaise, other.BetRaise))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// This runs fourteen rounds of multiply-by-397 then XOR. Unset fields add 0, and
				// unchecked lets overflow wrap. Because BetRaise comes last, a status with only
				// BetRaise set hashes to BetRaise's own hash, for example 1985 when its Cash is 5
				// alone.
				hashcode = (hashcode * 397) ^ ((!__isset.state) ? 0 : State.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.bankFee) ? 0 : (BankFee == null ? 0 : BankFee.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.bank) ? 0 : (Bank == null ? 0 : Bank.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.prize) ? 0 : (Prize == null ? 0 : Prize.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.playerTotalBet) ? 0 : (PlayerTotalBet == null ? 0 : PlayerTotalBet.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.playerEntryFee) ? 0 : (PlayerEntryFee == null ? 0 : PlayerEntryFee.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.carRatingPenalty) ? 0 : CarRatingPenalty.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.leagueRatingPenalty) ? 0 : LeagueRatingPenalty.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.timeout) ? 0 : Timeout.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.timeoutDuration) ? 0 : TimeoutDuration.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.betRaiseStateCash) ? 0 : BetRaiseStateCash.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.betRaiseStateGold) ? 0 : BetRaiseStateGold.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.betCall) ? 0 : (BetCall == null ? 0 : BetCall.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.betRaise) ? 0 : (BetRaise == null ? 0 : BetRaise.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RealtimeBetStatus(");
			bool __first = true;
			// Only present fields are printed, separated by commas. Amount fields also need a
			// non-null value.
			if (__isset.state) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("State: ");
				// An enum prints by name when its value is listed, and as a number otherwise.
				__sb.Append(State);
			}
			if (BankFee != null && __isset.bankFee) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BankFee: ");
				__sb.Append(BankFee);
			}
			if (Bank != null && __isset.bank) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Bank: ");
				__sb.Append(Bank);
			}
			if (Prize != null && __isset.prize) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Prize: ");
				__sb.Append(Prize);
			}
			if (PlayerTotalBet != null && __isset.playerTotalBet) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerTotalBet: ");
				__sb.Append(PlayerTotalBet);
			}
			if (PlayerEntryFee != null && __isset.playerEntryFee) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerEntryFee: ");
				__sb.Append(PlayerEntryFee);
			}
			if (__isset.carRatingPenalty) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarRatingPenalty: ");
				__sb.Append(CarRatingPenalty);
			}
			if (__isset.leagueRatingPenalty) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("LeagueRatingPenalty: ");
				__sb.Append(LeagueRatingPenalty);
			}
			if (__isset.timeout) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Timeout: ");
				__sb.Append(Timeout);
			}
			if (__isset.timeoutDuration) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TimeoutDuration: ");
				__sb.Append(TimeoutDuration);
			}
			if (__isset.betRaiseStateCash) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BetRaiseStateCash: ");
				__sb.Append(BetRaiseStateCash);
			}
			if (__isset.betRaiseStateGold) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BetRaiseStateGold: ");
				__sb.Append(BetRaiseStateGold);
			}
			if (BetCall != null && __isset.betCall) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BetCall: ");
				__sb.Append(BetCall);
			}
			if (BetRaise != null && __isset.betRaise) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BetRaise: ");
				__sb.Append(BetRaise);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
