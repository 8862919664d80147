using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RegisterRequest : TBase
	{
		private byte[] _passwordHash;
		private bool _nnsInstalled;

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

		public bool NnsInstalled
		{
			get
			{
				return _nnsInstalled;
			}
			set
			{
				__isset.nnsInstalled = true;
				this._nnsInstalled = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool passwordHash;
			public bool nnsInstalled;
		}

		public RegisterRequest() {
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
						// The hash is sent as a Thrift String field but read as raw bytes, so no
						// text decoding is applied. A field 1 of any other type is skipped.
						if (field.Type == TType.String) {
							PasswordHash = iprot.ReadBinary();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Bool) {
							NnsInstalled = iprot.ReadBool();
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
			TStruct struc = new TStruct("RegisterRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// The bytes go out through WriteBinary to match ReadBinary on the other side. A null
			// array is left out even when flagged.
			if (PasswordHash != null && __isset.passwordHash) {
				field.Name = "passwordHash";
				field.Type = TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteBinary(PasswordHash);
				oprot.WriteFieldEnd();
			}
			// NnsInstalled is written whenever flagged, so an explicit false is sent and is
			// distinct from leaving the field unset.
			if (__isset.nnsInstalled) {
				field.Name = "nnsInstalled";
				field.Type = TType.Bool;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(NnsInstalled);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RegisterRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Byte arrays are compared by content through TCollections.Equals, not by reference.
			return ((__isset.passwordHash == other.__isset.passwordHash) && ((!__isset.passwordHash) || (TCollections.Equals(PasswordHash, other.PasswordHash))))
				&& ((__isset.nnsInstalled == other.__isset.nnsInstalled) && ((!__isset.nnsInstalled) || (System.Object.Equals(NnsInstalled, other.NnsInstalled))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.passwordHash) ? 0 : TCollections.GetHashCode(PasswordHash));
				hashcode = (hashcode * 397) ^ ((!__isset.nnsInstalled) ? 0 : NnsInstalled.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RegisterRequest(");
			bool __first = true;
			if (PasswordHash != null && __isset.passwordHash) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PasswordHash: ");
				__sb.Append(PasswordHash);
			}
			if (__isset.nnsInstalled) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("NnsInstalled: ");
				__sb.Append(NnsInstalled);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
