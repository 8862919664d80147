using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class CrewMechanicResponse : TBase
	{
		/// <summary>
		/// Single optional Profile struct under Thrift ID 1. A wrong wire type for it is skipped,
		/// leaving it unset.
		/// </summary>
		private Profile _profile;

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

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool profile;
		}

		public CrewMechanicResponse() {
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
						if (field.Type == TType.Struct) {
							// Reading always builds a new Profile, so an object held from before
							// is not updated.
							Profile = new Profile();
							Profile.Read(iprot);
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
			TStruct struc = new TStruct("CrewMechanicResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A null Profile is skipped even when flagged, so the peer reads the field as absent.
			if (Profile != null && __isset.profile) {
				field.Name = "profile";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Profile.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CrewMechanicResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Flagged-but-null and unset both hash to 0.
				hashcode = (hashcode * 397) ^ ((!__isset.profile) ? 0 : (Profile == null ? 0 : Profile.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("CrewMechanicResponse(");
			bool __first = true;
			if (Profile != null && __isset.profile) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Profile: ");
				__sb.Append(Profile);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
