/*
 * Carries the server's reply after a car series race ends: an error code, nested profile, car,
 * modification, result and series-set structs, and a race number. Every setter raises an __isset
 * flag, and the serialization, equality, hashing and text methods act only on flagged fields. Read
 * walks fields by ID and builds a fresh nested object for each struct field it meets, delegating
 * to that object's own Read. Write sends flagged fields in ID order 1 to 7, delegating nested
 * structs to their Write, and ends with a stop marker.
 */
using System;

namespace EVTELIX.Network.Thrift.Model
{
	[System.Serializable]
	public class CarSeriesRaceEndResponse : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
	{
		/// <summary>
		/// Apart from _error and _currentCarSeriesRaceNr, the backing fields are references that
		/// stay null until assigned or read.
		/// </summary>
		private ResponseError _error;
		private Profile _profile;
		private PlayerCars _playerCars;
		private PlayerCarModifications _playerCarModifications;
		private RaceResult _raceResult;
		private int _currentCarSeriesRaceNr;
		private CarSeriesSets _carSeriesSets;

		/// <summary>
		/// These flags, not the nullness of the references, decide whether a field is present. A
		/// reference field counts for Write and ToString only when its flag is set and its value is
		/// non-null.
		/// </summary>
		public CarSeriesRaceEndResponse.Isset __isset;
		[System.Serializable]
		public struct Isset {
			public bool error;
			public bool profile;
			public bool playerCars;
			public bool playerCarModifications;
			public bool raceResult;
			public bool currentCarSeriesRaceNr;
			public bool carSeriesSets;
		}

		public CarSeriesRaceEndResponse() {
		}

		public ResponseError Error
		{
			get
			{
				return _error;
			}
			set
			{
				// Assigning any ResponseError, including its zero value, marks the error as
				// present, so Write will send field 1.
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

		public PlayerCarModifications PlayerCarModifications
		{
			get
			{
				return _playerCarModifications;
			}
			set
			{
				__isset.playerCarModifications = true;
				this._playerCarModifications = value;
			}
		}

		public RaceResult RaceResult
		{
			get
			{
				return _raceResult;
			}
			set
			{
				__isset.raceResult = true;
				this._raceResult = value;
			}
		}

		public int CurrentCarSeriesRaceNr
		{
			get
			{
				return _currentCarSeriesRaceNr;
			}
			set
			{
				__isset.currentCarSeriesRaceNr = true;
				this._currentCarSeriesRaceNr = value;
			}
		}

		public CarSeriesSets CarSeriesSets
		{
			get
			{
				return _carSeriesSets;
			}
			set
			{
				__isset.carSeriesSets = true;
				this._carSeriesSets = value;
			}
		}

		/// <summary>
		/// Dispatches on field ID until the Stop field arrives. A field whose wire type does not
		/// match is skipped without touching the property, and unknown IDs are skipped too.
		/// Properties absent from the input keep their earlier values and flags, so reading into a
		/// reused instance can leave stale data from a previous response.
		/// </summary>
		public void Read (global::Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				global::Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == global::Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == global::Thrift.Protocol.TType.I32) {
							// The error travels as a plain I32 and is cast to ResponseError. A C#
							// enum cast does not check that the number is a defined member, so any
							// integer read here becomes an Error value.
							Error = (ResponseError)iprot.ReadI32();
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == global::Thrift.Protocol.TType.Struct) {
							// Each struct field gets a new instance before its nested Read runs. A
							// struct field repeated in the input therefore replaces the earlier
							// one rather than merging with it.
							Profile = new Profile();
							Profile.Read(iprot);
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == global::Thrift.Protocol.TType.Struct) {
							PlayerCars = new PlayerCars();
							PlayerCars.Read(iprot);
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == global::Thrift.Protocol.TType.Struct) {
							PlayerCarModifications = new PlayerCarModifications();
							PlayerCarModifications.Read(iprot);
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == global::Thrift.Protocol.TType.Struct) {
							RaceResult = new RaceResult();
							RaceResult.Read(iprot);
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == global::Thrift.Protocol.TType.I32) {
							CurrentCarSeriesRaceNr = iprot.ReadI32();
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == global::Thrift.Protocol.TType.Struct) {
							CarSeriesSets = new CarSeriesSets();
							CarSeriesSets.Read(iprot);
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// ReadFieldEnd follows every field, whether it was read or skipped, so the
				// protocol's field framing stays balanced.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		/// <summary>
		/// One TField instance is reused for every field, with only Name, Type and ID changed. The
		/// field order and IDs here must match the IDs Read dispatches on.
		/// </summary>
		public void Write(global::Thrift.Protocol.TProtocol oprot) {
			global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("CarSeriesRaceEndResponse");
			oprot.WriteStructBegin(struc);
			global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
			if (__isset.error) {
				field.Name = "error";
				field.Type = global::Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				// The enum is written back as its underlying int, mirroring the cast in Read.
				oprot.WriteI32((int)Error);
				oprot.WriteFieldEnd();
			}
			// Both the flag and a non-null value are required, because calling Write on a null
			// nested struct would throw.
			if (Profile != null && __isset.profile) {
				field.Name = "profile";
				field.Type = global::Thrift.Protocol.TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Profile.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (PlayerCars != null && __isset.playerCars) {
				field.Name = "playerCars";
				field.Type = global::Thrift.Protocol.TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				PlayerCars.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (PlayerCarModifications != null && __isset.playerCarModifications) {
				field.Name = "playerCarModifications";
				field.Type = global::Thrift.Protocol.TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				PlayerCarModifications.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (RaceResult != null && __isset.raceResult) {
				field.Name = "raceResult";
				field.Type = global::Thrift.Protocol.TType.Struct;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				RaceResult.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// Value fields depend only on their flag, so a set race number of 0 is still sent.
			if (__isset.currentCarSeriesRaceNr) {
				field.Name = "currentCarSeriesRaceNr";
				field.Type = global::Thrift.Protocol.TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CurrentCarSeriesRaceNr);
				oprot.WriteFieldEnd();
			}
			if (CarSeriesSets != null && __isset.carSeriesSets) {
				field.Name = "carSeriesSets";
				field.Type = global::Thrift.Protocol.TType.Struct;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				CarSeriesSets.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// The stop marker is what ends the loop in Read on the receiving side.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CarSeriesRaceEndResponse;
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			// Nested structs are compared with Object.Equals, which checks for null and then calls
			// the nested type's own Equals. Equality is therefore deep whenever those types
			// override Equals. A field unset on both sides matches regardless of what it stores.
			return ((__isset.error == other.__isset.error) && ((!__isset.error) || (global::System.Object.Equals(Error, other.Error))))
				&& ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (global::System.Object.Equals(Profile, other.Profile))))
				&& ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (global::System.Object.Equals(PlayerCars, other.PlayerCars))))
				&& ((__isset.playerCarModifications == other.__isset.playerCarModifications) && ((!__isset.playerCarModifications) || (global::System.Object.Equals(PlayerCarModifications, other.PlayerCarModifications))))
				&& ((__isset.raceResult == other.__isset.raceResult) && ((!__isset.raceResult) || (global::System.Object.Equals(RaceResult, other.RaceResult))))
				&& ((__isset.currentCarSeriesRaceNr == other.__isset.currentCarSeriesRaceNr) && ((!__isset.currentCarSeriesRaceNr) || (global::System.Object.Equals(CurrentCarSeriesRaceNr, other.CurrentCarSeriesRaceNr))))
				&& ((__isset.carSeriesSets == other.__isset.carSeriesSets) && ((!__isset.carSeriesSets) || (global::System.Object.Equals(CarSeriesSets, other.CarSeriesSets))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset fields contribute 0 and null references contribute 0, so an instance with
				// nothing set hashes to 0. Multiplying by 397 before each xor makes the result
				// depend on field order, so swapping two values changes the hash.
				hashcode = (hashcode * 397) ^ (!__isset.error ? 0 : Error.GetHashCode());
				hashcode = (hashcode * 397) ^ (!__isset.profile || Profile == null ? 0 : Profile.GetHashCode());
				hashcode = (hashcode * 397) ^ (!__isset.playerCars || PlayerCars == null ? 0 : PlayerCars.GetHashCode());
				hashcode = (hashcode * 397) ^ (!__isset.playerCarModifications || PlayerCarModifications == null ? 0 : PlayerCarModifications.GetHashCode());
				hashcode = (hashcode * 397) ^ (!__isset.raceResult || RaceResult == null ? 0 : RaceResult.GetHashCode());
				hashcode = (hashcode * 397) ^ (!__isset.currentCarSeriesRaceNr ? 0 : CurrentCarSeriesRaceNr.GetHashCode());
				hashcode = (hashcode * 397) ^ (!__isset.carSeriesSets || CarSeriesSets == null ? 0 : CarSeriesSets.GetHashCode());
			}
			return hashcode;
		}

		/// <summary>
		/// Only present fields appear. With Error and CurrentCarSeriesRaceNr 4 set, the output is
		/// "CarSeriesRaceEndResponse(Error: …, CurrentCarSeriesRaceNr: 4)", where the error is
		/// shown through the builder's Append.
		/// </summary>
		public override string ToString() {
			var __sb = new global::Thrift.Collections.TStringBuilder("CarSeriesRaceEndResponse(");
			// __first keeps a separator from being written before the first printed field.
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
				__sb.Append(Profile == null ? "<null>" : Profile.ToString());
			}
			if (PlayerCars != null && __isset.playerCars) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCars: ");
				__sb.Append(PlayerCars == null ? "<null>" : PlayerCars.ToString());
			}
			if (PlayerCarModifications != null && __isset.playerCarModifications) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarModifications: ");
				__sb.Append(PlayerCarModifications == null ? "<null>" : PlayerCarModifications.ToString());
			}
			if (RaceResult != null && __isset.raceResult) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RaceResult: ");
				__sb.Append(RaceResult == null ? "<null>" : RaceResult.ToString());
			}
			if (__isset.currentCarSeriesRaceNr) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CurrentCarSeriesRaceNr: ");
				__sb.Append(CurrentCarSeriesRaceNr);
			}
			if (CarSeriesSets != null && __isset.carSeriesSets) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarSeriesSets: ");
				__sb.Append(CarSeriesSets == null ? "<null>" : CarSeriesSets.ToString());
			}
			__sb.Append(")");
			return __sb.ToString();
		}
	}

}
