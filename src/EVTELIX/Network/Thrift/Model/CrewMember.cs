using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class CrewMember : TBase
	{
		/// <summary>
		/// Five optional fields with IDs 1 to 5: two I32 counters, a CrewSpeciality enum sent as
		/// I32, and two nested detail structs.
		/// </summary>
		private int _cooldownInSeconds;
		private CrewSpeciality _speciality;
		private int _lastUseTime;
		private CrewMechanicDetails _mechanicDetails;
		private CrewRacer _racerDetails;

		public int CooldownInSeconds
		{
			get
			{
				return _cooldownInSeconds;
			}
			set
			{
				// Setting 0 still marks the field present, so it will be written.
				__isset.cooldownInSeconds = true;
				this._cooldownInSeconds = value;
			}
		}

		public CrewSpeciality Speciality
		{
			get
			{
				return _speciality;
			}
			set
			{
				__isset.speciality = true;
				this._speciality = value;
			}
		}

		public int LastUseTime
		{
			get
			{
				return _lastUseTime;
			}
			set
			{
				__isset.lastUseTime = true;
				this._lastUseTime = value;
			}
		}

		public CrewMechanicDetails MechanicDetails
		{
			get
			{
				return _mechanicDetails;
			}
			set
			{
				__isset.mechanicDetails = true;
				this._mechanicDetails = value;
			}
		}

		public CrewRacer RacerDetails
		{
			get
			{
				return _racerDetails;
			}
			set
			{
				__isset.racerDetails = true;
				this._racerDetails = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool cooldownInSeconds;
			public bool speciality;
			public bool lastUseTime;
			public bool mechanicDetails;
			public bool racerDetails;
		}

		public CrewMember() {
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
							CooldownInSeconds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							// The cast has no range check, so an unknown number becomes an
							// undeclared CrewSpeciality value.
							Speciality = (CrewSpeciality)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							LastUseTime = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Struct) {
							// Both detail structs may arrive together. Read sets whichever IDs are
							// present and does not tie either one to Speciality.
							MechanicDetails = new CrewMechanicDetails();
							MechanicDetails.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.Struct) {
							RacerDetails = new CrewRacer();
							RacerDetails.Read(iprot);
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
			TStruct struc = new TStruct("CrewMember");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Fields go out in ID order 1 to 5, while Read accepts them in any order.
			if (__isset.cooldownInSeconds) {
				field.Name = "cooldownInSeconds";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CooldownInSeconds);
				oprot.WriteFieldEnd();
			}
			if (__isset.speciality) {
				field.Name = "speciality";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				// The enum is cast back to int, so its declared numbers must match the peer's.
				oprot.WriteI32((int)Speciality);
				oprot.WriteFieldEnd();
			}
			if (__isset.lastUseTime) {
				field.Name = "lastUseTime";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(LastUseTime);
				oprot.WriteFieldEnd();
			}
			// Null detail structs are never written, even with the flag set.
			if (MechanicDetails != null && __isset.mechanicDetails) {
				field.Name = "mechanicDetails";
				field.Type = TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				MechanicDetails.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (RacerDetails != null && __isset.racerDetails) {
				field.Name = "racerDetails";
				field.Type = TType.Struct;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				RacerDetails.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CrewMember;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.cooldownInSeconds == other.__isset.cooldownInSeconds) && ((!__isset.cooldownInSeconds) || (System.Object.Equals(CooldownInSeconds, other.CooldownInSeconds))))
				&& ((__isset.speciality == other.__isset.speciality) && ((!__isset.speciality) || (System.Object.Equals(Speciality, other.Speciality))))
				&& ((__isset.lastUseTime == other.__isset.lastUseTime) && ((!__isset.lastUseTime) || (System.Object.Equals(LastUseTime, other.LastUseTime))))
				&& ((__isset.mechanicDetails == other.__isset.mechanicDetails) && ((!__isset.mechanicDetails) || (System.Object.Equals(MechanicDetails, other.MechanicDetails))))
				&& ((__isset.racerDetails == other.__isset.racerDetails) && ((!__isset.racerDetails) || (System.Object.Equals(RacerDetails, other.RacerDetails))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.cooldownInSeconds) ? 0 : CooldownInSeconds.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.speciality) ? 0 : Speciality.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.lastUseTime) ? 0 : LastUseTime.GetHashCode());
				// A null detail struct hashes as 0 whether it is flagged or not.
				hashcode = (hashcode * 397) ^ ((!__isset.mechanicDetails) ? 0 : (MechanicDetails == null ? 0 : MechanicDetails.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.racerDetails) ? 0 : (RacerDetails == null ? 0 : RacerDetails.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("CrewMember(");
			bool __first = true;
			if (__isset.cooldownInSeconds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CooldownInSeconds: ");
				__sb.Append(CooldownInSeconds);
			}
			if (__isset.speciality) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Speciality: ");
				__sb.Append(Speciality);
			}
			if (__isset.lastUseTime) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("LastUseTime: ");
				__sb.Append(LastUseTime);
			}
			// Null detail structs are omitted here, so the text cannot tell flagged-null from
			// unset.
			if (MechanicDetails != null && __isset.mechanicDetails) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MechanicDetails: ");
				__sb.Append(MechanicDetails);
			}
			if (RacerDetails != null && __isset.racerDetails) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RacerDetails: ");
				__sb.Append(RacerDetails);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
