using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PasswordRecoveryResponse : TBase
	{
		/// <summary>
		/// Sent is a value type, so false is a real value. Once flagged it is always written and
		/// differs from an unset Sent in Equals.
		/// </summary>
		private bool _sent;

		public bool Sent
		{
			get
			{
				return _sent;
			}
			set
			{
				__isset.sent = true;
				this._sent = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool sent;
		}

		public PasswordRecoveryResponse() {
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
						// Only a bool-typed field 1 is accepted. Anything else is skipped and Sent
						// stays unset, which is not the same as false.
						if (field.Type == TType.Bool) {
							Sent = iprot.ReadBool();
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
			TStruct struc = new TStruct("PasswordRecoveryResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// There is no null check because a bool cannot be null, unlike the string and struct
			// fields elsewhere.
			if (__isset.sent) {
				field.Name = "sent";
				field.Type = TType.Bool;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Sent);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PasswordRecoveryResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.sent == other.__isset.sent) && ((!__isset.sent) || (System.Object.Equals(Sent, other.Sent))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.sent) ? 0 : Sent.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PasswordRecoveryResponse(");
			bool __first = true;
			if (__isset.sent) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Sent: ");
				__sb.Append(Sent);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
