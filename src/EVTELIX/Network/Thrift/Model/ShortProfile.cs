using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class ShortProfile : TBase
	{
		/// <summary>
		/// Fields 1 to 15 follow declaration order. Those ids, not the names, are what the peer
		/// matches.
		/// </summary>
		private string _username;
		private int _countryId;
		private Dictionary<long, int> _playerCarLikes;
		private int _timeCreated;
		private long _teamId;
		private TeamPosition _teamPosition;
		private int _clanRank;
		private int _clanPoints;
		private int _clan;
		private Dictionary<long, WinRatio> _playerCarWinRatios;
		private CarClassLevel _bestLevel;
		private int _bestLevelRacerRating;
		private int _license;
		private bool _vipAvatarFrameActive;
		private LeagueLevelRating _bestLeagueLevelRating;

		public string Username
		{
			get
			{
				return _username;
			}
			set
			{
				// Assigning null marks Username set. Write and ToString skip it, but Equals still
				// counts it as set.
				__isset.username = true;
				this._username = value;
			}
		}

		public int CountryId
		{
			get
			{
				return _countryId;
			}
			set
			{
				__isset.countryId = true;
				this._countryId = value;
			}
		}

		/// <summary>
		/// This map travels as I64 keys with I32 values. Changing either type makes the other
		/// side's Read skip the whole map.
		/// </summary>
		public Dictionary<long, int> PlayerCarLikes
		{
			get
			{
				return _playerCarLikes;
			}
			set
			{
				__isset.playerCarLikes = true;
				this._playerCarLikes = value;
			}
		}

		/// <summary>
		/// TimeCreated travels as I32. Widening it to long would send I64, which a reader expecting
		/// I32 skips, leaving the field unset.
		/// </summary>
		public int TimeCreated
		{
			get
			{
				return _timeCreated;
			}
			set
			{
				__isset.timeCreated = true;
				this._timeCreated = value;
			}
		}

		public long TeamId
		{
			get
			{
				return _teamId;
			}
			set
			{
				__isset.teamId = true;
				this._teamId = value;
			}
		}

		public TeamPosition TeamPosition
		{
			get
			{
				return _teamPosition;
			}
			set
			{
				__isset.teamPosition = true;
				this._teamPosition = value;
			}
		}

		public int ClanRank
		{
			get
			{
				return _clanRank;
			}
			set
			{
				__isset.clanRank = true;
				this._clanRank = value;
			}
		}

		public int ClanPoints
		{
			get
			{
				return _clanPoints;
			}
			set
			{
				__isset.clanPoints = true;
				this._clanPoints = value;
			}
		}

		public int Clan
		{
			get
			{
				return _clan;
			}
			set
			{
				__isset.clan = true;
				this._clan = value;
			}
		}

		public Dictionary<long, WinRatio> PlayerCarWinRatios
		{
			get
			{
				return _playerCarWinRatios;
			}
			set
			{
				__isset.playerCarWinRatios = true;
				this._playerCarWinRatios = value;
			}
		}

		public CarClassLevel BestLevel
		{
			get
			{
				return _bestLevel;
			}
			set
			{
				__isset.bestLevel = true;
				this._bestLevel = value;
			}
		}

		public int BestLevelRacerRating
		{
			get
			{
				return _bestLevelRacerRating;
			}
			set
			{
				__isset.bestLevelRacerRating = true;
				this._bestLevelRacerRating = value;
			}
		}

		public int License
		{
			get
			{
				return _license;
			}
			set
			{
				__isset.license = true;
				this._license = value;
			}
		}

		public bool VipAvatarFrameActive
		{
			get
			{
				return _vipAvatarFrameActive;
			}
			set
			{
				__isset.vipAvatarFrameActive = true;
				this._vipAvatarFrameActive = value;
			}
		}

		public LeagueLevelRating BestLeagueLevelRating
		{
			get
			{
				return _bestLeagueLevelRating;
			}
			set
			{
				__isset.bestLeagueLevelRating = true;
				this._bestLeagueLevelRating = value;
			}
		}

		/// <summary>
		/// __isset is a public field and gets copied along with the struct. Clearing a flag hides
		/// the value from Write, Equals and ToString without resetting it.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool username;
			public bool countryId;
			public bool playerCarLikes;
			public bool timeCreated;
			public bool teamId;
			public bool teamPosition;
			public bool clanRank;
			public bool clanPoints;
			public bool clan;
			public bool playerCarWinRatios;
			public bool bestLevel;
			public bool bestLevelRacerRating;
			public bool license;
			public bool vipAvatarFrameActive;
			public bool bestLeagueLevelRating;
		}

		/// <summary>
		/// A new instance has every flag false until a property is assigned or Read sees the field.
		/// </summary>
		public ShortProfile() {
		}

		/// <summary>
		/// Fields may arrive in any order, and unknown ids are skipped. A field with a mismatched
		/// wire type is dropped silently. Fields absent from the stream keep whatever this instance
		/// held before.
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
						if (field.Type == TType.String) {
							Username = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							CountryId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Map) {
							{
								PlayerCarLikes = new Dictionary<long, int>();
								TMap _map147 = iprot.ReadMapBegin();
								for( int _i147 = 0; _i147 < _map147.Count; ++_i147)
								{
									long _key147;
									int _val147;
									_key147 = iprot.ReadI64();
									_val147 = iprot.ReadI32();
									// Duplicate keys overwrite each other, so Count can end up
									// below the header count. Keys 7 and 7 with values 1 and 2
									// leave one entry, 7 → 2.
									PlayerCarLikes[_key147] = _val147;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							TimeCreated = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I64) {
							TeamId = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.I32) {
							// The int is cast without a check against TeamPosition's members.
							// Unknown values are kept and written back as the same number.
							TeamPosition = (TeamPosition)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.I32) {
							ClanRank = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.I32) {
							ClanPoints = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.I32) {
							Clan = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.Map) {
							{
								PlayerCarWinRatios = new Dictionary<long, WinRatio>();
								TMap _map148 = iprot.ReadMapBegin();
								for( int _i148 = 0; _i148 < _map148.Count; ++_i148)
								{
									long _key148;
									WinRatio _val148;
									_key148 = iprot.ReadI64();
									// Each value is a fresh WinRatio filled in place. A repeated
									// key replaces the earlier ratio.
									_val148 = new WinRatio();
									_val148.Read(iprot);
									PlayerCarWinRatios[_key148] = _val148;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.I32) {
							// As with TeamPosition, any int is accepted here as a CarClassLevel.
							BestLevel = (CarClassLevel)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.I32) {
							BestLevelRacerRating = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.I32) {
							License = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.Bool) {
							VipAvatarFrameActive = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == TType.Struct) {
							// A fresh instance replaces any earlier rating before its own fields
							// are read.
							BestLeagueLevelRating = new LeagueLevelRating();
							BestLeagueLevelRating.Read(iprot);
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
			TStruct struc = new TStruct("ShortProfile");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Username, the two maps and BestLeagueLevelRating go out only when they are both set
			// and non-null. The int and bool fields need only their flags, so a set 0 or false is
			// still sent.
			if (Username != null && __isset.username) {
				field.Name = "username";
				field.Type = TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Username);
				oprot.WriteFieldEnd();
			}
			if (__isset.countryId) {
				field.Name = "countryId";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CountryId);
				oprot.WriteFieldEnd();
			}
			if (PlayerCarLikes != null && __isset.playerCarLikes) {
				field.Name = "playerCarLikes";
				field.Type = TType.Map;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				{
					// The header count comes from Count. Entries follow Dictionary enumeration
					// order, not key order, so the bytes for equal maps may differ.
					oprot.WriteMapBegin(new TMap(TType.I64, TType.I32, PlayerCarLikes.Count));
					foreach (long _iter149 in PlayerCarLikes.Keys)
					{
						oprot.WriteI64(_iter149);
						oprot.WriteI32(PlayerCarLikes[_iter149]);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.timeCreated) {
				field.Name = "timeCreated";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TimeCreated);
				oprot.WriteFieldEnd();
			}
			if (__isset.teamId) {
				field.Name = "teamId";
				field.Type = TType.I64;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(TeamId);
				oprot.WriteFieldEnd();
			}
			if (__isset.teamPosition) {
				field.Name = "teamPosition";
				field.Type = TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				// Enums go out as their int values, so renumbering TeamPosition or CarClassLevel
				// members changes what the peer receives.
				oprot.WriteI32((int)TeamPosition);
				oprot.WriteFieldEnd();
			}
			if (__isset.clanRank) {
				field.Name = "clanRank";
				field.Type = TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ClanRank);
				oprot.WriteFieldEnd();
			}
			if (__isset.clanPoints) {
				field.Name = "clanPoints";
				field.Type = TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ClanPoints);
				oprot.WriteFieldEnd();
			}
			if (__isset.clan) {
				field.Name = "clan";
				field.Type = TType.I32;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Clan);
				oprot.WriteFieldEnd();
			}
			if (PlayerCarWinRatios != null && __isset.playerCarWinRatios) {
				field.Name = "playerCarWinRatios";
				field.Type = TType.Map;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I64, TType.Struct, PlayerCarWinRatios.Count));
					foreach (long _iter150 in PlayerCarWinRatios.Keys)
					{
						oprot.WriteI64(_iter150);
						PlayerCarWinRatios[_iter150].Write(oprot);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.bestLevel) {
				field.Name = "bestLevel";
				field.Type = TType.I32;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)BestLevel);
				oprot.WriteFieldEnd();
			}
			if (__isset.bestLevelRacerRating) {
				field.Name = "bestLevelRacerRating";
				field.Type = TType.I32;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BestLevelRacerRating);
				oprot.WriteFieldEnd();
			}
			if (__isset.license) {
				field.Name = "license";
				field.Type = TType.I32;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(License);
				oprot.WriteFieldEnd();
			}
			if (__isset.vipAvatarFrameActive) {
				field.Name = "vipAvatarFrameActive";
				field.Type = TType.Bool;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(VipAvatarFrameActive);
				oprot.WriteFieldEnd();
			}
			if (BestLeagueLevelRating != null && __isset.bestLeagueLevelRating) {
				field.Name = "bestLeagueLevelRating";
				field.Type = TType.Struct;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				BestLeagueLevelRating.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// The Stop marker ends the reader's loop, so it must follow the last field.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as ShortProfile;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Equal only when all fifteen set flags match and every set field compares equal.
			// Values of unset fields are ignored.
			return ((__isset.username == other.__isset.username) && ((!__isset.username) || (System.Object.Equals(Username, other.Username))))
				&& ((__isset.countryId == other.__isset.countryId) && ((!__isset.countryId) || (System.Object.Equals(CountryId, other.CountryId))))
				&& ((__isset.playerCarLikes == other.__isset.playerCarLikes) && ((!__isset.playerCarLikes) || (TCollections.Equals(PlayerCarLikes, other.PlayerCarLikes))))
				&& ((__isset.timeCreated == other.__isset.timeCreated) && ((!__isset.timeCreated) || (System.Object.Equals(TimeCreated, other.TimeCreated))))
				&& ((__isset.teamId == other.__isset.teamId) && ((!__isset.teamId) || (System.Object.Equals(TeamId, other.TeamId))))
				&& ((__isset.teamPosition == other.__isset.teamPosition) && ((!__isset.teamPosition) || (System.Object.Equals(TeamPosition, other.TeamPosition))))
				&& ((__isset.clanRank == other.__isset.clanRank) && ((!__isset.clanRank) || (System.Object.Equals(ClanRank, other.ClanRank))))
				&& ((__isset.clanPoints == other.__isset.clanPoints) && ((!__isset.clanPoints) || (System.Object.Equals(ClanPoints, other.ClanPoints))))
				&& ((__isset.clan == other.__isset.clan) && ((!__isset.clan) || (System.Object.Equals(Clan, other.Clan))))
				&& ((__isset.playerCarWinRatios == other.__isset.playerCarWinRatios) && ((!__isset.playerCarWinRatios) || (TCollections.Equals(PlayerCarWinRatios, other.PlayerCarWinRatios))))
				&& ((__isset.bestLevel == other.__isset.bestLevel) && ((!__isset.bestLevel) || (System.Object.Equals(BestLevel, other.BestLevel))))
				&& ((__isset.bestLevelRacerRating == other.__isset.bestLevelRacerRating) && ((!__isset.bestLevelRacerRating) || (System.Object.Equals(BestLevelRacerRating, other.BestLevelRacerRating))))
				&& ((__isset.license == other.__isset.license) && ((!__isset.license) || (System.Object.Equals(License, other.License))))
				&& ((__isset.vipAvatarFrameActive == other.__isset.vipAvatarFrameActive) && ((!__isset.vipAvatarFrameActive) || (System.Object.Equals(VipAvatarFrameActive, other.VipAvatarFrameActive))))
				&& ((__isset.bestLeagueLevelRating == other.__isset.bestLeagueLevelRating) && ((!__isset.bestLeagueLevelRating) || (System.Object.Equals(BestLeagueLevelRating, other.BestLeagueLevelRating))));
		}

		public override int GetHashCode() {
			// Each field multiplies the running hash by 397 and XORs its own hash, wrapping on
			// overflow. Unset fields and null references add 0.
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.username) ? 0 : (Username == null ? 0 : Username.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.countryId) ? 0 : CountryId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.playerCarLikes) ? 0 : TCollections.GetHashCode(PlayerCarLikes));
				hashcode = (hashcode * 397) ^ ((!__isset.timeCreated) ? 0 : TimeCreated.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.teamId) ? 0 : TeamId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.teamPosition) ? 0 : TeamPosition.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.clanRank) ? 0 : ClanRank.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.clanPoints) ? 0 : ClanPoints.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.clan) ? 0 : Clan.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.playerCarWinRatios) ? 0 : TCollections.GetHashCode(PlayerCarWinRatios));
				hashcode = (hashcode * 397) ^ ((!__isset.bestLevel) ? 0 : BestLevel.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.bestLevelRacerRating) ? 0 : BestLevelRacerRating.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.license) ? 0 : License.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.vipAvatarFrameActive) ? 0 : VipAvatarFrameActive.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.bestLeagueLevelRating) ? 0 : (BestLeagueLevelRating == null ? 0 : BestLeagueLevelRating.GetHashCode()));
			}
			return hashcode;
		}

		/// <summary>
		/// Unset fields and set-but-null references are left out, and the __first flag keeps a
		/// comma from leading the list.
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("ShortProfile(");
			bool __first = true;
			if (Username != null && __isset.username) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Username: ");
				__sb.Append(Username);
			}
			if (__isset.countryId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CountryId: ");
				__sb.Append(CountryId);
			}
			if (PlayerCarLikes != null && __isset.playerCarLikes) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarLikes: ");
				__sb.Append(PlayerCarLikes);
			}
			if (__isset.timeCreated) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TimeCreated: ");
				__sb.Append(TimeCreated);
			}
			if (__isset.teamId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamId: ");
				__sb.Append(TeamId);
			}
			if (__isset.teamPosition) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamPosition: ");
				__sb.Append(TeamPosition);
			}
			if (__isset.clanRank) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ClanRank: ");
				__sb.Append(ClanRank);
			}
			if (__isset.clanPoints) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ClanPoints: ");
				__sb.Append(ClanPoints);
			}
			if (__isset.clan) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Clan: ");
				__sb.Append(Clan);
			}
			if (PlayerCarWinRatios != null && __isset.playerCarWinRatios) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarWinRatios: ");
				__sb.Append(PlayerCarWinRatios);
			}
			if (__isset.bestLevel) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BestLevel: ");
				__sb.Append(BestLevel);
			}
			if (__isset.bestLevelRacerRating) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BestLevelRacerRating: ");
				__sb.Append(BestLevelRacerRating);
			}
			if (__isset.license) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("License: ");
				__sb.Append(License);
			}
			if (__isset.vipAvatarFrameActive) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("VipAvatarFrameActive: ");
				__sb.Append(VipAvatarFrameActive);
			}
			if (BestLeagueLevelRating != null && __isset.bestLeagueLevelRating) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BestLeagueLevelRating: ");
				__sb.Append(BestLeagueLevelRating);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
