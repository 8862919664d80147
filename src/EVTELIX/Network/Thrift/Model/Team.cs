using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>A team as its info screen shows it: members, restrictions, events and bonuses.</summary>
	[Serializable]
	public partial class Team : TBase
	{
		/// <summary>
		/// Backing fields. Assign through the properties, which set the matching __isset flag; a
		/// value stored here directly is ignored by Write, Equals, GetHashCode and ToString.
		/// </summary>
		private long _id;
		private string _name;
		private string _description;
		private TeamLogo _logo;
		private int _rating;
		private TeamType _type;
		private int _createTime;
		private int _bonusPoints;
		private int _joinPetitionsCount;
		private TeamMemberRestriction _memberRestriction;
		private List<TeamEventFullInfo> _eventMembers;
		private List<TeamMember> _members;
		private List<TeamBonus> _bonuses;
		private TeamStyle _style;

		public long Id
		{
			get
			{
				return _id;
			}
			set
			{
				// Marks the field present even for the default value, so Id = 0 is still written,
				// while an Id never set is left off the wire.
				__isset.id = true;
				this._id = value;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// The flag is set even when value is null. Write and ToString then leave Name out,
				// but Equals still tells a null Name apart from one never set.
				__isset.name = true;
				this._name = value;
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				__isset.description = true;
				this._description = value;
			}
		}

		public TeamLogo Logo
		{
			get
			{
				return _logo;
			}
			set
			{
				__isset.logo = true;
				this._logo = value;
			}
		}

		public int Rating
		{
			get
			{
				return _rating;
			}
			set
			{
				__isset.rating = true;
				this._rating = value;
			}
		}

		public TeamType Type
		{
			get
			{
				return _type;
			}
			set
			{
				__isset.type = true;
				this._type = value;
			}
		}

		public int CreateTime
		{
			get
			{
				return _createTime;
			}
			set
			{
				__isset.createTime = true;
				this._createTime = value;
			}
		}

		public int BonusPoints
		{
			get
			{
				return _bonusPoints;
			}
			set
			{
				__isset.bonusPoints = true;
				this._bonusPoints = value;
			}
		}

		public int JoinPetitionsCount
		{
			get
			{
				return _joinPetitionsCount;
			}
			set
			{
				__isset.joinPetitionsCount = true;
				this._joinPetitionsCount = value;
			}
		}

		public TeamMemberRestriction MemberRestriction
		{
			get
			{
				return _memberRestriction;
			}
			set
			{
				__isset.memberRestriction = true;
				this._memberRestriction = value;
			}
		}

		public List<TeamEventFullInfo> EventMembers
		{
			get
			{
				return _eventMembers;
			}
			set
			{
				__isset.eventMembers = true;
				this._eventMembers = value;
			}
		}

		public List<TeamMember> Members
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

		public List<TeamBonus> Bonuses
		{
			get
			{
				return _bonuses;
			}
			set
			{
				__isset.bonuses = true;
				this._bonuses = value;
			}
		}

		public TeamStyle Style
		{
			get
			{
				return _style;
			}
			set
			{
				__isset.style = true;
				this._style = value;
			}
		}

		/// <summary>The team's members, its leader among them (candidates are not members).</summary>
		public int GetMembersCount() { return Members != null ? Members.Count : 0; }
		/// <summary>
		/// True only when the profile's team is this one and the profile is flagged leader; the
		/// leader of another team gives false. profile must not be null.
		/// </summary>
		public bool CheckUserIsTeamLeader(EVTELIX.Profile profile) { return profile.TeamId == Id && profile.IsTeamLeader; }
		/// <summary>A member or the leader of this team.</summary>
		public bool CheckUserIsTeamMember(EVTELIX.Profile profile) { return profile.TeamId == Id && profile.IsInTeam; }
		/// <summary>Has asked to join this team and waits for its leader.</summary>
		public bool CheckUserIsTeamCandidate(EVTELIX.Profile profile) { return profile.TeamId == Id && profile.IsTeamCandidate; }
		/// <summary>Not in this team (in no team, in another, or asking to join one).</summary>
		public bool CheckUserIsGuest(EVTELIX.Profile profile) { return !CheckUserIsTeamMember(profile); }
		/// <summary>In no team and asking to join none.</summary>
		public bool CheckUserIsFreeGuest(EVTELIX.Profile profile) { return profile.IsTeamFree; }
		/// <summary>Asking to join another team than this one.</summary>
		public bool CheckUserIsOtherTeamCandidate(EVTELIX.Profile profile) { return profile.IsTeamCandidate && profile.TeamId != Id; }
		/// <summary>The members by team event (EventMembers); a team in no event has all its members in one group.</summary>
		public List<TeamEventFullInfo> GetMembersGroups() { return EventMembers != null && EventMembers.Count > 0 ? EventMembers : new List<TeamEventFullInfo> { new TeamEventFullInfo { Members = (Members ?? new List<TeamMember>()).ConvertAll(m => new TeamEventMemberFullInfo { Member = m }) } }; }
		/// <summary>The team's boosters by type.</summary>
		public Dictionary<TeamBonusType, TeamBonus> GetBoosters() { var boosters = new Dictionary<TeamBonusType, TeamBonus>(); if (Bonuses != null) foreach (TeamBonus bonus in Bonuses) boosters[bonus.Type] = bonus; return boosters; }

		/// <summary>
		/// One presence flag per field, all false in a new instance, so an untouched Team writes
		/// nothing but the Stop marker.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool id;
			public bool name;
			public bool description;
			public bool logo;
			public bool rating;
			public bool type;
			public bool createTime;
			public bool bonusPoints;
			public bool joinPetitionsCount;
			public bool memberRestriction;
			public bool eventMembers;
			public bool members;
			public bool bonuses;
			public bool style;
		}

		public Team() {
		}

		/// <summary>
		/// Fields are matched by ID. An unknown ID, or a known one with an unexpected wire type, is
		/// skipped and leaves that property and its flag as they were. Read never clears anything,
		/// so a field absent from the stream keeps the value this instance held before.
		/// </summary>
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
							Id = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.String) {
							Name = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.String) {
							Description = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Struct) {
							Logo = new TeamLogo();
							Logo.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							Rating = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.I32) {
							// The cast takes any int, including ones with no named TeamType
							// member; nothing checks the range.
							Type = (TeamType)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.I32) {
							CreateTime = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.I32) {
							BonusPoints = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.I32) {
							JoinPetitionsCount = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.Struct) {
							MemberRestriction = new TeamMemberRestriction();
							MemberRestriction.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.List) {
							{
								// The list is replaced, not appended to, so a repeated field 11
								// keeps only the last one. It is assigned before its elements are
								// read, so if an element fails to read, EventMembers keeps the
								// partial list with its flag set.
								EventMembers = new List<TeamEventFullInfo>();
								TList _list213 = iprot.ReadListBegin();
								// The count comes from the list header. A count of zero leaves an
								// empty list, not null, and GetMembersGroups then falls back to
								// Members.
								for( int _i213 = 0; _i213 < _list213.Count; ++_i213)
								{
									TeamEventFullInfo _elem213;
									_elem213 = new TeamEventFullInfo();
									_elem213.Read(iprot);
									EventMembers.Add(_elem213);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.List) {
							{
								// Same rule as EventMembers: a new list replaces any earlier one,
								// and a zero header count gives an empty list.
								Members = new List<TeamMember>();
								TList _list214 = iprot.ReadListBegin();
								for( int _i214 = 0; _i214 < _list214.Count; ++_i214)
								{
									TeamMember _elem214;
									_elem214 = new TeamMember();
									_elem214.Read(iprot);
									Members.Add(_elem214);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.List) {
							{
								// Replaces any earlier list. GetBoosters keeps only the last bonus
								// of each type, so duplicates here collapse there.
								Bonuses = new List<TeamBonus>();
								TList _list215 = iprot.ReadListBegin();
								for( int _i215 = 0; _i215 < _list215.Count; ++_i215)
								{
									TeamBonus _elem215;
									_elem215 = new TeamBonus();
									_elem215.Read(iprot);
									Bonuses.Add(_elem215);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.I32) {
							Style = (TeamStyle)iprot.ReadI32();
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

		/// <summary>
		/// Fields go out in ID order. Value fields are written whenever their flag is set;
		/// reference fields also need a non-null value.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("Team");
			oprot.WriteStructBegin(struc);
			// One TField is reused: every block sets Name, Type and ID before WriteFieldBegin, so
			// nothing carries over from the previous field.
			TField field = new TField();
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Id);
				oprot.WriteFieldEnd();
			}
			// A null Name with its flag set is left out, so a reader sees no field 2 and keeps
			// whatever Name it had.
			if (Name != null && __isset.name) {
				field.Name = "name";
				field.Type = TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Name);
				oprot.WriteFieldEnd();
			}
			if (Description != null && __isset.description) {
				field.Name = "description";
				field.Type = TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Description);
				oprot.WriteFieldEnd();
			}
			if (Logo != null && __isset.logo) {
				field.Name = "logo";
				field.Type = TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				Logo.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.rating) {
				field.Name = "rating";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Rating);
				oprot.WriteFieldEnd();
			}
			if (__isset.type) {
				field.Name = "type";
				field.Type = TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Type);
				oprot.WriteFieldEnd();
			}
			if (__isset.createTime) {
				field.Name = "createTime";
				field.Type = TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CreateTime);
				oprot.WriteFieldEnd();
			}
			if (__isset.bonusPoints) {
				field.Name = "bonusPoints";
				field.Type = TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BonusPoints);
				oprot.WriteFieldEnd();
			}
			if (__isset.joinPetitionsCount) {
				field.Name = "joinPetitionsCount";
				field.Type = TType.I32;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(JoinPetitionsCount);
				oprot.WriteFieldEnd();
			}
			if (MemberRestriction != null && __isset.memberRestriction) {
				field.Name = "memberRestriction";
				field.Type = TType.Struct;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				MemberRestriction.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (EventMembers != null && __isset.eventMembers) {
				field.Name = "eventMembers";
				field.Type = TType.List;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				{
					// The count goes into the header before the elements, so the list must not
					// change while it is written; List enumeration throws if it does.
					oprot.WriteListBegin(new TList(TType.Struct, EventMembers.Count));
					foreach (TeamEventFullInfo _iter216 in EventMembers)
					{
						_iter216.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Members != null && __isset.members) {
				field.Name = "members";
				field.Type = TType.List;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Members.Count));
					foreach (TeamMember _iter217 in Members)
					{
						_iter217.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Bonuses != null && __isset.bonuses) {
				field.Name = "bonuses";
				field.Type = TType.List;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Bonuses.Count));
					foreach (TeamBonus _iter218 in Bonuses)
					{
						_iter218.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.style) {
				field.Name = "style";
				field.Type = TType.I32;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Style);
				oprot.WriteFieldEnd();
			}
			// The Stop marker ends the struct; Read loops until it sees it.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Team;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Equal when every flag matches and, for set fields, the values match; values stored
			// in unset fields are ignored. Lists go through TCollections.Equals.
			return ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.name == other.__isset.name) && ((!__isset.name) || (System.Object.Equals(Name, other.Name))))
				&& ((__isset.description == other.__isset.description) && ((!__isset.description) || (System.Object.Equals(Description, other.Description))))
				&& ((__isset.logo == other.__isset.logo) && ((!__isset.logo) || (System.Object.Equals(Logo, other.Logo))))
				&& ((__isset.rating == other.__isset.rating) && ((!__isset.rating) || (System.Object.Equals(Rating, other.Rating))))
				&& ((__isset.type == other.__isset.type) && ((!__isset.type) || (System.Object.Equals(Type, other.Type))))
				&& ((__isset.createTime == other.__isset.createTime) && ((!__isset.createTime) || (System.Object.Equals(CreateTime, other.CreateTime))))
				&& ((__isset.bonusPoints == other.__isset.bonusPoints) && ((!__isset.bonusPoints) || (System.Object.Equals(BonusPoints, other.BonusPoints))))
				&& ((__isset.joinPetitionsCount == other.__isset.joinPetitionsCount) && ((!__isset.joinPetitionsCount) || (System.Object.Equals(JoinPetitionsCount, other.JoinPetitionsCount))))
				&& ((__isset.memberRestriction == other.__isset.memberRestriction) && ((!__isset.memberRestriction) || (System.Object.Equals(MemberRestriction, other.MemberRestriction))))
				&& ((__isset.eventMembers == other.__isset.eventMembers) && ((!__isset.eventMembers) || (TCollections.Equals(EventMembers, other.EventMembers))))
				&& ((__isset.members == other.__isset.members) && ((!__isset.members) || (TCollections.Equals(Members, other.Members))))
				&& ((__isset.bonuses == other.__isset.bonuses) && ((!__isset.bonuses) || (TCollections.Equals(Bonuses, other.Bonuses))))
				&& ((__isset.style == other.__isset.style) && ((!__isset.style) || (System.Object.Equals(Style, other.Style))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Follows Equals: an unset field contributes 0. Each step multiplies by 397 and
				// XORs in the next field, wrapping on overflow. With only Id = 5 set, the first
				// step gives 5, and the thirteen later steps only multiply by 397.
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.name) ? 0 : (Name == null ? 0 : Name.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.description) ? 0 : (Description == null ? 0 : Description.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.logo) ? 0 : (Logo == null ? 0 : Logo.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.rating) ? 0 : Rating.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.type) ? 0 : Type.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.createTime) ? 0 : CreateTime.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.bonusPoints) ? 0 : BonusPoints.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.joinPetitionsCount) ? 0 : JoinPetitionsCount.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.memberRestriction) ? 0 : (MemberRestriction == null ? 0 : MemberRestriction.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.eventMembers) ? 0 : TCollections.GetHashCode(EventMembers));
				hashcode = (hashcode * 397) ^ ((!__isset.members) ? 0 : TCollections.GetHashCode(Members));
				hashcode = (hashcode * 397) ^ ((!__isset.bonuses) ? 0 : TCollections.GetHashCode(Bonuses));
				hashcode = (hashcode * 397) ^ ((!__isset.style) ? 0 : Style.GetHashCode());
			}
			return hashcode;
		}

		/// <summary>
		/// Shows only set, non-null fields, comma-separated in ID order; Id = 5 and Name = "Red"
		/// give Team(Id: 5, Name: Red).
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("Team(");
			bool __first = true;
			if (__isset.id) {
				// No comma goes before the first field printed.
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (Name != null && __isset.name) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Name: ");
				__sb.Append(Name);
			}
			if (Description != null && __isset.description) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Description: ");
				__sb.Append(Description);
			}
			if (Logo != null && __isset.logo) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Logo: ");
				__sb.Append(Logo);
			}
			if (__isset.rating) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Rating: ");
				__sb.Append(Rating);
			}
			if (__isset.type) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Type: ");
				__sb.Append(Type);
			}
			if (__isset.createTime) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CreateTime: ");
				__sb.Append(CreateTime);
			}
			if (__isset.bonusPoints) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BonusPoints: ");
				__sb.Append(BonusPoints);
			}
			if (__isset.joinPetitionsCount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("JoinPetitionsCount: ");
				__sb.Append(JoinPetitionsCount);
			}
			if (MemberRestriction != null && __isset.memberRestriction) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MemberRestriction: ");
				__sb.Append(MemberRestriction);
			}
			if (EventMembers != null && __isset.eventMembers) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("EventMembers: ");
				__sb.Append(EventMembers);
			}
			if (Members != null && __isset.members) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Members: ");
				__sb.Append(Members);
			}
			if (Bonuses != null && __isset.bonuses) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Bonuses: ");
				__sb.Append(Bonuses);
			}
			if (__isset.style) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Style: ");
				__sb.Append(Style);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
