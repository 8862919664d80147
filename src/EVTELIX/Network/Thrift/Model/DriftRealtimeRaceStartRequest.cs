using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class DriftRealtimeRaceStartRequest : TBase
	{
		/// <summary>
		/// EventId is a value type, so an EventId of 0 is sent only after it has been assigned.
		/// </summary>
		private int _eventId;
		private string _token;

		public int EventId
		{
			get
			{
				return _eventId;
			}
			set
			{
				__isset.eventId = true;
				this._eventId = value;
			}
		}

		public string Token
		{
			get
			{
				return _token;
			}
			set
			{
				// Assigning null sets the flag but Write omits the field. On receipt the token
				// then appears absent.
				__isset.token = true;
				this._token = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool eventId;
			public bool token;
		}

		public DriftRealtimeRaceStartRequest() {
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
						// Only an I32 is accepted for field 1. Any other type is skipped and
						// EventId stays unset.
						if (field.Type == TType.I32) {
							EventId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.String) {
							Token = iprot.ReadString();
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
			TStruct struc = new TStruct("DriftRealtimeRaceStartRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.eventId) {
				field.Name = "eventId";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(EventId);
				oprot.WriteFieldEnd();
			}
			// Token is written only when set and non-null. An empty string is still sent.
			if (Token != null && __isset.token) {
				field.Name = "token";
				field.Type = TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Token);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as DriftRealtimeRaceStartRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A request with EventId assigned as 0 is unequal to one where EventId was never
			// assigned.
			return ((__isset.eventId == other.__isset.eventId) && ((!__isset.eventId) || (System.Object.Equals(EventId, other.EventId))))
				&& ((__isset.token == other.__isset.token) && ((!__isset.token) || (System.Object.Equals(Token, other.Token))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// If only EventId = 7 is set, the hash is (0 ^ 7)*397 ^ 0 = 2779.
				hashcode = (hashcode * 397) ^ ((!__isset.eventId) ? 0 : EventId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.token) ? 0 : (Token == null ? 0 : Token.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("DriftRealtimeRaceStartRequest(");
			bool __first = true;
			if (__isset.eventId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("EventId: ");
				__sb.Append(EventId);
			}
			if (Token != null && __isset.token) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Token: ");
				__sb.Append(Token);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
