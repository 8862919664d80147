using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PasswordRecoveryRequest : TBase
	{
		/// <summary>
		/// Single optional string. Assigning it, even to null, raises the flag.
		/// </summary>
		private string _usernameOrEmail;

		public string UsernameOrEmail
		{
			get
			{
				return _usernameOrEmail;
			}
			set
			{
				__isset.usernameOrEmail = true;
				this._usernameOrEmail = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool usernameOrEmail;
		}

		public PasswordRecoveryRequest() {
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
					// Field 1 is accepted only as a string. Any other type is skipped and
					// UsernameOrEmail stays unset.
					case 1:
						if (field.Type == TType.String) {
							UsernameOrEmail = iprot.ReadString();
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
			TStruct struc = new TStruct("PasswordRecoveryRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A flagged null is not written, so the receiver sees the field as absent. Equals
			// still counts it as set.
			if (UsernameOrEmail != null && __isset.usernameOrEmail) {
				field.Name = "usernameOrEmail";
				field.Type = TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(UsernameOrEmail);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PasswordRecoveryRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// An unset field equals only another unset one, whatever the stored strings are.
			return ((__isset.usernameOrEmail == other.__isset.usernameOrEmail) && ((!__isset.usernameOrEmail) || (System.Object.Equals(UsernameOrEmail, other.UsernameOrEmail))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset and flagged-null both hash to 0.
				hashcode = (hashcode * 397) ^ ((!__isset.usernameOrEmail) ? 0 : (UsernameOrEmail == null ? 0 : UsernameOrEmail.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PasswordRecoveryRequest(");
			bool __first = true;
			if (UsernameOrEmail != null && __isset.usernameOrEmail) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UsernameOrEmail: ");
				__sb.Append(UsernameOrEmail);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
