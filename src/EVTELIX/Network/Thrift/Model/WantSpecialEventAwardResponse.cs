/*
 * Holds the answer to a special-event award request: an error code and a nested profile struct.
 * Setters flag each field in __isset. Read decodes field 1 as an I32 enum, and for field 2 it
 * creates a Profile and delegates to that object's own Read. Write, Equals, GetHashCode and
 * ToString consult the flags, and the profile must also be non-null to be written or printed.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public class WantSpecialEventAwardResponse : TBase
	{
		private ResponseError _error;
		private Profile _profile;

    [Serializable]
		public struct Isset {
			public bool error;
			public bool profile;
		}

		public WantSpecialEventAwardResponse()
		{
		}

		public ResponseError Error
		{
			get
			{
				return _error;
			}
			set
			{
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


		public Isset __isset;
		#region XmlSerializer support

		public bool ShouldSerializeError()
		{
			return __isset.error;
		}

		public bool ShouldSerializeProfile()
		{
			return __isset.profile;
		}

		#endregion XmlSerializer support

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
							// The cast accepts any 32-bit number, even one that names no
							// ResponseError member.
							Error = (ResponseError)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							// A fresh Profile is built for each occurrence, so a repeated field 2
							// replaces the earlier one instead of merging into it.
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
			TStruct struc = new TStruct("WantSpecialEventAwardResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.error) {
				field.Name = "error";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Error);
				oprot.WriteFieldEnd();
			}
			// A null Profile is left out even when it is flagged, so reading this output back
			// gives a copy whose profile flag is clear and which is not Equal to this one.
			if (Profile != null && __isset.profile) {
				field.Name = "profile";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Profile.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as WantSpecialEventAwardResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Two responses match only when the same fields are flagged. Unflagged values are
			// ignored, and profiles are compared through Profile's own Equals.
			return ((__isset.error == other.__isset.error) && ((!__isset.error) || (global::System.Object.Equals(Error, other.Error))))
				&& ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (global::System.Object.Equals(Profile, other.Profile))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.error) ? (0) : (Error.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.profile || Profile == null) ? (0) : (Profile.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("WantSpecialEventAwardResponse(");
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
				__sb.Append(Profile== null ? "<null>" : Profile.ToString());
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
