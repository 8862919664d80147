using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class DriftLeadeboard : TBase
	{
		/// <summary>
		/// Holds the top leaderboard entries (field 1) and one player entry (field 2). Either may
		/// be absent on the wire.
		/// </summary>
		private List<LeaderboardEntry> _topEntries;
		private LeaderboardEntry _playerEntry;

		public List<LeaderboardEntry> TopEntries
		{
			get
			{
				return _topEntries;
			}
			set
			{
				// Assigning null still marks the field as set, but Write skips null values, so a
				// receiver sees the field as unset.
				__isset.topEntries = true;
				this._topEntries = value;
			}
		}

		public LeaderboardEntry PlayerEntry
		{
			get
			{
				return _playerEntry;
			}
			set
			{
				__isset.playerEntry = true;
				this._playerEntry = value;
			}
		}

		/// <summary>
		/// These flags change only through the property setters. Read assigns through the
		/// properties, so every decoded field is marked, while untouched fields keep their previous
		/// value and flag.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool topEntries;
			public bool playerEntry;
		}

		public DriftLeadeboard() {
		}

		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				field = iprot.ReadFieldBegin();
				// Fields can arrive in any order, and the loop runs until the stop marker that
				// Write always emits.
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// A field 1 of any other type is skipped rather than rejected, which
						// leaves TopEntries as it was.
						if (field.Type == TType.List) {
							{
								// Each decoded list replaces the current one rather than appending
								// to it. If the list arrives twice, only the last copy is kept.
								TopEntries = new List<LeaderboardEntry>();
								TList _list21 = iprot.ReadListBegin();
								for( int _i21 = 0; _i21 < _list21.Count; ++_i21)
								{
									LeaderboardEntry _elem21;
									_elem21 = new LeaderboardEntry();
									_elem21.Read(iprot);
									TopEntries.Add(_elem21);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							PlayerEntry = new LeaderboardEntry();
							PlayerEntry.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown field IDs are skipped, so a sender with extra fields still decodes.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("DriftLeadeboard");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (TopEntries != null && __isset.topEntries) {
				field.Name = "topEntries";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					// The count in the header is taken before iterating, and every element must be
					// non-null because each one writes itself.
					oprot.WriteListBegin(new TList(TType.Struct, TopEntries.Count));
					foreach (LeaderboardEntry _iter22 in TopEntries)
					{
						_iter22.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (PlayerEntry != null && __isset.playerEntry) {
				field.Name = "playerEntry";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				PlayerEntry.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// Without the stop marker, the reader's field loop would not end at this struct.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as DriftLeadeboard;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// An unset field matches an unset field regardless of stored value, and the lists
			// compare by contents, not by reference.
			return ((__isset.topEntries == other.__isset.topEntries) && ((!__isset.topEntries) || (TCollections.Equals(TopEntries, other.TopEntries))))
				&& ((__isset.playerEntry == other.__isset.playerEntry) && ((!__isset.playerEntry) || (System.Object.Equals(PlayerEntry, other.PlayerEntry))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// If only PlayerEntry is set with hash h, the result is (0*397 ^ 0)*397 ^ h = h.
				hashcode = (hashcode * 397) ^ ((!__isset.topEntries) ? 0 : TCollections.GetHashCode(TopEntries));
				hashcode = (hashcode * 397) ^ ((!__isset.playerEntry) ? 0 : (PlayerEntry == null ? 0 : PlayerEntry.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("DriftLeadeboard(");
			bool __first = true;
			if (TopEntries != null && __isset.topEntries) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TopEntries: ");
				__sb.Append(TopEntries);
			}
			if (PlayerEntry != null && __isset.playerEntry) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerEntry: ");
				__sb.Append(PlayerEntry);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
