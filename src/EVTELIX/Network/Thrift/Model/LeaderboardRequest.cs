using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class LeaderboardRequest : TBase
	{
		/// <summary>
		/// Wire IDs are distance 1, classAndTiers 2, carId 3 and eventId 4. A reader using other
		/// numbers skips these fields.
		/// </summary>
		private Distance _distance;
		private List<CarClassTierKey> _classAndTiers;
		private int _carId;
		private int _eventId;

		public Distance Distance
		{
			get
			{
				return _distance;
			}
			set
			{
				// Every setter marks its field present, even for 0 or null. Write, Equals and
				// ToString go by that flag, not the value.
				__isset.distance = true;
				this._distance = value;
			}
		}

		public List<CarClassTierKey> ClassAndTiers
		{
			get
			{
				return _classAndTiers;
			}
			set
			{
				__isset.classAndTiers = true;
				this._classAndTiers = value;
			}
		}

		public int CarId
		{
			get
			{
				return _carId;
			}
			set
			{
				__isset.carId = true;
				this._carId = value;
			}
		}

		public int EventId
		{
			get
			{
				return _eventId;
			}
			set
			{
				__isset.eventId = true;
				this._eventId = value;
			}
		}

		/// <summary>
		/// Public, so a caller can clear a flag to drop a field from Write without changing the
		/// value.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool distance;
			public bool classAndTiers;
			public bool carId;
			public bool eventId;
		}

		public LeaderboardRequest() {
		}

		/// <summary>
		/// Fields may arrive in any order. An unknown ID or an unexpected wire type is skipped.
		/// Read never clears flags, so a reused instance keeps fields the payload omits.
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
						if (field.Type == TType.I32) {
							// The cast does no range check, so an unknown number stays as an
							// unnamed Distance value.
							Distance = (Distance)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.List) {
							{
								// A new list replaces the old one. An empty wire list gives an
								// empty list that is marked present.
								ClassAndTiers = new List<CarClassTierKey>();
								TList _list183 = iprot.ReadListBegin();
								for( int _i183 = 0; _i183 < _list183.Count; ++_i183)
								{
									CarClassTierKey _elem183;
									_elem183 = new CarClassTierKey();
									_elem183.Read(iprot);
									ClassAndTiers.Add(_elem183);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							CarId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							EventId = iprot.ReadI32();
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
			TStruct struc = new TStruct("LeaderboardRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.distance) {
				field.Name = "distance";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Distance);
				oprot.WriteFieldEnd();
			}
			// A null list is left out even when flagged, so the reader sees no field.
			if (ClassAndTiers != null && __isset.classAndTiers) {
				field.Name = "classAndTiers";
				field.Type = TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, ClassAndTiers.Count));
					foreach (CarClassTierKey _iter184 in ClassAndTiers)
					{
						_iter184.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.carId) {
				field.Name = "carId";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CarId);
				oprot.WriteFieldEnd();
			}
			if (__isset.eventId) {
				field.Name = "eventId";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(EventId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as LeaderboardRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Flags are compared first, so a field set to 0 and an unset field are unequal.
			return ((__isset.distance == other.__isset.distance) && ((!__isset.distance) || (System.Object.Equals(Distance, other.Distance))))
				&& ((__isset.classAndTiers == other.__isset.classAndTiers) && ((!__isset.classAndTiers) || (TCollections.Equals(ClassAndTiers, other.ClassAndTiers))))
				&& ((__isset.carId == other.__isset.carId) && ((!__isset.carId) || (System.Object.Equals(CarId, other.CarId))))
				&& ((__isset.eventId == other.__isset.eventId) && ((!__isset.eventId) || (System.Object.Equals(EventId, other.EventId))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// With only CarId = 5 set, the steps give 0, 0, 5, then 5 * 397 = 1985. Unset and
				// zero both add 0, so those hashes collide, but Equals still tells them apart.
				hashcode = (hashcode * 397) ^ ((!__isset.distance) ? 0 : Distance.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.classAndTiers) ? 0 : TCollections.GetHashCode(ClassAndTiers));
				hashcode = (hashcode * 397) ^ ((!__isset.carId) ? 0 : CarId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.eventId) ? 0 : EventId.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("LeaderboardRequest(");
			bool __first = true;
			if (__isset.distance) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Distance: ");
				__sb.Append(Distance);
			}
			if (ClassAndTiers != null && __isset.classAndTiers) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ClassAndTiers: ");
				__sb.Append(ClassAndTiers);
			}
			if (__isset.carId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarId: ");
				__sb.Append(CarId);
			}
			if (__isset.eventId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("EventId: ");
				__sb.Append(EventId);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
