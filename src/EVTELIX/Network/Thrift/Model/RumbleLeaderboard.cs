using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RumbleLeaderboard : TBase
	{
		/// <summary>
		/// TotalEntries is a separate field, and nothing here ties it to Entries.Count.
		/// </summary>
		private int _totalEntries;
		private List<RumbleLeaderboardEntry> _entries;
		private RumbleLeaderboardEntry _player;

		public int TotalEntries
		{
			get
			{
				return _totalEntries;
			}
			set
			{
				__isset.totalEntries = true;
				this._totalEntries = value;
			}
		}

		public List<RumbleLeaderboardEntry> Entries
		{
			get
			{
				return _entries;
			}
			set
			{
				__isset.entries = true;
				this._entries = value;
			}
		}

		public RumbleLeaderboardEntry Player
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

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool totalEntries;
			public bool entries;
			public bool player;
		}

		public RumbleLeaderboard() {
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
						if (field.Type == TType.I32) {
							TotalEntries = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.List) {
							{
								// Elements are read in wire order into new RumbleLeaderboardEntry
								// objects, so list order is kept. Only the header's count decides
								// how many entries are read.
								Entries = new List<RumbleLeaderboardEntry>();
								TList _list133 = iprot.ReadListBegin();
								for( int _i133 = 0; _i133 < _list133.Count; ++_i133)
								{
									RumbleLeaderboardEntry _elem133;
									_elem133 = new RumbleLeaderboardEntry();
									_elem133.Read(iprot);
									Entries.Add(_elem133);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							// Player is read independently of Entries, and this code does not
							// check whether it also appears in the list.
							Player = new RumbleLeaderboardEntry();
							Player.Read(iprot);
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
			TStruct struc = new TStruct("RumbleLeaderboard");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.totalEntries) {
				field.Name = "totalEntries";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TotalEntries);
				oprot.WriteFieldEnd();
			}
			if (Entries != null && __isset.entries) {
				field.Name = "entries";
				field.Type = TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					// The header count comes from Entries.Count before iteration starts. Changing
					// the list while Write runs makes the foreach throw.
					oprot.WriteListBegin(new TList(TType.Struct, Entries.Count));
					foreach (RumbleLeaderboardEntry _iter134 in Entries)
					{
						_iter134.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Player != null && __isset.player) {
				field.Name = "player";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				Player.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RumbleLeaderboard;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Entries compare by contents through TCollections, so two separately read lists
			// holding equal entries match. A flagged empty list and an unset one do not match.
			return ((__isset.totalEntries == other.__isset.totalEntries) && ((!__isset.totalEntries) || (System.Object.Equals(TotalEntries, other.TotalEntries))))
				&& ((__isset.entries == other.__isset.entries) && ((!__isset.entries) || (TCollections.Equals(Entries, other.Entries))))
				&& ((__isset.player == other.__isset.player) && ((!__isset.player) || (System.Object.Equals(Player, other.Player))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.totalEntries) ? 0 : TotalEntries.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.entries) ? 0 : TCollections.GetHashCode(Entries));
				hashcode = (hashcode * 397) ^ ((!__isset.player) ? 0 : (Player == null ? 0 : Player.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RumbleLeaderboard(");
			bool __first = true;
			if (__isset.totalEntries) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TotalEntries: ");
				__sb.Append(TotalEntries);
			}
			if (Entries != null && __isset.entries) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Entries: ");
				__sb.Append(Entries);
			}
			if (Player != null && __isset.player) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Player: ");
				__sb.Append(Player);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
