using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class OpponentCar : TBase
	{
		/// <summary>
		/// Wire struct with five optional fields. Each property setter raises the matching __isset
		/// flag, and only flagged fields are written, compared, hashed and printed.
		/// </summary>
		private int _carId;
		private int _potentialRank;
		private THashSet<CarBooster> _carBoosters;
		private SpecialAppearance _specialAppearance;
		private string _name;

		public int CarId
		{
			get
			{
				return _carId;
			}
			set
			{
				// The flag is raised on every assignment, including 0. An explicit zero is
				// therefore serialized and is not equal to an instance whose CarId was never set.
				__isset.carId = true;
				this._carId = value;
			}
		}

		public int PotentialRank
		{
			get
			{
				return _potentialRank;
			}
			set
			{
				__isset.potentialRank = true;
				this._potentialRank = value;
			}
		}

		public THashSet<CarBooster> CarBoosters
		{
			get
			{
				return _carBoosters;
			}
			set
			{
				__isset.carBoosters = true;
				this._carBoosters = value;
			}
		}

		public SpecialAppearance SpecialAppearance
		{
			get
			{
				return _specialAppearance;
			}
			set
			{
				__isset.specialAppearance = true;
				this._specialAppearance = value;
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

		/// <summary>
		/// The flags are public. Clearing one drops that field from Write, Equals and GetHashCode
		/// even though the backing value is kept.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool carId;
			public bool potentialRank;
			public bool carBoosters;
			public bool specialAppearance;
			public bool name;
		}

		public OpponentCar() {
		}

		/// <summary>
		/// Reads fields until the Stop marker. A field absent from the stream keeps whatever value
		/// and flag the instance already had, so reading into a reused instance can mix old and new
		/// data.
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
				// Unknown IDs, and known IDs arriving with an unexpected wire type, are skipped
				// rather than rejected. This lets peers with extra or changed fields still decode.
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							CarId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							PotentialRank = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Set) {
							{
								// Replaces any existing set. Duplicate elements in the stream
								// collapse, so Count after reading can be below the count in the
								// set header.
								CarBoosters = new THashSet<CarBooster>();
								TSet _set33 = iprot.ReadSetBegin();
								for( int _i33 = 0; _i33 < _set33.Count; ++_i33)
								{
									CarBooster _elem33;
									// Casting an int to an enum does not validate it. Numbers that
									// CarBooster does not name are kept as raw values.
									_elem33 = (CarBooster)iprot.ReadI32();
									CarBoosters.Add(_elem33);
								}
								iprot.ReadSetEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							SpecialAppearance = (SpecialAppearance)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Name travels under wire ID 222, not 5. Peers match fields by ID, not by
					// position, so this number must stay as it is.
					case 222:
						if (field.Type == TType.String) {
							Name = iprot.ReadString();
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

		/// <summary>
		/// One TField is reused for every field. Each block sets Name, Type and ID before
		/// WriteFieldBegin, so no block may rely on values left by the previous one.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("OpponentCar");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.carId) {
				field.Name = "carId";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CarId);
				oprot.WriteFieldEnd();
			}
			if (__isset.potentialRank) {
				field.Name = "potentialRank";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PotentialRank);
				oprot.WriteFieldEnd();
			}
			// Reference fields need both the flag and a non-null value. A flagged null is omitted
			// from the output, yet Equals still treats it as set.
			if (CarBoosters != null && __isset.carBoosters) {
				field.Name = "carBoosters";
				field.Type = TType.Set;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteSetBegin(new TSet(TType.I32, CarBoosters.Count));
					foreach (CarBooster _iter34 in CarBoosters)
					{
						oprot.WriteI32((int)_iter34);
					}
					oprot.WriteSetEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.specialAppearance) {
				field.Name = "specialAppearance";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)SpecialAppearance);
				oprot.WriteFieldEnd();
			}
			if (Name != null && __isset.name) {
				field.Name = "name";
				field.Type = TType.String;
				field.ID = 222;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Name);
				oprot.WriteFieldEnd();
			}
			// The Stop marker is what ends the loop in Read. Without it the reader would take the
			// following bytes as more fields.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as OpponentCar;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Two instances are equal only if the same fields are flagged and those fields match.
			// Values behind unset flags are ignored. The set is compared through TCollections.
			return ((__isset.carId == other.__isset.carId) && ((!__isset.carId) || (System.Object.Equals(CarId, other.CarId))))
				&& ((__isset.potentialRank == other.__isset.potentialRank) && ((!__isset.potentialRank) || (System.Object.Equals(PotentialRank, other.PotentialRank))))
				&& ((__isset.carBoosters == other.__isset.carBoosters) && ((!__isset.carBoosters) || (TCollections.Equals(CarBoosters, other.CarBoosters))))
				&& ((__isset.specialAppearance == other.__isset.specialAppearance) && ((!__isset.specialAppearance) || (System.Object.Equals(SpecialAppearance, other.SpecialAppearance))))
				&& ((__isset.name == other.__isset.name) && ((!__isset.name) || (System.Object.Equals(Name, other.Name))));
		}

		/// <summary>
		/// Unset fields contribute 0 but still multiply the accumulator by 397, so a field's
		/// position affects the result. Example with only CarId = 1 and PotentialRank = 2 set:
		/// 0*397 ^ 1 = 1, then 1*397 ^ 2 = 399, then three more multiplications by 397 that wrap
		/// under unchecked.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.carId) ? 0 : CarId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.potentialRank) ? 0 : PotentialRank.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.carBoosters) ? 0 : TCollections.GetHashCode(CarBoosters));
				hashcode = (hashcode * 397) ^ ((!__isset.specialAppearance) ? 0 : SpecialAppearance.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.name) ? 0 : (Name == null ? 0 : Name.GetHashCode()));
			}
			return hashcode;
		}

		/// <summary>
		/// Null reference fields are left out even when flagged, matching Write.
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("OpponentCar(");
			bool __first = true;
			if (__isset.carId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarId: ");
				__sb.Append(CarId);
			}
			if (__isset.potentialRank) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PotentialRank: ");
				__sb.Append(PotentialRank);
			}
			if (CarBoosters != null && __isset.carBoosters) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarBoosters: ");
				__sb.Append(CarBoosters);
			}
			if (__isset.specialAppearance) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SpecialAppearance: ");
				__sb.Append(SpecialAppearance);
			}
			if (Name != null && __isset.name) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Name: ");
				__sb.Append(Name);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
