using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>A season's standings: the racers in place order, and the player's own entry.</summary>
	[Serializable]
	public partial class SeasonLeaderboard : TBase
	{
		/// <summary>
		/// Player and the list are separate fields, and each may be present without the other.
		/// </summary>
		private LeaderboardEntry _player;
		private List<LeaderboardEntry> _leaderboard;

		public LeaderboardEntry Player
		{
			get
			{
				return _player;
			}
			set
			{
				__isset.player = true;
				this._player = value;
			}
		}

		public List<LeaderboardEntry> Leaderboard
		{
			get
			{
				return _leaderboard;
			}
			set
			{
				__isset.leaderboard = true;
				this._leaderboard = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool player;
			public bool leaderboard;
		}

		public SeasonLeaderboard() {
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
							// The entry is assigned and flagged before reading. If the read
							// throws, a partial entry stays.
							Player = new LeaderboardEntry();
							Player.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.List) {
							{
								// A repeated field 2 replaces the list rather than appending to
								// it. Entries keep their wire order.
								Leaderboard = new List<LeaderboardEntry>();
								TList _list141 = iprot.ReadListBegin();
								// The loop runs for the count in the list header. A count of 0
								// leaves an empty, flagged list.
								for( int _i141 = 0; _i141 < _list141.Count; ++_i141)
								{
									LeaderboardEntry _elem141;
									_elem141 = new LeaderboardEntry();
									_elem141.Read(iprot);
									Leaderboard.Add(_elem141);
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
			TStruct struc = new TStruct("SeasonLeaderboard");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Player is written only when it is flagged and non-null. A flagged null goes out as
			// absent.
			if (Player != null && __isset.player) {
				field.Name = "player";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Player.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Leaderboard != null && __isset.leaderboard) {
				field.Name = "leaderboard";
				field.Type = TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					// Every entry must be non-null, and the list must stay unchanged until the
					// foreach ends.
					oprot.WriteListBegin(new TList(TType.Struct, Leaderboard.Count));
					foreach (LeaderboardEntry _iter142 in Leaderboard)
					{
						_iter142.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as SeasonLeaderboard;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A flagged null Player equals another flagged null, and an unset Player never equals
			// a set one.
			return ((__isset.player == other.__isset.player) && ((!__isset.player) || (System.Object.Equals(Player, other.Player))))
				&& ((__isset.leaderboard == other.__isset.leaderboard) && ((!__isset.leaderboard) || (TCollections.Equals(Leaderboard, other.Leaderboard))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// A flagged null Player hashes as 0, the same as an unset one, while Equals still
				// tells them apart.
				hashcode = (hashcode * 397) ^ ((!__isset.player) ? 0 : (Player == null ? 0 : Player.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.leaderboard) ? 0 : TCollections.GetHashCode(Leaderboard));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("SeasonLeaderboard(");
			bool __first = true;
			if (Player != null && __isset.player) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Player: ");
				__sb.Append(Player);
			}
			if (Leaderboard != null && __isset.leaderboard) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Leaderboard: ");
				__sb.Append(Leaderboard);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
