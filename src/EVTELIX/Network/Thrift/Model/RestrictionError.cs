using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RestrictionError : TBase
	{
		private RestrictionErrorCode _errorCode;
		private List<int> _restrictions;
		private List<CarClassTier> _carClassTierRestrictions;
		private List<Distance> _restrictedDistances;

		public RestrictionErrorCode ErrorCode
		{
			get
			{
				return _errorCode;
			}
			set
			{
				__isset.errorCode = true;
				this._errorCode = value;
			}
		}

		public List<int> Restrictions
		{
			get
			{
				return _restrictions;
			}
			set
			{
				__isset.restrictions = true;
				this._restrictions = value;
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

		public List<Distance> RestrictedDistances
		{
			get
			{
				return _restrictedDistances;
			}
			set
			{
				__isset.restrictedDistances = true;
				this._restrictedDistances = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool errorCode;
			public bool restrictions;
			public bool carClassTierRestrictions;
			public bool restrictedDistances;
		}

		public RestrictionError() {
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
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							// Like Error in ResponseFailure, the code is cast with no range check,
							// and an unknown value passes through as a number.
							ErrorCode = (RestrictionErrorCode)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.List) {
							{
								// Each list is rebuilt from scratch when read. A count of zero
								// gives an empty list that is still marked set and is written back
								// as an empty list.
								Restrictions = new List<int>();
								TList _list127 = iprot.ReadListBegin();
								for( int _i127 = 0; _i127 < _list127.Count; ++_i127)
								{
									int _elem127;
									_elem127 = iprot.ReadI32();
									Restrictions.Add(_elem127);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.List) {
							{
								// The property is assigned before the loop. If a nested tier fails
								// to read, the exception leaves the list holding only the entries
								// read before it.
								CarClassTierRestrictions = new List<CarClassTier>();
								TList _list128 = iprot.ReadListBegin();
								for( int _i128 = 0; _i128 < _list128.Count; ++_i128)
								{
									CarClassTier _elem128;
									_elem128 = new CarClassTier();
									_elem128.Read(iprot);
									CarClassTierRestrictions.Add(_elem128);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.List) {
							{
								RestrictedDistances = new List<Distance>();
								TList _list129 = iprot.ReadListBegin();
								for( int _i129 = 0; _i129 < _list129.Count; ++_i129)
								{
									Distance _elem129;
									// Distance values arrive as plain I32s and are cast with no
									// check. Write uses the reverse cast, so the raw numbers
									// survive a round trip.
									_elem129 = (Distance)iprot.ReadI32();
									RestrictedDistances.Add(_elem129);
								}
								iprot.ReadListEnd();
							}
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
			TStruct struc = new TStruct("RestrictionError");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.errorCode) {
				field.Name = "errorCode";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)ErrorCode);
				oprot.WriteFieldEnd();
			}
			// A list is written only when it is both flagged and non-null. The element type in its
			// header must match what the reader expects for that ID.
			if (Restrictions != null && __isset.restrictions) {
				field.Name = "restrictions";
				field.Type = TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.I32, Restrictions.Count));
					foreach (int _iter130 in Restrictions)
					{
						oprot.WriteI32(_iter130);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (CarClassTierRestrictions != null && __isset.carClassTierRestrictions) {
				field.Name = "carClassTierRestrictions";
				field.Type = TType.List;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, CarClassTierRestrictions.Count));
					foreach (CarClassTier _iter131 in CarClassTierRestrictions)
					{
						_iter131.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (RestrictedDistances != null && __isset.restrictedDistances) {
				field.Name = "restrictedDistances";
				field.Type = TType.List;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				{
					// Distances use the same I32 element type as Restrictions, so only the field
					// ID tells the two lists apart on the wire.
					oprot.WriteListBegin(new TList(TType.I32, RestrictedDistances.Count));
					foreach (Distance _iter132 in RestrictedDistances)
					{
						oprot.WriteI32((int)_iter132);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RestrictionError;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Lists are compared in order, so the same items in a different order make two errors
			// unequal.
			return ((__isset.errorCode == other.__isset.errorCode) && ((!__isset.errorCode) || (System.Object.Equals(ErrorCode, other.ErrorCode))))
				&& ((__isset.restrictions == other.__isset.restrictions) && ((!__isset.restrictions) || (TCollections.Equals(Restrictions, other.Restrictions))))
				&& ((__isset.carClassTierRestrictions == other.__isset.carClassTierRestrictions) && ((!__isset.carClassTierRestrictions) || (TCollections.Equals(CarClassTierRestrictions, other.CarClassTierRestrictions))))
				&& ((__isset.restrictedDistances == other.__isset.restrictedDistances) && ((!__isset.restrictedDistances) || (TCollections.Equals(RestrictedDistances, other.RestrictedDistances))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// The enum hashes through its own GetHashCode. Fields are folded in declaration
				// order, so moving a line changes every hash computed afterwards.
				hashcode = (hashcode * 397) ^ ((!__isset.errorCode) ? 0 : ErrorCode.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.restrictions) ? 0 : TCollections.GetHashCode(Restrictions));
				hashcode = (hashcode * 397) ^ ((!__isset.carClassTierRestrictions) ? 0 : TCollections.GetHashCode(CarClassTierRestrictions));
				hashcode = (hashcode * 397) ^ ((!__isset.restrictedDistances) ? 0 : TCollections.GetHashCode(RestrictedDistances));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RestrictionError(");
			bool __first = true;
			if (__isset.errorCode) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ErrorCode: ");
				__sb.Append(ErrorCode);
			}
			if (Restrictions != null && __isset.restrictions) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Restrictions: ");
				__sb.Append(Restrictions);
			}
			if (CarClassTierRestrictions != null && __isset.carClassTierRestrictions) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarClassTierRestrictions: ");
				__sb.Append(CarClassTierRestrictions);
			}
			if (RestrictedDistances != null && __isset.restrictedDistances) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RestrictedDistances: ");
				__sb.Append(RestrictedDistances);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
