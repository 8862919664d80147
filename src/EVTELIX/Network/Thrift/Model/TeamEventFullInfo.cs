using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class TeamEventFullInfo : TBase
	{
		private List<TeamEventMemberFullInfo> _members;
		private TeamEventRestrictions _restrictions;
		/// <summary>
		/// The stage travels as a plain I32 under ID 3.
		/// </summary>
		private TeamEventStage _teamEventStage;
		private int _groupId;

		public List<TeamEventMemberFullInfo> Members
		{
			get
			{
				return _members;
			}
			set
			{
				__isset.members = true;
				this._members = value;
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

		public TeamEventStage TeamEventStage
		{
			get
			{
				return _teamEventStage;
			}
			set
			{
				__isset.teamEventStage = true;
				this._teamEventStage = value;
			}
		}

		public int GroupId
		{
			get
			{
				return _groupId;
			}
			set
			{
				__isset.groupId = true;
				this._groupId = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool members;
			public bool restrictions;
			public bool teamEventStage;
			public bool groupId;
		}

		public TeamEventFullInfo() {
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
						if (field.Type == TType.List) {
							{
								// Any earlier Members list is discarded and a new one is built, so
								// a repeated field keeps only its last copy.
								Members = new List<TeamEventMemberFullInfo>();
								TList _list157 = iprot.ReadListBegin();
								for( int _i157 = 0; _i157 < _list157.Count; ++_i157)
								{
									TeamEventMemberFullInfo _elem157;
									_elem157 = new TeamEventMemberFullInfo();
									_elem157.Read(iprot);
									Members.Add(_elem157);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							// A new Restrictions object replaces the old one before its own Read
							// fills it.
							Restrictions = new TeamEventRestrictions();
							Restrictions.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							// The cast accepts any int. A value with no matching TeamEventStage
							// member keeps its number and is written back unchanged.
							TeamEventStage = (TeamEventStage)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							GroupId = iprot.ReadI32();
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
			TStruct struc = new TStruct("TeamEventFullInfo");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A null Members is left out, but an empty one is sent with count 0.
			if (Members != null && __isset.members) {
				field.Name = "members";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Members.Count));
					foreach (TeamEventMemberFullInfo _iter158 in Members)
					{
						_iter158.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Restrictions != null && __isset.restrictions) {
				field.Name = "restrictions";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Restrictions.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// The stage is written whenever its flag is set, even for the member with value 0.
			if (__isset.teamEventStage) {
				field.Name = "teamEventStage";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				// The member's underlying int is what peers read, so renumbering enum members
				// changes the meaning on the wire.
				oprot.WriteI32((int)TeamEventStage);
				oprot.WriteFieldEnd();
			}
			if (__isset.groupId) {
				field.Name = "groupId";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(GroupId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamEventFullInfo;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Members is compared by content in order; Restrictions uses its own Equals.
			return ((__isset.members == other.__isset.members) && ((!__isset.members) || (TCollections.Equals(Members, other.Members))))
				&& ((__isset.restrictions == other.__isset.restrictions) && ((!__isset.restrictions) || (System.Object.Equals(Restrictions, other.Restrictions))))
				&& ((__isset.teamEventStage == other.__isset.teamEventStage) && ((!__isset.teamEventStage) || (System.Object.Equals(TeamEventStage, other.TeamEventStage))))
				&& ((__isset.groupId == other.__isset.groupId) && ((!__isset.groupId) || (System.Object.Equals(GroupId, other.GroupId))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// A set-but-null Members contributes the same as TCollections gives for null,
				// while an unset one contributes 0.
				hashcode = (hashcode * 397) ^ ((!__isset.members) ? 0 : TCollections.GetHashCode(Members));
				hashcode = (hashcode * 397) ^ ((!__isset.restrictions) ? 0 : (Restrictions == null ? 0 : Restrictions.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.teamEventStage) ? 0 : TeamEventStage.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.groupId) ? 0 : GroupId.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamEventFullInfo(");
			bool __first = true;
			if (Members != null && __isset.members) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Members: ");
				__sb.Append(Members);
			}
			if (Restrictions != null && __isset.restrictions) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Restrictions: ");
				__sb.Append(Restrictions);
			}
			if (__isset.teamEventStage) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamEventStage: ");
				__sb.Append(TeamEventStage);
			}
			if (__isset.groupId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("GroupId: ");
				__sb.Append(GroupId);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
