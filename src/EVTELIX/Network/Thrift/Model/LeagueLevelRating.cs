using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class LeagueLevelRating : TBase
	{
		/// <summary>
		/// Wire IDs are iconName 1, rankString 2, playerLeague 3, rating 4 and playerLeagueLevel 5.
		/// </summary>
		private string _iconName;
		private string _rankString;
		private PlayerLeague _playerLeague;
		private int _rating;
		private PlayerLeagueLevel _playerLeagueLevel;

		/// <summary>
		/// GetUserRankIconName builds this from enum names: BRONZE and ONE give
		/// "RankIcon_BRONZE_ONE". Renaming a member changes the sprite name, and an undefined value
		/// prints as its number.
		/// </summary>
		public string IconName
		{
			get
			{
				return _iconName;
			}
			set
			{
				__isset.iconName = true;
				this._iconName = value;
			}
		}

		/// <summary>
		/// Sent apart from Rating. Initial sets "0" next to Rating 0, and nothing here keeps the
		/// two in step.
		/// </summary>
		public string RankString
		{
			get
			{
				return _rankString;
			}
			set
			{
				__isset.rankString = true;
				this._rankString = value;
			}
		}

		public PlayerLeague PlayerLeague
		{
			get
			{
				return _playerLeague;
			}
			set
			{
				__isset.playerLeague = true;
				this._playerLeague = value;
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

		public PlayerLeagueLevel PlayerLeagueLevel
		{
			get
			{
				return _playerLeagueLevel;
			}
			set
			{
				__isset.playerLeagueLevel = true;
				this._playerLeagueLevel = value;
			}
		}

		/// <summary>The sprite of a league level's rank badge.</summary>
		public static string GetUserRankIconName(PlayerLeague league, PlayerLeagueLevel level) { return "RankIcon_" + league + "_" + level; }
		/// <summary>Where every racer starts: the first level of the first league, with no rating.</summary>
		public static LeagueLevelRating Initial() { return new LeagueLevelRating { PlayerLeague = PlayerLeague.BRONZE, PlayerLeagueLevel = PlayerLeagueLevel.ONE, Rating = 0, RankString = "0", IconName = GetUserRankIconName(PlayerLeague.BRONZE, PlayerLeagueLevel.ONE) }; }

		/// <summary>
		/// Initial sets all five properties, so every flag is true and Write sends all five fields.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool iconName;
			public bool rankString;
			public bool playerLeague;
			public bool rating;
			public bool playerLeagueLevel;
		}

		public LeagueLevelRating() {
		}

		/// <summary>
		/// Unknown IDs and unexpected wire types are skipped. Fields missing from the payload keep
		/// their earlier values and flags.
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
							IconName = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.String) {
							RankString = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							// The cast does no range check, and the same goes for
							// PlayerLeagueLevel below.
							PlayerLeague = (PlayerLeague)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							Rating = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							PlayerLeagueLevel = (PlayerLeagueLevel)iprot.ReadI32();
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
			TStruct struc = new TStruct("LeagueLevelRating");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Null strings are left out even when flagged, so the reader sees them as absent.
			if (IconName != null && __isset.iconName) {
				field.Name = "iconName";
				field.Type = TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(IconName);
				oprot.WriteFieldEnd();
			}
			if (RankString != null && __isset.rankString) {
				field.Name = "rankString";
				field.Type = TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(RankString);
				oprot.WriteFieldEnd();
			}
			if (__isset.playerLeague) {
				field.Name = "playerLeague";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)PlayerLeague);
				oprot.WriteFieldEnd();
			}
			if (__isset.rating) {
				field.Name = "rating";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Rating);
				oprot.WriteFieldEnd();
			}
			if (__isset.playerLeagueLevel) {
				field.Name = "playerLeagueLevel";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)PlayerLeagueLevel);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as LeagueLevelRating;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Flags are compared before values, so Rating unset and Rating 0 are not equal.
			return ((__isset.iconName == other.__isset.iconName) && ((!__isset.iconName) || (System.Object.Equals(IconName, other.IconName))))
				&& ((__isset.rankString == other.__isset.rankString) && ((!__isset.rankString) || (System.Object.Equals(RankString, other.RankString))))
				&& ((__isset.playerLeague == other.__isset.playerLeague) && ((!__isset.playerLeague) || (System.Object.Equals(PlayerLeague, other.PlayerLeague))))
				&& ((__isset.rating == other.__isset.rating) && ((!__isset.rating) || (System.Object.Equals(Rating, other.Rating))))
				&& ((__isset.playerLeagueLevel == other.__isset.playerLeagueLevel) && ((!__isset.playerLeagueLevel) || (System.Object.Equals(PlayerLeagueLevel, other.PlayerLeagueLevel))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// A null string hashes as 0, the same as an unset field.
				hashcode = (hashcode * 397) ^ ((!__isset.iconName) ? 0 : (IconName == null ? 0 : IconName.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.rankString) ? 0 : (RankString == null ? 0 : RankString.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.playerLeague) ? 0 : PlayerLeague.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.rating) ? 0 : Rating.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.playerLeagueLevel) ? 0 : PlayerLeagueLevel.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("LeagueLevelRating(");
			bool __first = true;
			// Null strings are left out here, as in Write.
			if (IconName != null && __isset.iconName) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("IconName: ");
				__sb.Append(IconName);
			}
			if (RankString != null && __isset.rankString) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RankString: ");
				__sb.Append(RankString);
			}
			if (__isset.playerLeague) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerLeague: ");
				__sb.Append(PlayerLeague);
			}
			if (__isset.rating) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Rating: ");
				__sb.Append(Rating);
			}
			if (__isset.playerLeagueLevel) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerLeagueLevel: ");
				__sb.Append(PlayerLeagueLevel);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
