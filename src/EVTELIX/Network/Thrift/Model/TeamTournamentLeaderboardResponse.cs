using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>The leaderboards of the team tournament events the team takes part in.</summary>
	[Serializable]
	public partial class TeamTournamentLeaderboardResponse : TBase
	{
		private List<TeamEventLeaderboard> _leaderboards;

		/// <summary>
		/// Assigning sets the flag even for a null value.
		/// </summary>
		public List<TeamEventLeaderboard> Leaderboards
		{
			get
			{
				return _leaderboards;
			}
			set
			{
				__isset.leaderboards = true;
				this._leaderboards = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool leaderboards;
		}

		public TeamTournamentLeaderboardResponse() {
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
								// A new list replaces any earlier one before elements are read.
								Leaderboards = new List<TeamEventLeaderboard>();
								TList _list225 = iprot.ReadListBegin();
								// The loop runs exactly the count given in the list header. A
								// count of 0 leaves an empty list that is still marked set.
								for( int _i225 = 0; _i225 < _list225.Count; ++_i225)
								{
									TeamEventLeaderboard _elem225;
									_elem225 = new TeamEventLeaderboard();
									_elem225.Read(iprot);
									Leaderboards.Add(_elem225);
								}
								iprot.ReadListEnd();
							}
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
			TStruct struc = new TStruct("TeamTournamentLeaderboardResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// An empty list is still written, with a count of 0. Only a null or unset list leaves
			// field 1 out.
			if (Leaderboards != null && __isset.leaderboards) {
				field.Name = "leaderboards";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Leaderboards.Count));
					foreach (TeamEventLeaderboard _iter226 in Leaderboards)
					{
						_iter226.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamTournamentLeaderboardResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// The two lists are compared through TCollections rather than by reference, and only
			// when both are set.
			return ((__isset.leaderboards == other.__isset.leaderboards) && ((!__isset.leaderboards) || (TCollections.Equals(Leaderboards, other.Leaderboards))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.leaderboards) ? 0 : TCollections.GetHashCode(Leaderboards));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamTournamentLeaderboardResponse(");
			bool __first = true;
			if (Leaderboards != null && __isset.leaderboards) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Leaderboards: ");
				__sb.Append(Leaderboards);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
