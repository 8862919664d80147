using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>Asks for the team chat's entries newer than since; a message, when set, is posted first.</summary>
	[Serializable]
	public partial class TeamChatRequest : TBase
	{
		private long _teamId;
		private int _since;
		private string _message;

		public long TeamId
		{
			get
			{
				return _teamId;
			}
			set
			{
				__isset.teamId = true;
				this._teamId = value;
			}
		}

		public int Since
		{
			get
			{
				return _since;
			}
			set
			{
				__isset.since = true;
				this._since = value;
			}
		}

		public string Message
		{
			get
			{
				return _message;
			}
			set
			{
				__isset.message = true;
				this._message = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool teamId;
			public bool since;
			public bool message;
		}

		/// <summary>
		/// The constructor sets nothing, so a fresh request writes only the stop marker.
		/// </summary>
		public TeamChatRequest() {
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
							TeamId = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// A field 2 with a wire type other than I32 is skipped, and Since stays 0
						// and unset.
						if (field.Type == TType.I32) {
							Since = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.String) {
							Message = iprot.ReadString();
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
			TStruct struc = new TStruct("TeamChatRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.teamId) {
				field.Name = "teamId";
				field.Type = TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(TeamId);
				oprot.WriteFieldEnd();
			}
			// Since goes out whenever set, 0 included. Leaving it unset omits field 2 entirely,
			// which is a different request on the wire.
			if (__isset.since) {
				field.Name = "since";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Since);
				oprot.WriteFieldEnd();
			}
			// A null Message is not written even when flagged, so it goes out the same as an unset
			// one.
			if (Message != null && __isset.message) {
				field.Name = "message";
				field.Type = TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Message);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamChatRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Requests with the same values still differ if one had a field assigned and the other
			// did not.
			return ((__isset.teamId == other.__isset.teamId) && ((!__isset.teamId) || (System.Object.Equals(TeamId, other.TeamId))))
				&& ((__isset.since == other.__isset.since) && ((!__isset.since) || (System.Object.Equals(Since, other.Since))))
				&& ((__isset.message == other.__isset.message) && ((!__isset.message) || (System.Object.Equals(Message, other.Message))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.teamId) ? 0 : TeamId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.since) ? 0 : Since.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.message) ? 0 : (Message == null ? 0 : Message.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamChatRequest(");
			bool __first = true;
			if (__isset.teamId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamId: ");
				__sb.Append(TeamId);
			}
			if (__isset.since) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Since: ");
				__sb.Append(Since);
			}
			if (Message != null && __isset.message) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Message: ");
				__sb.Append(Message);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
