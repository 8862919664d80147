using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RumbleLeaveResponse : TBase
	{
		private RumbleStatus _status;
		private ResponseError _error;

		public RumbleStatus Status
		{
			get
			{
				return _status;
			}
			set
			{
				__isset.status = true;
				this._status = value;
			}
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

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool status;
			public bool error;
		}

		public RumbleLeaveResponse() {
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
							Status = new RumbleStatus();
							Status.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							// The int is cast to ResponseError without checking that it is a
							// defined member. An unknown code is kept as its raw number and
							// written back unchanged.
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
			TStruct struc = new TStruct("RumbleLeaveResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (Status != null && __isset.status) {
				field.Name = "status";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Status.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// Error is written whenever it is flagged, even when it holds the enum's zero value.
			if (__isset.error) {
				field.Name = "error";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Error);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RumbleLeaveResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Status and Error each count only when flagged, so a response with just Error set
			// differs from one with both set.
			return ((__isset.status == other.__isset.status) && ((!__isset.status) || (System.Object.Equals(Status, other.Status))))
				&& ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.status) ? 0 : (Status == null ? 0 : Status.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.error) ? 0 : Error.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RumbleLeaveResponse(");
			bool __first = true;
			if (Status != null && __isset.status) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Status: ");
				__sb.Append(Status);
			}
			if (__isset.error) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Error: ");
				// An undefined ResponseError value prints as its number.
				__sb.Append(Error);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
