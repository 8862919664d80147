using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class LoginRequest : TBase
	{
		/// <summary>
		/// UserId is sent whenever flagged, even as 0; every other field here also needs a non-null
		/// value.
		/// </summary>
		private long _userId;
		private string _username;
		/// <summary>
		/// Raw bytes, not text; they travel under the Thrift string type code but are read and
		/// written as binary.
		/// </summary>
		private byte[] _passwordHash;
		private string _facebookAccessToken;
		private string _googlePlayId;
		private string _huaweiId;

		public long UserId
		{
			get
			{
				return _userId;
			}
			set
			{
				__isset.userId = true;
				this._userId = value;
			}
		}

		public string Username
		{
			get
			{
				return _username;
			}
			set
			{
				__isset.username = true;
				this._username = value;
			}
		}

		public byte[] PasswordHash
		{
			get
			{
				return _passwordHash;
			}
			set
			{
				__isset.passwordHash = true;
				this._passwordHash = value;
			}
		}

		public string FacebookAccessToken
		{
			get
			{
				return _facebookAccessToken;
			}
			set
			{
				__isset.facebookAccessToken = true;
				this._facebookAccessToken = value;
			}
		}

		public string GooglePlayId
		{
			get
			{
				return _googlePlayId;
			}
			set
			{
				__isset.googlePlayId = true;
				this._googlePlayId = value;
			}
		}

		public string HuaweiId
		{
			get
			{
				return _huaweiId;
			}
			set
			{
				__isset.huaweiId = true;
				this._huaweiId = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool userId;
			public bool username;
			public bool passwordHash;
			public bool facebookAccessToken;
			public bool googlePlayId;
			public bool huaweiId;
		}

		public LoginRequest() {
		}

		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			// Fields may come in any order; if the same id comes twice, the later value wins.
			while (true)
			{
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I64) {
							// An id that arrives as an i64 sets UserId and its flag in one step
							// through the property.
							UserId = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.String) {
							Username = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.String) {
							// Binary shares the string type code on the wire, so TType.String is
							// the right check here; ReadBinary keeps the bytes without decoding
							// them as text.
							PasswordHash = iprot.ReadBinary();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.String) {
							// Each login source is a separate optional field, and nothing here
							// requires exactly one of them to be set.
							FacebookAccessToken = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.String) {
							GooglePlayId = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.String) {
							HuaweiId = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown ids are skipped, so a peer that sends newer login fields does not
					// break this reader.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("LoginRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.userId) {
				field.Name = "userId";
				field.Type = TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(UserId);
				oprot.WriteFieldEnd();
			}
			// Strings are gated on non-null as well as on the flag, since WriteString cannot take
			// null.
			if (Username != null && __isset.username) {
				field.Name = "username";
				field.Type = TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Username);
				oprot.WriteFieldEnd();
			}
			if (PasswordHash != null && __isset.passwordHash) {
				field.Name = "passwordHash";
				field.Type = TType.String;
				// The type code says String even though WriteBinary is used below; the reader
				// relies on that same code.
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteBinary(PasswordHash);
				oprot.WriteFieldEnd();
			}
			if (FacebookAccessToken != null && __isset.facebookAccessToken) {
				field.Name = "facebookAccessToken";
				field.Type = TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(FacebookAccessToken);
				oprot.WriteFieldEnd();
			}
			if (GooglePlayId != null && __isset.googlePlayId) {
				field.Name = "googlePlayId";
				field.Type = TType.String;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(GooglePlayId);
				oprot.WriteFieldEnd();
			}
			if (HuaweiId != null && __isset.huaweiId) {
				field.Name = "huaweiId";
				field.Type = TType.String;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(HuaweiId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as LoginRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.userId == other.__isset.userId) && ((!__isset.userId) || (System.Object.Equals(UserId, other.UserId))))
				&& ((__isset.username == other.__isset.username) && ((!__isset.username) || (System.Object.Equals(Username, other.Username))))
				&& ((__isset.passwordHash == other.__isset.passwordHash) && ((!__isset.passwordHash) || (TCollections.Equals(PasswordHash, other.PasswordHash))))
				&& ((__isset.facebookAccessToken == other.__isset.facebookAccessToken) && ((!__isset.facebookAccessToken) || (System.Object.Equals(FacebookAccessToken, other.FacebookAccessToken))))
				&& ((__isset.googlePlayId == other.__isset.googlePlayId) && ((!__isset.googlePlayId) || (System.Object.Equals(GooglePlayId, other.GooglePlayId))))
				&& ((__isset.huaweiId == other.__isset.huaweiId) && ((!__isset.huaweiId) || (System.Object.Equals(HuaweiId, other.HuaweiId))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.userId) ? 0 : UserId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.username) ? 0 : (Username == null ? 0 : Username.GetHashCode()));
				// The hash follows the bytes' content, in line with the Equals above.
				hashcode = (hashcode * 397) ^ ((!__isset.passwordHash) ? 0 : TCollections.GetHashCode(PasswordHash));
				hashcode = (hashcode * 397) ^ ((!__isset.facebookAccessToken) ? 0 : (FacebookAccessToken == null ? 0 : FacebookAccessToken.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.googlePlayId) ? 0 : (GooglePlayId == null ? 0 : GooglePlayId.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.huaweiId) ? 0 : (HuaweiId == null ? 0 : HuaweiId.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("LoginRequest(");
			bool __first = true;
			if (__isset.userId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UserId: ");
				__sb.Append(UserId);
			}
			if (Username != null && __isset.username) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Username: ");
				__sb.Append(Username);
			}
			if (PasswordHash != null && __isset.passwordHash) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PasswordHash: ");
				__sb.Append(PasswordHash);
			}
			if (FacebookAccessToken != null && __isset.facebookAccessToken) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("FacebookAccessToken: ");
				__sb.Append(FacebookAccessToken);
			}
			if (GooglePlayId != null && __isset.googlePlayId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("GooglePlayId: ");
				__sb.Append(GooglePlayId);
			}
			if (HuaweiId != null && __isset.huaweiId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("HuaweiId: ");
				__sb.Append(HuaweiId);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
