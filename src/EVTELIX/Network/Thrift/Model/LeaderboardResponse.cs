using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class LeaderboardResponse : TBase
	{
		/// <summary>
		/// Wire field 1 and the type's only field.
		/// </summary>
		private List<LeaderboardEntry> _leaderboard;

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
			public bool leaderboard;
		}

		public LeaderboardResponse() {
		}

		/// <summary>
		/// Anything other than a list under ID 1 is skipped. A payload without it leaves
		/// Leaderboard untouched, which is null on a new instance.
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
						if (field.Type == TType.List) {
							{
								// Each Read builds a new list, and entries keep their wire order.
								Leaderboard = new List<LeaderboardEntry>();
								TList _list27 = iprot.ReadListBegin();
								for( int _i27 = 0; _i27 < _list27.Count; ++_i27)
								{
									LeaderboardEntry _elem27;
									_elem27 = new LeaderboardEntry();
									_elem27.Read(iprot);
									Leaderboard.Add(_elem27);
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
			TStruct struc = new TStruct("LeaderboardResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Null is not written even when flagged. An empty list is written with count 0 and
			// reads back as an empty list that is present.
			if (Leaderboard != null && __isset.leaderboard) {
				field.Name = "leaderboard";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Leaderboard.Count));
					foreach (LeaderboardEntry _iter28 in Leaderboard)
					{
						_iter28.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as LeaderboardResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.leaderboard == other.__isset.leaderboard) && ((!__isset.leaderboard) || (TCollections.Equals(Leaderboard, other.Leaderboard))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// With one field, the hash is the list's hash, or 0 when unset.
				hashcode = (hashcode * 397) ^ ((!__isset.leaderboard) ? 0 : TCollections.GetHashCode(Leaderboard));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("LeaderboardResponse(");
			bool __first = true;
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
