using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RegisterResponse : TBase
	{
		private long _userId;

		public long UserId
		{
			get
			{
				return _userId;
			}
			set
			{
				// UserId cannot be null, so the flag alone shows whether an id was received. A
				// missing id still reads back as 0.
				__isset.userId = true;
				this._userId = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool userId;
		}

		public RegisterResponse() {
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
						// Only an I64 on field 1 sets UserId. Any other type leaves the id unset.
						if (field.Type == TType.I64) {
							UserId = iprot.ReadI64();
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
			TStruct struc = new TStruct("RegisterResponse");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RegisterResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.userId == other.__isset.userId) && ((!__isset.userId) || (System.Object.Equals(UserId, other.UserId))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// An unset id and an id of 0 both contribute 0 to the hash. Equals separates them
				// by the flag.
				hashcode = (hashcode * 397) ^ ((!__isset.userId) ? 0 : UserId.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RegisterResponse(");
			bool __first = true;
			if (__isset.userId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UserId: ");
				__sb.Append(UserId);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
