using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>The standings of one team tournament: the teams entered under these restrictions.</summary>
	[Serializable]
	public partial class TeamEventLeaderboard : TBase
	{
		private TeamEventRestrictions _restrictions;
		/// <summary>
		/// The list keeps the order it arrived in; nothing here sorts entries by points.
		/// </summary>
		private List<TeamEventLeaderboardEntry> _teams;
		private int _groupId;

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

		public List<TeamEventLeaderboardEntry> Teams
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
			public bool restrictions;
			public bool teams;
			public bool groupId;
		}

		public TeamEventLeaderboard() {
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
							Restrictions = new TeamEventRestrictions();
							Restrictions.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.List) {
							{
								// A repeated field 2 replaces the whole list rather than appending
								// to it.
								Teams = new List<TeamEventLeaderboardEntry>();
								TList _list211 = iprot.ReadListBegin();
								for( int _i211 = 0; _i211 < _list211.Count; ++_i211)
								{
									TeamEventLeaderboardEntry _elem211;
									_elem211 = new TeamEventLeaderboardEntry();
									_elem211.Read(iprot);
									Teams.Add(_elem211);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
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
			TStruct struc = new TStruct("TeamEventLeaderboard");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Restrictions needs both its flag and a non-null value to be sent.
			if (Restrictions != null && __isset.restrictions) {
				field.Name = "restrictions";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Restrictions.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Teams != null && __isset.teams) {
				field.Name = "teams";
				field.Type = TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					// The count written is Teams.Count at that moment, and each entry writes
					// itself as one struct.
					oprot.WriteListBegin(new TList(TType.Struct, Teams.Count));
					foreach (TeamEventLeaderboardEntry _iter212 in Teams)
					{
						_iter212.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			// A GroupId of 0 is still sent once set.
			if (__isset.groupId) {
				field.Name = "groupId";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(GroupId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamEventLeaderboard;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// The same entries in a different order make two leaderboards unequal, because lists
			// are compared position by position.
			return ((__isset.restrictions == other.__isset.restrictions) && ((!__isset.restrictions) || (System.Object.Equals(Restrictions, other.Restrictions))))
				&& ((__isset.teams == other.__isset.teams) && ((!__isset.teams) || (TCollections.Equals(Teams, other.Teams))))
				&& ((__isset.groupId == other.__isset.groupId) && ((!__isset.groupId) || (System.Object.Equals(GroupId, other.GroupId))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.restrictions) ? 0 : (Restrictions == null ? 0 : Restrictions.GetHashCode()));
				// The hash also follows list order, matching Equals.
				hashcode = (hashcode * 397) ^ ((!__isset.teams) ? 0 : TCollections.GetHashCode(Teams));
				hashcode = (hashcode * 397) ^ ((!__isset.groupId) ? 0 : GroupId.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamEventLeaderboard(");
			bool __first = true;
			if (Restrictions != null && __isset.restrictions) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Restrictions: ");
				__sb.Append(Restrictions);
			}
			if (Teams != null && __isset.teams) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Teams: ");
				__sb.Append(Teams);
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
