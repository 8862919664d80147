using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class ResponseFailure : TBase
	{
		private ResponseError _error;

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

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool error;
		}

		public ResponseFailure() {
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
							// The int is cast to ResponseError with no range check, so a code the
							// enum does not define is kept as its raw number rather than rejected.
							Error = (ResponseError)iprot.ReadI32();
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
			TStruct struc = new TStruct("ResponseFailure");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.error) {
				field.Name = "error";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				// The enum is written back as its underlying int, so a code read and written again
				// is unchanged even if it is undefined.
				oprot.WriteI32((int)Error);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as ResponseFailure;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.error) ? 0 : Error.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("ResponseFailure(");
			bool __first = true;
			if (__isset.error) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Error: ");
				// An undefined code prints as its number instead of a name.
				__sb.Append(Error);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
