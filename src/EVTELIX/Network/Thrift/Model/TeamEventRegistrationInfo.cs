using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class TeamEventRegistrationInfo : TBase
	{
		/// <summary>
		/// IsRegistered (field 1) and Registered (field 8) are separate wire fields with separate
		/// flags. Nothing here keeps them in step.
		/// </summary>
		private bool _isRegistered;
		private TeamEventRestrictions _restrictions;
		private int _teams;
		private int _users;
		private int _teamMembers;
		private int _id;
		private Distance _distance;
		private bool _registered;

		public bool IsRegistered
		{
			get
			{
				return _isRegistered;
			}
			set
			{
				__isset.isRegistered = true;
				this._isRegistered = value;
			}
		}

		public TeamEventRestrictions Restrictions
		{
			get
			{
				return _restrictions;
			}
			set
			{
				__isset.restrictions = true;
				this._restrictions = value;
			}
		}

		public int Teams
		{
			get
			{
				return _teams;
			}
			set
			{
				__isset.teams = true;
				this._teams = value;
			}
		}

		public int Users
		{
			get
			{
				return _users;
			}
			set
			{
				__isset.users = true;
				this._users = value;
			}
		}

		public int TeamMembers
		{
			get
			{
				return _teamMembers;
			}
			set
			{
				__isset.teamMembers = true;
				this._teamMembers = value;
			}
		}

		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				__isset.id = true;
				this._id = value;
			}
		}

		public Distance Distance
		{
			get
			{
				return _distance;
			}
			set
			{
				__isset.distance = true;
				this._distance = value;
			}
		}

		public bool Registered
		{
			get
			{
				return _registered;
			}
			set
			{
				__isset.registered = true;
				this._registered = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool isRegistered;
			public bool restrictions;
			public bool teams;
			public bool users;
			public bool teamMembers;
			public bool id;
			public bool distance;
			public bool registered;
		}

		public TeamEventRegistrationInfo() {
		}

		/// <summary>
		/// Fields are never cleared before reading. An instance read twice keeps values from the
		/// first message for any field the second one omits.
		/// </summary>
		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				// The loop ends only at a Stop marker. Fields may arrive in any order, and a
				// repeated ID overwrites the earlier value.
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					// A known ID with an unexpected wire type is skipped, and that field keeps its
					// previous flag and value.
					case 1:
						if (field.Type == TType.Bool) {
							IsRegistered = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							Restrictions = new TeamEventRestrictions();
							Restrictions.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							Teams = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							Users = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							TeamMembers = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.I32) {
							Id = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.I32) {
							// The cast accepts any i32, including numbers that match no named
							// Distance member. No range check happens here.
							Distance = (Distance)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.Bool) {
							Registered = iprot.ReadBool();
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
			TStruct struc = new TStruct("TeamEventRegistrationInfo");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.isRegistered) {
				field.Name = "isRegistered";
				field.Type = TType.Bool;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(IsRegistered);
				oprot.WriteFieldEnd();
			}
			// Restrictions marked set but null is omitted. After a round trip the flag is false on
			// the receiving instance.
			if (Restrictions != null && __isset.restrictions) {
				field.Name = "restrictions";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Restrictions.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.teams) {
				field.Name = "teams";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Teams);
				oprot.WriteFieldEnd();
			}
			if (__isset.users) {
				field.Name = "users";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Users);
				oprot.WriteFieldEnd();
			}
			if (__isset.teamMembers) {
				field.Name = "teamMembers";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TeamMembers);
				oprot.WriteFieldEnd();
			}
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Id);
				oprot.WriteFieldEnd();
			}
			if (__isset.distance) {
				field.Name = "distance";
				field.Type = TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				// Distance goes out as its underlying int, so changing the numeric values of its
				// members changes what peers receive.
				oprot.WriteI32((int)Distance);
				oprot.WriteFieldEnd();
			}
			if (__isset.registered) {
				field.Name = "registered";
				field.Type = TType.Bool;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Registered);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamEventRegistrationInfo;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Each field must have the same presence on both sides. A value is compared only when
			// both sides have it set.
			return ((__isset.isRegistered == other.__isset.isRegistered) && ((!__isset.isRegistered) || (System.Object.Equals(IsRegistered, other.IsRegistered))))
				&& ((__isset.restrictions == other.__isset.restrictions) && ((!__isset.restrictions) || (System.Object.Equals(Restrictions, other.Restrictions))))
				&& ((__isset.teams == other.__isset.teams) && ((!__isset.teams) || (System.Object.Equals(Teams, other.Teams))))
				&& ((__isset.users == other.__isset.users) && ((!__isset.users) || (System.Object.Equals(Users, other.Users))))
				&& ((__isset.teamMembers == other.__isset.teamMembers) && ((!__isset.teamMembers) || (System.Object.Equals(TeamMembers, other.TeamMembers))))
				&& ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.distance == other.__isset.distance) && ((!__isset.distance) || (System.Object.Equals(Distance, other.Distance))))
				&& ((__isset.registered == other.__isset.registered) && ((!__isset.registered) || (System.Object.Equals(Registered, other.Registered))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset fields add 0 but still multiply by 397. With only Id = 7 set, the result
				// is 7, then 2779, then 1103263.
				hashcode = (hashcode * 397) ^ ((!__isset.isRegistered) ? 0 : IsRegistered.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.restrictions) ? 0 : (Restrictions == null ? 0 : Restrictions.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.teams) ? 0 : Teams.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.users) ? 0 : Users.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.teamMembers) ? 0 : TeamMembers.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.distance) ? 0 : Distance.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.registered) ? 0 : Registered.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamEventRegistrationInfo(");
			bool __first = true;
			if (__isset.isRegistered) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("IsRegistered: ");
				__sb.Append(IsRegistered);
			}
			// A null Restrictions is left out of the text even when flagged, so the output can
			// show fewer fields than Equals compares.
			if (Restrictions != null && __isset.restrictions) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Restrictions: ");
				__sb.Append(Restrictions);
			}
			if (__isset.teams) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Teams: ");
				__sb.Append(Teams);
			}
			if (__isset.users) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Users: ");
				__sb.Append(Users);
			}
			if (__isset.teamMembers) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamMembers: ");
				__sb.Append(TeamMembers);
			}
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (__isset.distance) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Distance: ");
				__sb.Append(Distance);
			}
			if (__isset.registered) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Registered: ");
				__sb.Append(Registered);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
