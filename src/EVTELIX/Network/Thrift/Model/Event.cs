using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>An event of the map as the server assigns it to a player car.</summary>
	[Serializable]
	public partial class Event : TBase
	{
		/// <summary>
		/// Backing fields start at 0, false or null; the matching __isset flag is what tells a
		/// value the server sent apart from an untouched default.
		/// </summary>
		private int _id;
		private EventType _type;
		private string _name;
		private string _description;
		private EventState _state;
		private int _race;
		private int _raceCount;
		private int _winsCount;
		private int _loss;
		private int _lossCount;
		private Distance _distance;
		private RaceTrack _raceTrack;
		private bool _withTrafficLight;
		private int _raceBet;
		private Price _participationCost;
		private List<Prize> _stagePrizes;
		private int _nextActivationTime;
		private RestrictionError _restrictionError;
		private List<CarClassTier> _carClassTierRestrictions;
		private int _attemptsLeft;
		private TeamTournamentInfo _teamTournamentInfo;

		/// <summary>
		/// Every setter below raises its __isset flag before storing, so assigning a default such
		/// as 0 still counts as set and will be written. No shown code ever clears a flag.
		/// </summary>
		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				__isset.id = true;
				this._id = value;
			}
		}

		public EventType Type
		{
			get
			{
				return _type;
			}
			set
			{
				__isset.type = true;
				this._type = value;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				__isset.name = true;
				this._name = value;
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				__isset.description = true;
				this._description = value;
			}
		}

		public EventState State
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

		public int Race
		{
			get
			{
				return _race;
			}
			set
			{
				__isset.race = true;
				this._race = value;
			}
		}

		public int RaceCount
		{
			get
			{
				return _raceCount;
			}
			set
			{
				__isset.raceCount = true;
				this._raceCount = value;
			}
		}

		public int WinsCount
		{
			get
			{
				return _winsCount;
			}
			set
			{
				__isset.winsCount = true;
				this._winsCount = value;
			}
		}

		public int Loss
		{
			get
			{
				return _loss;
			}
			set
			{
				__isset.loss = true;
				this._loss = value;
			}
		}

		public int LossCount
		{
			get
			{
				return _lossCount;
			}
			set
			{
				__isset.lossCount = true;
				this._lossCount = value;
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

		public RaceTrack RaceTrack
		{
			get
			{
				return _raceTrack;
			}
			set
			{
				__isset.raceTrack = true;
				this._raceTrack = value;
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

		public int RaceBet
		{
			get
			{
				return _raceBet;
			}
			set
			{
				__isset.raceBet = true;
				this._raceBet = value;
			}
		}

		public Price ParticipationCost
		{
			get
			{
				return _participationCost;
			}
			set
			{
				__isset.participationCost = true;
				this._participationCost = value;
			}
		}

		/// <summary>
		/// The getter returns the stored list itself, so adding to or removing from it changes what
		/// Write sends without touching the flag.
		/// </summary>
		public List<Prize> StagePrizes
		{
			get
			{
				return _stagePrizes;
			}
			set
			{
				__isset.stagePrizes = true;
				this._stagePrizes = value;
			}
		}

		public int NextActivationTime
		{
			get
			{
				return _nextActivationTime;
			}
			set
			{
				__isset.nextActivationTime = true;
				this._nextActivationTime = value;
			}
		}

		public RestrictionError RestrictionError
		{
			get
			{
				return _restrictionError;
			}
			set
			{
				__isset.restrictionError = true;
				this._restrictionError = value;
			}
		}

		public List<CarClassTier> CarClassTierRestrictions
		{
			get
			{
				return _carClassTierRestrictions;
			}
			set
			{
				__isset.carClassTierRestrictions = true;
				this._carClassTierRestrictions = value;
			}
		}

		public int AttemptsLeft
		{
			get
			{
				return _attemptsLeft;
			}
			set
			{
				__isset.attemptsLeft = true;
				this._attemptsLeft = value;
			}
		}

		public TeamTournamentInfo TeamTournamentInfo
		{
			get
			{
				return _teamTournamentInfo;
			}
			set
			{
				__isset.teamTournamentInfo = true;
				this._teamTournamentInfo = value;
			}
		}

		/// <summary>
		/// Write, Equals, GetHashCode and ToString all consult these flags, so a value whose flag
		/// is false is ignored by all four even if its backing field holds data.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool id;
			public bool type;
			public bool name;
			public bool description;
			public bool state;
			public bool race;
			public bool raceCount;
			public bool winsCount;
			public bool loss;
			public bool lossCount;
			public bool distance;
			public bool raceTrack;
			public bool withTrafficLight;
			public bool raceBet;
			public bool participationCost;
			public bool stagePrizes;
			public bool nextActivationTime;
			public bool restrictionError;
			public bool carClassTierRestrictions;
			public bool attemptsLeft;
			public bool teamTournamentInfo;
		}

		public Event() {
		}

		/// <summary>
		/// Fields may arrive in any order and are matched by ID. Reading into an existing instance
		/// overwrites only the fields present on the wire; the others keep their earlier values and
		/// flags.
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
						// A field with a known ID but an unexpected wire type is skipped, so the
						// property stays unset rather than failing the whole read.
						if (field.Type == TType.I32) {
							Id = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							// The raw int is cast without a range check, so a number outside the
							// declared EventType members is stored as-is rather than rejected.
							Type = (EventType)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.String) {
							Name = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.String) {
							Description = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							// Same unchecked cast as Type: an unknown EventState number passes
							// through unchanged.
							State = (EventState)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.I32) {
							Race = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.I32) {
							RaceCount = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.I32) {
							WinsCount = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.I32) {
							Loss = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.I32) {
							LossCount = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.I32) {
							// Distance and RaceTrack are also cast straight from the wire int with
							// no validation.
							Distance = (Distance)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.I32) {
							RaceTrack = (RaceTrack)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.Bool) {
							WithTrafficLight = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.I32) {
							RaceBet = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == TType.Struct) {
							// A new Price is created on every occurrence, so a repeated field
							// replaces the earlier object instead of merging into it.
							ParticipationCost = new Price();
							ParticipationCost.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 16:
						if (field.Type == TType.List) {
							{
								// The list is replaced, not appended to. A count of 0 still leaves
								// a non-null empty list that is marked as set, and Write will send
								// it back as an empty list.
								StagePrizes = new List<Prize>();
								TList _list201 = iprot.ReadListBegin();
								for( int _i201 = 0; _i201 < _list201.Count; ++_i201)
								{
									Prize _elem201;
									_elem201 = new Prize();
									_elem201.Read(iprot);
									StagePrizes.Add(_elem201);
								}
								// ReadListEnd must pair with ReadListBegin even when the list is
								// empty, or protocols that frame lists lose their place.
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 17:
						if (field.Type == TType.I32) {
							NextActivationTime = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 18:
						if (field.Type == TType.Struct) {
							RestrictionError = new RestrictionError();
							RestrictionError.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 19:
						if (field.Type == TType.List) {
							{
								// Same replace-on-read rule as StagePrizes: the last occurrence of
								// field 19 wins.
								CarClassTierRestrictions = new List<CarClassTier>();
								TList _list202 = iprot.ReadListBegin();
								for( int _i202 = 0; _i202 < _list202.Count; ++_i202)
								{
									CarClassTier _elem202;
									_elem202 = new CarClassTier();
									_elem202.Read(iprot);
									CarClassTierRestrictions.Add(_elem202);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 20:
						if (field.Type == TType.I32) {
							AttemptsLeft = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 21:
						if (field.Type == TType.Struct) {
							TeamTournamentInfo = new TeamTournamentInfo();
							TeamTournamentInfo.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped rather than rejected, which lets a sender add fields
					// without breaking this reader.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		/// <summary>
		/// Fields are emitted in ascending ID order, and only when flagged as set.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("Event");
			oprot.WriteStructBegin(struc);
			// One TField is reused for every field; Name, Type and ID are all reassigned before
			// each WriteFieldBegin, so none of the three can be left out.
			TField field = new TField();
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Id);
				oprot.WriteFieldEnd();
			}
			if (__isset.type) {
				field.Name = "type";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Type);
				oprot.WriteFieldEnd();
			}
			// Reference-typed fields need both a flag and a non-null value. Setting Name to null
			// marks it set but writes nothing, so after a round trip the flag is false on the
			// other side.
			if (Name != null && __isset.name) {
				field.Name = "name";
				field.Type = TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Name);
				oprot.WriteFieldEnd();
			}
			if (Description != null && __isset.description) {
				field.Name = "description";
				field.Type = TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Description);
				oprot.WriteFieldEnd();
			}
			if (__isset.state) {
				field.Name = "state";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)State);
				oprot.WriteFieldEnd();
			}
			if (__isset.race) {
				field.Name = "race";
				field.Type = TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Race);
				oprot.WriteFieldEnd();
			}
			if (__isset.raceCount) {
				field.Name = "raceCount";
				field.Type = TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RaceCount);
				oprot.WriteFieldEnd();
			}
			if (__isset.winsCount) {
				field.Name = "winsCount";
				field.Type = TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(WinsCount);
				oprot.WriteFieldEnd();
			}
			if (__isset.loss) {
				field.Name = "loss";
				field.Type = TType.I32;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Loss);
				oprot.WriteFieldEnd();
			}
			if (__isset.lossCount) {
				field.Name = "lossCount";
				field.Type = TType.I32;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(LossCount);
				oprot.WriteFieldEnd();
			}
			if (__isset.distance) {
				field.Name = "distance";
				field.Type = TType.I32;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Distance);
				oprot.WriteFieldEnd();
			}
			if (__isset.raceTrack) {
				field.Name = "raceTrack";
				field.Type = TType.I32;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)RaceTrack);
				oprot.WriteFieldEnd();
			}
			if (__isset.withTrafficLight) {
				field.Name = "withTrafficLight";
				field.Type = TType.Bool;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(WithTrafficLight);
				oprot.WriteFieldEnd();
			}
			if (__isset.raceBet) {
				field.Name = "raceBet";
				field.Type = TType.I32;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RaceBet);
				oprot.WriteFieldEnd();
			}
			if (ParticipationCost != null && __isset.participationCost) {
				field.Name = "participationCost";
				field.Type = TType.Struct;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				ParticipationCost.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (StagePrizes != null && __isset.stagePrizes) {
				field.Name = "stagePrizes";
				field.Type = TType.List;
				field.ID = 16;
				oprot.WriteFieldBegin(field);
				{
					// The header declares element type Struct and the list's Count, and exactly
					// that many elements must follow. A null element makes the loop throw partway
					// through the list.
					oprot.WriteListBegin(new TList(TType.Struct, StagePrizes.Count));
					foreach (Prize _iter203 in StagePrizes)
					{
						_iter203.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.nextActivationTime) {
				field.Name = "nextActivationTime";
				field.Type = TType.I32;
				field.ID = 17;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(NextActivationTime);
				oprot.WriteFieldEnd();
			}
			if (RestrictionError != null && __isset.restrictionError) {
				field.Name = "restrictionError";
				field.Type = TType.Struct;
				field.ID = 18;
				oprot.WriteFieldBegin(field);
				RestrictionError.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (CarClassTierRestrictions != null && __isset.carClassTierRestrictions) {
				field.Name = "carClassTierRestrictions";
				field.Type = TType.List;
				field.ID = 19;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, CarClassTierRestrictions.Count));
					foreach (CarClassTier _iter204 in CarClassTierRestrictions)
					{
						_iter204.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.attemptsLeft) {
				field.Name = "attemptsLeft";
				field.Type = TType.I32;
				field.ID = 20;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(AttemptsLeft);
				oprot.WriteFieldEnd();
			}
			if (TeamTournamentInfo != null && __isset.teamTournamentInfo) {
				field.Name = "teamTournamentInfo";
				field.Type = TType.Struct;
				field.ID = 21;
				oprot.WriteFieldBegin(field);
				TeamTournamentInfo.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// The stop marker is what ends the field loop in Read; without it the reader runs on
			// into the next data.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// A field takes part in the comparison only when both sides agree on its flag; then values
		/// are compared, with lists compared through TCollections rather than by reference. Two
		/// instances that differ only in unset backing fields are equal.
		/// </summary>
		public override bool Equals(object that) {
			var other = that as Event;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.type == other.__isset.type) && ((!__isset.type) || (System.Object.Equals(Type, other.Type))))
				&& ((__isset.name == other.__isset.name) && ((!__isset.name) || (System.Object.Equals(Name, other.Name))))
				&& ((__isset.description == other.__isset.description) && ((!__isset.description) || (System.Object.Equals(Description, other.Description))))
				&& ((__isset.state == other.__isset.state) && ((!__isset.state) || (System.Object.Equals(State, other.State))))
				&& ((__isset.race == other.__isset.race) && ((!__isset.race) || (System.Object.Equals(Race, other.Race))))
				&& ((__isset.raceCount == other.__isset.raceCount) && ((!__isset.raceCount) || (System.Object.Equals(RaceCount, other.RaceCount))))
				&& ((__isset.winsCount == other.__isset.winsCount) && ((!__isset.winsCount) || (System.Object.Equals(WinsCount, other.WinsCount))))
				&& ((__isset.loss == other.__isset.loss) && ((!__isset.loss) || (System.Object.Equals(Loss, other.Loss))))
				&& ((__isset.lossCount == other.__isset.lossCount) && ((!__isset.lossCount) || (System.Object.Equals(LossCount, other.LossCount))))
				&& ((__isset.distance == other.__isset.distance) && ((!__isset.distance) || (System.Object.Equals(Distance, other.Distance))))
				&& ((__isset.raceTrack == other.__isset.raceTrack) && ((!__isset.raceTrack) || (System.Object.Equals(RaceTrack, other.RaceTrack))))
				&& ((__isset.withTrafficLight == other.__isset.withTrafficLight) && ((!__isset.withTrafficLight) || (System.Object.Equals(WithTrafficLight, other.WithTrafficLight))))
				&& ((__isset.raceBet == other.__isset.raceBet) && ((!__isset.raceBet) || (System.Object.Equals(RaceBet, other.RaceBet))))
				&& ((__isset.participationCost == other.__isset.participationCost) && ((!__isset.participationCost) || (System.Object.Equals(ParticipationCost, other.ParticipationCost))))
				&& ((__isset.stagePrizes == other.__isset.stagePrizes) && ((!__isset.stagePrizes) || (TCollections.Equals(StagePrizes, other.StagePrizes))))
				&& ((__isset.nextActivationTime == other.__isset.nextActivationTime) && ((!__isset.nextActivationTime) || (System.Object.Equals(NextActivationTime, other.NextActivationTime))))
				&& ((__isset.restrictionError == other.__isset.restrictionError) && ((!__isset.restrictionError) || (System.Object.Equals(RestrictionError, other.RestrictionError))))
				&& ((__isset.carClassTierRestrictions == other.__isset.carClassTierRestrictions) && ((!__isset.carClassTierRestrictions) || (TCollections.Equals(CarClassTierRestrictions, other.CarClassTierRestrictions))))
				&& ((__isset.attemptsLeft == other.__isset.attemptsLeft) && ((!__isset.attemptsLeft) || (System.Object.Equals(AttemptsLeft, other.AttemptsLeft))))
				&& ((__isset.teamTournamentInfo == other.__isset.teamTournamentInfo) && ((!__isset.teamTournamentInfo) || (System.Object.Equals(TeamTournamentInfo, other.TeamTournamentInfo))));
		}

		/// <summary>
		/// Each field multiplies the running hash by 397 and XORs in its own hash, or 0 when unset.
		/// This uses the same flags as Equals, so equal instances hash alike. For example, with
		/// only Id = 5 set, the first step gives 5, then 1985, then 788045, and so on for the
		/// remaining fields.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			// unchecked lets the repeated multiplication wrap around Int32 instead of throwing in
			// a checked build.
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.type) ? 0 : Type.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.name) ? 0 : (Name == null ? 0 : Name.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.description) ? 0 : (Description == null ? 0 : Description.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.state) ? 0 : State.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.race) ? 0 : Race.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.raceCount) ? 0 : RaceCount.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.winsCount) ? 0 : WinsCount.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.loss) ? 0 : Loss.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.lossCount) ? 0 : LossCount.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.distance) ? 0 : Distance.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.raceTrack) ? 0 : RaceTrack.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.withTrafficLight) ? 0 : WithTrafficLight.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.raceBet) ? 0 : RaceBet.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.participationCost) ? 0 : (ParticipationCost == null ? 0 : ParticipationCost.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.stagePrizes) ? 0 : TCollections.GetHashCode(StagePrizes));
				hashcode = (hashcode * 397) ^ ((!__isset.nextActivationTime) ? 0 : NextActivationTime.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.restrictionError) ? 0 : (RestrictionError == null ? 0 : RestrictionError.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.carClassTierRestrictions) ? 0 : TCollections.GetHashCode(CarClassTierRestrictions));
				hashcode = (hashcode * 397) ^ ((!__isset.attemptsLeft) ? 0 : AttemptsLeft.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.teamTournamentInfo) ? 0 : (TeamTournamentInfo == null ? 0 : TeamTournamentInfo.GetHashCode()));
			}
			return hashcode;
		}

		/// <summary>
		/// Only set fields are listed, and set reference fields holding null are left out too.
		/// __first puts the ", " separator before every field except the first one printed.
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("Event(");
			bool __first = true;
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (__isset.type) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Type: ");
				__sb.Append(Type);
			}
			if (Name != null && __isset.name) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Name: ");
				__sb.Append(Name);
			}
			if (Description != null && __isset.description) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Description: ");
				__sb.Append(Description);
			}
			if (__isset.state) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("State: ");
				__sb.Append(State);
			}
			if (__isset.race) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Race: ");
				__sb.Append(Race);
			}
			if (__isset.raceCount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RaceCount: ");
				__sb.Append(RaceCount);
			}
			if (__isset.winsCount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("WinsCount: ");
				__sb.Append(WinsCount);
			}
			if (__isset.loss) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Loss: ");
				__sb.Append(Loss);
			}
			if (__isset.lossCount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("LossCount: ");
				__sb.Append(LossCount);
			}
			if (__isset.distance) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Distance: ");
				__sb.Append(Distance);
			}
			if (__isset.raceTrack) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RaceTrack: ");
				__sb.Append(RaceTrack);
			}
			if (__isset.withTrafficLight) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("WithTrafficLight: ");
				__sb.Append(WithTrafficLight);
			}
			if (__isset.raceBet) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RaceBet: ");
				__sb.Append(RaceBet);
			}
			if (ParticipationCost != null && __isset.participationCost) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ParticipationCost: ");
				__sb.Append(ParticipationCost);
			}
			if (StagePrizes != null && __isset.stagePrizes) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("StagePrizes: ");
				__sb.Append(StagePrizes);
			}
			if (__isset.nextActivationTime) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("NextActivationTime: ");
				__sb.Append(NextActivationTime);
			}
			if (RestrictionError != null && __isset.restrictionError) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RestrictionError: ");
				__sb.Append(RestrictionError);
			}
			if (CarClassTierRestrictions != null && __isset.carClassTierRestrictions) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarClassTierRestrictions: ");
				__sb.Append(CarClassTierRestrictions);
			}
			if (__isset.attemptsLeft) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("AttemptsLeft: ");
				__sb.Append(AttemptsLeft);
			}
			if (TeamTournamentInfo != null && __isset.teamTournamentInfo) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamTournamentInfo: ");
				__sb.Append(TeamTournamentInfo);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
