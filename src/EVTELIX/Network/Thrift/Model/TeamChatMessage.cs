using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class TeamChatMessage : TBase
	{
		/// <summary>
		/// Value-type fields have no null state, so only the Isset flags tell a zero that was sent
		/// from one that was never set.
		/// </summary>
		private long _userId;
		private bool _hiddenProfile;
		/// <summary>
		/// Timestamp travels as I32 under ID 3. Widening it would change the wire type, and readers
		/// that expect I32 would skip it.
		/// </summary>
		private int _timestamp;
		private string _username;
		private string _message;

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

		public bool HiddenProfile
		{
			get
			{
				return _hiddenProfile;
			}
			set
			{
				__isset.hiddenProfile = true;
				this._hiddenProfile = value;
			}
		}

		public int Timestamp
		{
			get
			{
				return _timestamp;
			}
			set
			{
				__isset.timestamp = true;
				this._timestamp = value;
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
			public bool userId;
			public bool hiddenProfile;
			public bool timestamp;
			public bool username;
			public bool message;
		}

		public TeamChatMessage() {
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
						if (field.Type == TType.Bool) {
							HiddenProfile = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						// A field 3 of any other type is skipped, leaving Timestamp at 0 and
						// unset.
						if (field.Type == TType.I32) {
							Timestamp = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.String) {
							Username = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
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
			TStruct struc = new TStruct("TeamChatMessage");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Value types are written whenever their flag is set, zero and false included.
			if (__isset.userId) {
				field.Name = "userId";
				field.Type = TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(UserId);
				oprot.WriteFieldEnd();
			}
			if (__isset.hiddenProfile) {
				field.Name = "hiddenProfile";
				field.Type = TType.Bool;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(HiddenProfile);
				oprot.WriteFieldEnd();
			}
			if (__isset.timestamp) {
				field.Name = "timestamp";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Timestamp);
				oprot.WriteFieldEnd();
			}
			// Strings also need a non-null value. A set-but-null Username is left out, as if it
			// had never been set.
			if (Username != null && __isset.username) {
				field.Name = "username";
				field.Type = TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Username);
				oprot.WriteFieldEnd();
			}
			if (Message != null && __isset.message) {
				field.Name = "message";
				field.Type = TType.String;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Message);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamChatMessage;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Equal values are not enough: HiddenProfile assigned false differs from HiddenProfile
			// never assigned, because the flags are compared first.
			return ((__isset.userId == other.__isset.userId) && ((!__isset.userId) || (System.Object.Equals(UserId, other.UserId))))
				&& ((__isset.hiddenProfile == other.__isset.hiddenProfile) && ((!__isset.hiddenProfile) || (System.Object.Equals(HiddenProfile, other.HiddenProfile))))
				&& ((__isset.timestamp == other.__isset.timestamp) && ((!__isset.timestamp) || (System.Object.Equals(Timestamp, other.Timestamp))))
				&& ((__isset.username == other.__isset.username) && ((!__isset.username) || (System.Object.Equals(Username, other.Username))))
				&& ((__isset.message == other.__isset.message) && ((!__isset.message) || (System.Object.Equals(Message, other.Message))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			// unchecked lets the multiply by 397 wrap instead of throwing, even in a checked
			// build.
			unchecked {
				// Unset fields add 0. With only HiddenProfile = true set, the steps give 0, 1,
				// 397, 157609, 62570773, since true hashes to 1.
				hashcode = (hashcode * 397) ^ ((!__isset.userId) ? 0 : UserId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.hiddenProfile) ? 0 : HiddenProfile.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.timestamp) ? 0 : Timestamp.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.username) ? 0 : (Username == null ? 0 : Username.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.message) ? 0 : (Message == null ? 0 : Message.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamChatMessage(");
			bool __first = true;
			if (__isset.userId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UserId: ");
				__sb.Append(UserId);
			}
			if (__isset.hiddenProfile) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("HiddenProfile: ");
				__sb.Append(HiddenProfile);
			}
			if (__isset.timestamp) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Timestamp: ");
				__sb.Append(Timestamp);
			}
			if (Username != null && __isset.username) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Username: ");
				__sb.Append(Username);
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
