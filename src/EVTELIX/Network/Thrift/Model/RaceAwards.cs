using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RaceAwards : TBase
	{
		/// <summary>
		/// Every property below raises its isset flag in the setter. Assigning 0 or null therefore
		/// still counts as present.
		/// </summary>
		private Dictionary<Consumable, int> _consumables;
		private List<InventoryItem> _collectedInventoryItems;
		private int _clanPoints;
		private int _originalFunds;
		private int _totalFunds;
		private RealtimeBet _bet;
		private RealtimeBet _betBankFee;
		private int _teamPoints;
		private Prize _prize;
		private int _bonusFundsManagerInPercent;
		private int _bonusFundsSkills;
		private int _bonusFundsTeam;
		private Dictionary<Consumable, int> _consumablesOverflow;
		private Dictionary<CarBooster, int> _carBoostersOverflow;

		public Dictionary<Consumable, int> Consumables
		{
			get
			{
				return _consumables;
			}
			set
			{
				__isset.consumables = true;
				this._consumables = value;
			}
		}

		public List<InventoryItem> CollectedInventoryItems
		{
			get
			{
				return _collectedInventoryItems;
			}
			set
			{
				__isset.collectedInventoryItems = true;
				this._collectedInventoryItems = value;
			}
		}

		public int ClanPoints
		{
			get
			{
				return _clanPoints;
			}
			set
			{
				__isset.clanPoints = true;
				this._clanPoints = value;
			}
		}

		public int OriginalFunds
		{
			get
			{
				return _originalFunds;
			}
			set
			{
				__isset.originalFunds = true;
				this._originalFunds = value;
			}
		}

		public int TotalFunds
		{
			get
			{
				return _totalFunds;
			}
			set
			{
				__isset.totalFunds = true;
				this._totalFunds = value;
			}
		}

		public RealtimeBet Bet
		{
			get
			{
				return _bet;
			}
			set
			{
				__isset.bet = true;
				this._bet = value;
			}
		}

		public RealtimeBet BetBankFee
		{
			get
			{
				return _betBankFee;
			}
			set
			{
				__isset.betBankFee = true;
				this._betBankFee = value;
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

		public Prize Prize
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

		public int BonusFundsManagerInPercent
		{
			get
			{
				return _bonusFundsManagerInPercent;
			}
			set
			{
				__isset.bonusFundsManagerInPercent = true;
				this._bonusFundsManagerInPercent = value;
			}
		}

		public int BonusFundsSkills
		{
			get
			{
				return _bonusFundsSkills;
			}
			set
			{
				__isset.bonusFundsSkills = true;
				this._bonusFundsSkills = value;
			}
		}

		public int BonusFundsTeam
		{
			get
			{
				return _bonusFundsTeam;
			}
			set
			{
				__isset.bonusFundsTeam = true;
				this._bonusFundsTeam = value;
			}
		}

		public Dictionary<Consumable, int> ConsumablesOverflow
		{
			get
			{
				return _consumablesOverflow;
			}
			set
			{
				__isset.consumablesOverflow = true;
				this._consumablesOverflow = value;
			}
		}

		public Dictionary<CarBooster, int> CarBoostersOverflow
		{
			get
			{
				return _carBoostersOverflow;
			}
			set
			{
				__isset.carBoostersOverflow = true;
				this._carBoostersOverflow = value;
			}
		}

		/// <summary>
		/// For the int fields, this flag is the only presence marker. ClanPoints never set and
		/// ClanPoints set to 0 hold the same value, but they write, compare and hash differently.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool consumables;
			public bool collectedInventoryItems;
			public bool clanPoints;
			public bool originalFunds;
			public bool totalFunds;
			public bool bet;
			public bool betBankFee;
			public bool teamPoints;
			public bool prize;
			public bool bonusFundsManagerInPercent;
			public bool bonusFundsSkills;
			public bool bonusFundsTeam;
			public bool consumablesOverflow;
			public bool carBoostersOverflow;
		}

		public RaceAwards() {
		}

		/// <summary>
		/// Fields are dispatched by ID. IDs 240 to 245 are handled exactly like 1 to 8, and the gap
		/// means nothing to the reader.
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
						// Each map entry is read as two I32 values, key first and then value,
						// repeated for the count given in the header.
						if (field.Type == TType.Map) {
							{
								// A repeated field ID replaces the whole map instead of merging
								// into it.
								Consumables = new Dictionary<Consumable, int>();
								TMap _map117 = iprot.ReadMapBegin();
								for( int _i117 = 0; _i117 < _map117.Count; ++_i117)
								{
									Consumable _key117;
									int _val117;
									// The enum cast does no validation, so an integer with no
									// named Consumable member is kept as it is.
									_key117 = (Consumable)iprot.ReadI32();
									_val117 = iprot.ReadI32();
									// The indexer is used instead of Add, so a repeated key keeps
									// the last value rather than throwing.
									Consumables[_key117] = _val117;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.List) {
							{
								// A repeated field ID replaces the list, and items from the
								// earlier occurrence are dropped.
								CollectedInventoryItems = new List<InventoryItem>();
								TList _list118 = iprot.ReadListBegin();
								for( int _i118 = 0; _i118 < _list118.Count; ++_i118)
								{
									InventoryItem _elem118;
									_elem118 = new InventoryItem();
									_elem118.Read(iprot);
									CollectedInventoryItems.Add(_elem118);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						// On a wire-type mismatch the value is skipped, and ClanPoints keeps its
						// prior value and flag.
						if (field.Type == TType.I32) {
							ClanPoints = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							OriginalFunds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							TotalFunds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.Struct) {
							Bet = new RealtimeBet();
							Bet.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.Struct) {
							BetBankFee = new RealtimeBet();
							BetBankFee.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.I32) {
							TeamPoints = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// 240 is only a field ID. Write emits it after ID 8, following ascending ID
					// order.
					case 240:
						if (field.Type == TType.Struct) {
							Prize = new Prize();
							Prize.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 241:
						if (field.Type == TType.I32) {
							BonusFundsManagerInPercent = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 242:
						if (field.Type == TType.I32) {
							BonusFundsSkills = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 243:
						if (field.Type == TType.I32) {
							BonusFundsTeam = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 244:
						if (field.Type == TType.Map) {
							{
								ConsumablesOverflow = new Dictionary<Consumable, int>();
								TMap _map119 = iprot.ReadMapBegin();
								for( int _i119 = 0; _i119 < _map119.Count; ++_i119)
								{
									Consumable _key119;
									int _val119;
									// Same rule as for Consumables: the cast keeps unnamed values
									// and a repeated key overwrites.
									_key119 = (Consumable)iprot.ReadI32();
									_val119 = iprot.ReadI32();
									ConsumablesOverflow[_key119] = _val119;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 245:
						if (field.Type == TType.Map) {
							{
								CarBoostersOverflow = new Dictionary<CarBooster, int>();
								TMap _map120 = iprot.ReadMapBegin();
								for( int _i120 = 0; _i120 < _map120.Count; ++_i120)
								{
									CarBooster _key120;
									int _val120;
									// The cast to CarBooster keeps any integer, named member or
									// not, and the last duplicate key wins.
									_key120 = (CarBooster)iprot.ReadI32();
									_val120 = iprot.ReadI32();
									CarBoostersOverflow[_key120] = _val120;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped, including nested containers, so the stream stays
					// aligned for the next field.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		/// <summary>
		/// Int fields are written whenever their flag is set. Reference fields also need a non-null
		/// value.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("RaceAwards");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (Consumables != null && __isset.consumables) {
				field.Name = "consumables";
				field.Type = TType.Map;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					// The header count comes from Count before the loop runs. The entries written
					// must match it, so the map must not change during Write.
					oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, Consumables.Count));
					// Dictionary enumeration order is not guaranteed, so equal maps can serialize
					// in different orders. Read rebuilds by key and doesn't depend on that order.
					foreach (Consumable _iter121 in Consumables.Keys)
					{
						oprot.WriteI32((int)_iter121);
						oprot.WriteI32(Consumables[_iter121]);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (CollectedInventoryItems != null && __isset.collectedInventoryItems) {
				field.Name = "collectedInventoryItems";
				field.Type = TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, CollectedInventoryItems.Count));
					foreach (InventoryItem _iter122 in CollectedInventoryItems)
					{
						_iter122.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			// A set ClanPoints of 0 is still transmitted, because presence is carried by the flag
			// and not by the value.
			if (__isset.clanPoints) {
				field.Name = "clanPoints";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ClanPoints);
				oprot.WriteFieldEnd();
			}
			if (__isset.originalFunds) {
				field.Name = "originalFunds";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(OriginalFunds);
				oprot.WriteFieldEnd();
			}
			if (__isset.totalFunds) {
				field.Name = "totalFunds";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TotalFunds);
				oprot.WriteFieldEnd();
			}
			if (Bet != null && __isset.bet) {
				field.Name = "bet";
				field.Type = TType.Struct;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				Bet.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (BetBankFee != null && __isset.betBankFee) {
				field.Name = "betBankFee";
				field.Type = TType.Struct;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				BetBankFee.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.teamPoints) {
				field.Name = "teamPoints";
				field.Type = TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TeamPoints);
				oprot.WriteFieldEnd();
			}
			if (Prize != null && __isset.prize) {
				field.Name = "prize";
				field.Type = TType.Struct;
				field.ID = 240;
				oprot.WriteFieldBegin(field);
				Prize.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.bonusFundsManagerInPercent) {
				field.Name = "bonusFundsManagerInPercent";
				field.Type = TType.I32;
				field.ID = 241;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BonusFundsManagerInPercent);
				oprot.WriteFieldEnd();
			}
			if (__isset.bonusFundsSkills) {
				field.Name = "bonusFundsSkills";
				field.Type = TType.I32;
				field.ID = 242;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BonusFundsSkills);
				oprot.WriteFieldEnd();
			}
			if (__isset.bonusFundsTeam) {
				field.Name = "bonusFundsTeam";
				field.Type = TType.I32;
				field.ID = 243;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BonusFundsTeam);
				oprot.WriteFieldEnd();
			}
			if (ConsumablesOverflow != null && __isset.consumablesOverflow) {
				field.Name = "consumablesOverflow";
				field.Type = TType.Map;
				field.ID = 244;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, ConsumablesOverflow.Count));
					foreach (Consumable _iter123 in ConsumablesOverflow.Keys)
					{
						oprot.WriteI32((int)_iter123);
						oprot.WriteI32(ConsumablesOverflow[_iter123]);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (CarBoostersOverflow != null && __isset.carBoostersOverflow) {
				field.Name = "carBoostersOverflow";
				field.Type = TType.Map;
				field.ID = 245;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, CarBoostersOverflow.Count));
					foreach (CarBooster _iter124 in CarBoostersOverflow.Keys)
					{
						oprot.WriteI32((int)_iter124);
						oprot.WriteI32(CarBoostersOverflow[_iter124]);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			// The Stop marker ends the struct, and Read's loop exits on it. Without it, the reader
			// would run into the next data.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Two instances are equal only if every isset flag matches. For a field unset on both
		/// sides, the stored value is ignored.
		/// </summary>
		public override bool Equals(object that) {
			var other = that as RaceAwards;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Collections are compared through TCollections instead of reference equality. Struct
			// fields defer to their own Equals, and two nulls are equal.
			return ((__isset.consumables == other.__isset.consumables) && ((!__isset.consumables) || (TCollections.Equals(Consumables, other.Consumables))))
				&& ((__isset.collectedInventoryItems == other.__isset.collectedInventoryItems) && ((!__isset.collectedInventoryItems) || (TCollections.Equals(CollectedInventoryItems, other.CollectedInventoryItems))))
				&& ((__isset.clanPoints == other.__isset.clanPoints) && ((!__isset.clanPoints) || (System.Object.Equals(ClanPoints, other.ClanPoints))))
				&& ((__isset.originalFunds == other.__isset.originalFunds) && ((!__isset.originalFunds) || (System.Object.Equals(OriginalFunds, other.OriginalFunds))))
				&& ((__isset.totalFunds == other.__isset.totalFunds) && ((!__isset.totalFunds) || (System.Object.Equals(TotalFunds, other.TotalFunds))))
				&& ((__isset.bet == other.__isset.bet) && ((!__isset.bet) || (System.Object.Equals(Bet, other.Bet))))
				&& ((__isset.betBankFee == other.__isset.betBankFee) && ((!__isset.betBankFee) || (System.Object.Equals(BetBankFee, other.BetBankFee))))
				&& ((__isset.teamPoints == other.__isset.teamPoints) && ((!__isset.teamPoints) || (System.Object.Equals(TeamPoints, other.TeamPoints))))
				&& ((__isset.prize == other.__isset.prize) && ((!__isset.prize) || (System.Object.Equals(Prize, other.Prize))))
				&& ((__isset.bonusFundsManagerInPercent == other.__isset.bonusFundsManagerInPercent) && ((!__isset.bonusFundsManagerInPercent) || (System.Object.Equals(BonusFundsManagerInPercent, other.BonusFundsManagerInPercent))))
				&& ((__isset.bonusFundsSkills == other.__isset.bonusFundsSkills) && ((!__isset.bonusFundsSkills) || (System.Object.Equals(BonusFundsSkills, other.BonusFundsSkills))))
				&& ((__isset.bonusFundsTeam == other.__isset.bonusFundsTeam) && ((!__isset.bonusFundsTeam) || (System.Object.Equals(BonusFundsTeam, other.BonusFundsTeam))))
				&& ((__isset.consumablesOverflow == other.__isset.consumablesOverflow) && ((!__isset.consumablesOverflow) || (TCollections.Equals(ConsumablesOverflow, other.ConsumablesOverflow))))
				&& ((__isset.carBoostersOverflow == other.__isset.carBoostersOverflow) && ((!__isset.carBoostersOverflow) || (TCollections.Equals(CarBoostersOverflow, other.CarBoostersOverflow))));
		}

		/// <summary>
		/// Each step multiplies by 397, then XORs in the next field's hash. The unchecked block
		/// lets the product wrap on overflow instead of throwing. Example: with only ClanPoints set
		/// to 5, the hash is 5 after the third step and 5*397 = 1985 after the fourth.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.consumables) ? 0 : TCollections.GetHashCode(Consumables));
				hashcode = (hashcode * 397) ^ ((!__isset.collectedInventoryItems) ? 0 : TCollections.GetHashCode(CollectedInventoryItems));
				hashcode = (hashcode * 397) ^ ((!__isset.clanPoints) ? 0 : ClanPoints.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.originalFunds) ? 0 : OriginalFunds.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.totalFunds) ? 0 : TotalFunds.GetHashCode());
				// A set but null reference hashes as 0. That agrees with Equals treating two nulls
				// as equal.
				hashcode = (hashcode * 397) ^ ((!__isset.bet) ? 0 : (Bet == null ? 0 : Bet.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.betBankFee) ? 0 : (BetBankFee == null ? 0 : BetBankFee.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.teamPoints) ? 0 : TeamPoints.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.prize) ? 0 : (Prize == null ? 0 : Prize.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.bonusFundsManagerInPercent) ? 0 : BonusFundsManagerInPercent.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.bonusFundsSkills) ? 0 : BonusFundsSkills.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.bonusFundsTeam) ? 0 : BonusFundsTeam.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.consumablesOverflow) ? 0 : TCollections.GetHashCode(ConsumablesOverflow));
				hashcode = (hashcode * 397) ^ ((!__isset.carBoostersOverflow) ? 0 : TCollections.GetHashCode(CarBoostersOverflow));
			}
			return hashcode;
		}

		/// <summary>
		/// __first puts ", " only between fields that are actually printed. Null references are
		/// left out even when flagged.
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("RaceAwards(");
			bool __first = true;
			if (Consumables != null && __isset.consumables) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Consumables: ");
				__sb.Append(Consumables);
			}
			if (CollectedInventoryItems != null && __isset.collectedInventoryItems) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CollectedInventoryItems: ");
				__sb.Append(CollectedInventoryItems);
			}
			if (__isset.clanPoints) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ClanPoints: ");
				__sb.Append(ClanPoints);
			}
			if (__isset.originalFunds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("OriginalFunds: ");
				__sb.Append(OriginalFunds);
			}
			if (__isset.totalFunds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TotalFunds: ");
				__sb.Append(TotalFunds);
			}
			if (Bet != null && __isset.bet) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Bet: ");
				__sb.Append(Bet);
			}
			if (BetBankFee != null && __isset.betBankFee) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BetBankFee: ");
				__sb.Append(BetBankFee);
			}
			if (__isset.teamPoints) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamPoints: ");
				__sb.Append(TeamPoints);
			}
			if (Prize != null && __isset.prize) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Prize: ");
				__sb.Append(Prize);
			}
			if (__isset.bonusFundsManagerInPercent) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BonusFundsManagerInPercent: ");
				__sb.Append(BonusFundsManagerInPercent);
			}
			if (__isset.bonusFundsSkills) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BonusFundsSkills: ");
				__sb.Append(BonusFundsSkills);
			}
			if (__isset.bonusFundsTeam) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BonusFundsTeam: ");
				__sb.Append(BonusFundsTeam);
			}
			if (ConsumablesOverflow != null && __isset.consumablesOverflow) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ConsumablesOverflow: ");
				__sb.Append(ConsumablesOverflow);
			}
			if (CarBoostersOverflow != null && __isset.carBoostersOverflow) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarBoostersOverflow: ");
				__sb.Append(CarBoostersOverflow);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
