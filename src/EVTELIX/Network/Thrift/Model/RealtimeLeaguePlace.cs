using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RealtimeLeaguePlace : TBase
	{
		private Prize _prize;
		private int _members;
		private int _score;
		private Variant _localizedName;
		private int _color;
		private List<RealtimeLeagueQualifiedMember> _qualifiedPlayers;

		public Prize Prize
		{
			get
			{
				return _prize;
			}
			set
			{
				__isset.prize = true;
				this._prize = value;
			}
		}

		public int Members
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

		public int Score
		{
			get
			{
				return _score;
			}
			set
			{
				__isset.score = true;
				this._score = value;
			}
		}

		public Variant LocalizedName
		{
			get
			{
				return _localizedName;
			}
			set
			{
				__isset.localizedName = true;
				this._localizedName = value;
			}
		}

		public int Color
		{
			get
			{
				return _color;
			}
			set
			{
				__isset.color = true;
				this._color = value;
			}
		}

		public List<RealtimeLeagueQualifiedMember> QualifiedPlayers
		{
			get
			{
				return _qualifiedPlayers;
			}
			set
			{
				__isset.qualifiedPlayers = true;
				this._qualifiedPlayers = value;
			}
		}

		/// <summary>
		/// Each flag records whether its property was assigned. Members, Score and Color default to
		/// 0, so the flag is the only way to tell an absent field from a real zero.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool prize;
			public bool members;
			public bool score;
			public bool localizedName;
			public bool color;
			public bool qualifiedPlayers;
		}

		public RealtimeLeaguePlace() {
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
							Prize = new Prize();
							Prize.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Members = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							Score = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Struct) {
							LocalizedName = new Variant();
							LocalizedName.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							Color = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// The qualified players list uses field ID 260, not 6. Reader and writer must
					// both keep this ID, or the other side skips the list as an unknown field.
					case 260:
						if (field.Type == TType.List) {
							{
								// The list is replaced, not appended to, so reading into an
								// existing instance discards any earlier players. A count of zero
								// leaves an empty list that is still marked set.
								QualifiedPlayers = new List<RealtimeLeagueQualifiedMember>();
								TList _list125 = iprot.ReadListBegin();
								for( int _i125 = 0; _i125 < _list125.Count; ++_i125)
								{
									RealtimeLeagueQualifiedMember _elem125;
									_elem125 = new RealtimeLeagueQualifiedMember();
									_elem125.Read(iprot);
									QualifiedPlayers.Add(_elem125);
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
			TStruct struc = new TStruct("RealtimeLeaguePlace");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (Prize != null && __isset.prize) {
				field.Name = "prize";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Prize.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// Int fields are written whenever their flag is set, including a value of 0. Only the
			// reference fields also need to be non-null.
			if (__isset.members) {
				field.Name = "members";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Members);
				oprot.WriteFieldEnd();
			}
			if (__isset.score) {
				field.Name = "score";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Score);
				oprot.WriteFieldEnd();
			}
			if (LocalizedName != null && __isset.localizedName) {
				field.Name = "localizedName";
				field.Type = TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				LocalizedName.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.color) {
				field.Name = "color";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Color);
				oprot.WriteFieldEnd();
			}
			// A list that is flagged but null is left out. After a round trip, the copy therefore
			// reports qualifiedPlayers as unset.
			if (QualifiedPlayers != null && __isset.qualifiedPlayers) {
				field.Name = "qualifiedPlayers";
				field.Type = TType.List;
				field.ID = 260;
				oprot.WriteFieldBegin(field);
				{
					// The element count goes into the header before any element is written, so the
					// list must not change while Write runs.
					oprot.WriteListBegin(new TList(TType.Struct, QualifiedPlayers.Count));
					foreach (RealtimeLeagueQualifiedMember _iter126 in QualifiedPlayers)
					{
						_iter126.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RealtimeLeaguePlace;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Lists are compared element by element through TCollections.Equals, not by reference.
			return ((__isset.prize == other.__isset.prize) && ((!__isset.prize) || (System.Object.Equals(Prize, other.Prize))))
				&& ((__isset.members == other.__isset.members) && ((!__isset.members) || (System.Object.Equals(Members, other.Members))))
				&& ((__isset.score == other.__isset.score) && ((!__isset.score) || (System.Object.Equals(Score, other.Score))))
				&& ((__isset.localizedName == other.__isset.localizedName) && ((!__isset.localizedName) || (System.Object.Equals(LocalizedName, other.LocalizedName))))
				&& ((__isset.color == other.__isset.color) && ((!__isset.color) || (System.Object.Equals(Color, other.Color))))
				&& ((__isset.qualifiedPlayers == other.__isset.qualifiedPlayers) && ((!__isset.qualifiedPlayers) || (TCollections.Equals(QualifiedPlayers, other.QualifiedPlayers))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Each step multiplies the running value by 397 before the XOR, so field order
				// affects the result. unchecked lets the product wrap instead of throwing. For
				// example, a set prize hashing to 5 gives 5, and then a members hash of 7 gives
				// 5*397 ^ 7 = 1985 ^ 7 = 1990.
				hashcode = (hashcode * 397) ^ ((!__isset.prize) ? 0 : (Prize == null ? 0 : Prize.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.members) ? 0 : Members.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.score) ? 0 : Score.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.localizedName) ? 0 : (LocalizedName == null ? 0 : LocalizedName.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.color) ? 0 : Color.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.qualifiedPlayers) ? 0 : TCollections.GetHashCode(QualifiedPlayers));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RealtimeLeaguePlace(");
			bool __first = true;
			if (Prize != null && __isset.prize) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Prize: ");
				__sb.Append(Prize);
			}
			if (__isset.members) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Members: ");
				__sb.Append(Members);
			}
			if (__isset.score) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Score: ");
				__sb.Append(Score);
			}
			if (LocalizedName != null && __isset.localizedName) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("LocalizedName: ");
				__sb.Append(LocalizedName);
			}
			if (__isset.color) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Color: ");
				__sb.Append(Color);
			}
			if (QualifiedPlayers != null && __isset.qualifiedPlayers) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("QualifiedPlayers: ");
				__sb.Append(QualifiedPlayers);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
