using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class LoginResponse : TBase
	{
		private long _userId;
		private byte[] _passwordHash;
		/// <summary>
		/// False is a real value, so check __isset.newProfile to tell a sent false from a missing
		/// field.
		/// </summary>
		private bool _newProfile;
		/// <summary>
		/// Null until read or assigned; it is left out of Write and ToString while null.
		/// </summary>
		private string _serverVersion;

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

		public bool NewProfile
		{
			get
			{
				return _newProfile;
			}
			set
			{
				__isset.newProfile = true;
				this._newProfile = value;
			}
		}

		public string ServerVersion
		{
			get
			{
				return _serverVersion;
			}
			set
			{
				__isset.serverVersion = true;
				this._serverVersion = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool userId;
			public bool passwordHash;
			public bool newProfile;
			public bool serverVersion;
		}

		public LoginResponse() {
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
						if (field.Type == TType.I64) {
							UserId = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.String) {
							// Read as binary under the string type code, the same pairing Write
							// uses for field 2.
							PasswordHash = iprot.ReadBinary();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						// Only a Bool-typed field 3 sets NewProfile; any other type is skipped and
						// leaves the flag as it was.
						if (field.Type == TType.Bool) {
							NewProfile = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.String) {
							ServerVersion = iprot.ReadString();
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
			TStruct struc = new TStruct("LoginResponse");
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
			if (PasswordHash != null && __isset.passwordHash) {
				field.Name = "passwordHash";
				field.Type = TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteBinary(PasswordHash);
				oprot.WriteFieldEnd();
			}
			// A false value is written once flagged, so the peer can tell false from absent.
			if (__isset.newProfile) {
				field.Name = "newProfile";
				field.Type = TType.Bool;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(NewProfile);
				oprot.WriteFieldEnd();
			}
			// A flagged but null version is left out of the output entirely.
			if (ServerVersion != null && __isset.serverVersion) {
				field.Name = "serverVersion";
				field.Type = TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(ServerVersion);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as LoginResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.userId == other.__isset.userId) && ((!__isset.userId) || (System.Object.Equals(UserId, other.UserId))))
				&& ((__isset.passwordHash == other.__isset.passwordHash) && ((!__isset.passwordHash) || (TCollections.Equals(PasswordHash, other.PasswordHash))))
				&& ((__isset.newProfile == other.__isset.newProfile) && ((!__isset.newProfile) || (System.Object.Equals(NewProfile, other.NewProfile))))
				&& ((__isset.serverVersion == other.__isset.serverVersion) && ((!__isset.serverVersion) || (System.Object.Equals(ServerVersion, other.ServerVersion))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.userId) ? 0 : UserId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.passwordHash) ? 0 : TCollections.GetHashCode(PasswordHash));
				// Unset hashes to 0, and so does an unset field in Equals' view, keeping the two
				// in step.
				hashcode = (hashcode * 397) ^ ((!__isset.newProfile) ? 0 : NewProfile.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.serverVersion) ? 0 : (ServerVersion == null ? 0 : ServerVersion.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("LoginResponse(");
			bool __first = true;
			if (__isset.userId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UserId: ");
				__sb.Append(UserId);
			}
			if (PasswordHash != null && __isset.passwordHash) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PasswordHash: ");
				__sb.Append(PasswordHash);
			}
			if (__isset.newProfile) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("NewProfile: ");
				__sb.Append(NewProfile);
			}
			if (ServerVersion != null && __isset.serverVersion) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ServerVersion: ");
				__sb.Append(ServerVersion);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
