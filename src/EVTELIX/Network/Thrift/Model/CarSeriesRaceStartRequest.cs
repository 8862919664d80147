/*
 * Carries the request a client sends to start a race in a car series: a car id, two version
 * numbers, a series set id and a series number. All five fields are plain numbers, and each setter
 * raises an __isset flag that the other methods consult to decide whether the field is present.
 * Read fills properties by field ID from a Thrift protocol. Write sends flagged fields in ID order
 * 1 to 5, then a stop marker. Field IDs are specific to this struct, so PlayerCarId is ID 1 here
 * but ID 3 in the race end request.
 */
using System;

namespace EVTELIX.Network.Thrift.Model
{
	[System.Serializable]
	public class CarSeriesRaceStartRequest : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase
	{
		/// <summary>
		/// Each field stays at 0 until it is assigned, and a stored 0 is only meaningful when its
		/// flag is set.
		/// </summary>
		private long _playerCarId;
		private int _profileVersion;
		private long _playerCarsVersion;
		private int _carSeriesSetId;
		private int _carSeriesZeroBasedNr;

		/// <summary>
		/// Public and mutable. Clearing a flag hides that field from Write, Equals, GetHashCode and
		/// ToString without changing its stored value.
		/// </summary>
		public CarSeriesRaceStartRequest.Isset __isset;
		[System.Serializable]
		public struct Isset {
			public bool playerCarId;
			public bool profileVersion;
			public bool playerCarsVersion;
			public bool carSeriesSetId;
			public bool carSeriesZeroBasedNr;
		}

		public CarSeriesRaceStartRequest() {
		}

		public long PlayerCarId
		{
			get
			{
				return _playerCarId;
			}
			set
			{
				// The flag is raised on every assignment, so even a car id of 0 is sent by Write.
				__isset.playerCarId = true;
				this._playerCarId = value;
			}
		}

		public int ProfileVersion
		{
			get
			{
				return _profileVersion;
			}
			set
			{
				__isset.profileVersion = true;
				this._profileVersion = value;
			}
		}

		public long PlayerCarsVersion
		{
			get
			{
				return _playerCarsVersion;
			}
			set
			{
				__isset.playerCarsVersion = true;
				this._playerCarsVersion = value;
			}
		}

		public int CarSeriesSetId
		{
			get
			{
				return _carSeriesSetId;
			}
			set
			{
				__isset.carSeriesSetId = true;
				this._carSeriesSetId = value;
			}
		}

		public int CarSeriesZeroBasedNr
		{
			get
			{
				return _carSeriesZeroBasedNr;
			}
			set
			{
				__isset.carSeriesZeroBasedNr = true;
				this._carSeriesZeroBasedNr = value;
			}
		}

		/// <summary>
		/// Dispatches on field ID until Stop, so fields may arrive in any order. A mismatched wire
		/// type or an unknown ID is skipped without changing any property. Fields missing from the
		/// input keep their previous values and flags.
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
						if (field.Type == global::Thrift.Protocol.TType.I64) {
							PlayerCarId = iprot.ReadI64();
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == global::Thrift.Protocol.TType.I32) {
							ProfileVersion = iprot.ReadI32();
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == global::Thrift.Protocol.TType.I64) {
							PlayerCarsVersion = iprot.ReadI64();
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == global::Thrift.Protocol.TType.I32) {
							CarSeriesSetId = iprot.ReadI32();
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == global::Thrift.Protocol.TType.I32) {
							CarSeriesZeroBasedNr = iprot.ReadI32();
						} else { 
							global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// ReadFieldEnd runs after every field, whether it was read or skipped, which keeps
				// the protocol's framing consistent.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		/// <summary>
		/// One TField instance is reused for every field, and only Name, Type and ID change.
		/// Because every field here is a value type, the flag alone decides whether a field is
		/// written.
		/// </summary>
		public void Write(global::Thrift.Protocol.TProtocol oprot) {
			global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("CarSeriesRaceStartRequest");
			oprot.WriteStructBegin(struc);
			global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
			if (__isset.playerCarId) {
				field.Name = "playerCarId";
				field.Type = global::Thrift.Protocol.TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(PlayerCarId);
				oprot.WriteFieldEnd();
			}
			if (__isset.profileVersion) {
				field.Name = "profileVersion";
				field.Type = global::Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ProfileVersion);
				oprot.WriteFieldEnd();
			}
			if (__isset.playerCarsVersion) {
				field.Name = "playerCarsVersion";
				field.Type = global::Thrift.Protocol.TType.I64;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(PlayerCarsVersion);
				oprot.WriteFieldEnd();
			}
			if (__isset.carSeriesSetId) {
				field.Name = "carSeriesSetId";
				field.Type = global::Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CarSeriesSetId);
				oprot.WriteFieldEnd();
			}
			if (__isset.carSeriesZeroBasedNr) {
				field.Name = "carSeriesZeroBasedNr";
				field.Type = global::Thrift.Protocol.TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CarSeriesZeroBasedNr);
				oprot.WriteFieldEnd();
			}
			// The stop marker terminates the field loop in the receiver's Read.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Fields match when both sides leave them unset, or both set them to equal values. The
		/// stored values of unset fields never affect the result.
		/// </summary>
		public override bool Equals(object that) {
			var other = that as CarSeriesRaceStartRequest;
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			return ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (global::System.Object.Equals(PlayerCarId, other.PlayerCarId))))
				&& ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (global::System.Object.Equals(ProfileVersion, other.ProfileVersion))))
				&& ((__isset.playerCarsVersion == other.__isset.playerCarsVersion) && ((!__isset.playerCarsVersion) || (global::System.Object.Equals(PlayerCarsVersion, other.PlayerCarsVersion))))
				&& ((__isset.carSeriesSetId == other.__isset.carSeriesSetId) && ((!__isset.carSeriesSetId) || (global::System.Object.Equals(CarSeriesSetId, other.CarSeriesSetId))))
				&& ((__isset.carSeriesZeroBasedNr == other.__isset.carSeriesZeroBasedNr) && ((!__isset.carSeriesZeroBasedNr) || (global::System.Object.Equals(CarSeriesZeroBasedNr, other.CarSeriesZeroBasedNr))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Example: if only CarSeriesSetId = 2 and CarSeriesZeroBasedNr = 3 are set, the
				// first three steps leave 0. The fourth step gives 0 ^ 2 = 2, and the fifth gives
				// 2 × 397 = 794, then 794 ^ 3 = 793.
				hashcode = (hashcode * 397) ^ (!__isset.playerCarId ? 0 : PlayerCarId.GetHashCode());
				hashcode = (hashcode * 397) ^ (!__isset.profileVersion ? 0 : ProfileVersion.GetHashCode());
				hashcode = (hashcode * 397) ^ (!__isset.playerCarsVersion ? 0 : PlayerCarsVersion.GetHashCode());
				hashcode = (hashcode * 397) ^ (!__isset.carSeriesSetId ? 0 : CarSeriesSetId.GetHashCode());
				hashcode = (hashcode * 397) ^ (!__isset.carSeriesZeroBasedNr ? 0 : CarSeriesZeroBasedNr.GetHashCode());
			}
			return hashcode;
		}

		/// <summary>
		/// With the same two fields set, the output is "CarSeriesRaceStartRequest(CarSeriesSetId:
		/// 2, CarSeriesZeroBasedNr: 3)". With none set, it is "CarSeriesRaceStartRequest()".
		/// </summary>
		public override string ToString() {
			var __sb = new global::Thrift.Collections.TStringBuilder("CarSeriesRaceStartRequest(");
			// __first suppresses the ", " before the first field that is actually printed.
			bool __first = true;
			if (__isset.playerCarId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarId: ");
				__sb.Append(PlayerCarId);
			}
			if (__isset.profileVersion) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ProfileVersion: ");
				__sb.Append(ProfileVersion);
			}
			if (__isset.playerCarsVersion) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarsVersion: ");
				__sb.Append(PlayerCarsVersion);
			}
			if (__isset.carSeriesSetId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarSeriesSetId: ");
				__sb.Append(CarSeriesSetId);
			}
			if (__isset.carSeriesZeroBasedNr) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarSeriesZeroBasedNr: ");
				__sb.Append(CarSeriesZeroBasedNr);
			}
			__sb.Append(")");
			return __sb.ToString();
		}
	}

}
