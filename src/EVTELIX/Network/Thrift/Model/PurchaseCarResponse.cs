using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PurchaseCarResponse : TBase
	{
		/// <summary>
		/// PlayerCarId is a value type, so only its flag tells an absent id apart from 0.
		/// </summary>
		private long _playerCarId;
		private Profile _profile;
		private PlayerCars _playerCars;

		public long PlayerCarId
		{
			get
			{
				return _playerCarId;
			}
			set
			{
				__isset.playerCarId = true;
				this._playerCarId = value;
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

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool playerCarId;
			public bool profile;
			public bool playerCars;
		}

		public PurchaseCarResponse() {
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
				// IDs 1 to 3 must match the IDs used in Write. Unknown IDs or mismatched wire
				// types are skipped. Missing members keep their previous values and flags, so
				// reading into a reused object can leave stale data.
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I64) {
							PlayerCarId = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							// The object is assigned before it is filled. If Profile.Read throws,
							// a partial Profile stays assigned and flagged.
							Profile = new Profile();
							Profile.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							PlayerCars = new PlayerCars();
							PlayerCars.Read(iprot);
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
			TStruct struc = new TStruct("PurchaseCarResponse");
			oprot.WriteStructBegin(struc);
			// The same TField is reused for every member. Name, Type and ID are all reassigned
			// each time, so nothing carries over between fields.
			TField field = new TField();
			// PlayerCarId is written whenever its flag is set, including 0. The struct members
			// below also need a non-null value.
			if (__isset.playerCarId) {
				field.Name = "playerCarId";
				field.Type = TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(PlayerCarId);
				oprot.WriteFieldEnd();
			}
			if (Profile != null && __isset.profile) {
				field.Name = "profile";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Profile.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (PlayerCars != null && __isset.playerCars) {
				field.Name = "playerCars";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				PlayerCars.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PurchaseCarResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Objects with different flags are unequal even when their values match, for example
			// PlayerCarId unset versus PlayerCarId set to 0.
			return ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))))
				&& ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
				&& ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Worked example with only PlayerCarId = 5 set: 5, then 5*397 = 1985, then
				// 1985*397 = 788045. The unchecked block lets larger values wrap instead of
				// throwing.
				hashcode = (hashcode * 397) ^ ((!__isset.playerCarId) ? 0 : PlayerCarId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.profile) ? 0 : (Profile == null ? 0 : Profile.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.playerCars) ? 0 : (PlayerCars == null ? 0 : PlayerCars.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PurchaseCarResponse(");
			bool __first = true;
			if (__isset.playerCarId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarId: ");
				__sb.Append(PlayerCarId);
			}
			if (Profile != null && __isset.profile) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Profile: ");
				__sb.Append(Profile);
			}
			if (PlayerCars != null && __isset.playerCars) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCars: ");
				__sb.Append(PlayerCars);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
