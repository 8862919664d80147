using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class TeamJoinPetition : TBase
	{
		/// <summary>
		/// Every field is optional. A setter marks it in __isset, and only flagged fields are
		/// written, compared, hashed or printed.
		/// </summary>
		private int _userId;
		private string _username;
		private int _petitionTime;
		private CarClassLevel _level;
		private PlayerLeagueLevel _playerLeagueLevel;
		private PlayerLeague _playerLeague;

		public int UserId
		{
			get
			{
				return _userId;
			}
			set
			{
				__isset.userId = true;
				this._userId = value;
			}
		}

		public string Username
		{
			get
			{
				return _username;
			}
			set
			{
				__isset.username = true;
				this._username = value;
			}
		}

		public int PetitionTime
		{
			get
			{
				return _petitionTime;
			}
			set
			{
				__isset.petitionTime = true;
				this._petitionTime = value;
			}
		}

		public CarClassLevel Level
		{
			get
			{
				return _level;
			}
			set
			{
				__isset.level = true;
				this._level = value;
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

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool userId;
			public bool username;
			public bool petitionTime;
			public bool level;
			public bool playerLeagueLevel;
			public bool playerLeague;
		}

		public TeamJoinPetition() {
		}

		/// <summary>
		/// Read does not clear fields before reading. Reusing an instance keeps values and flags
		/// from a previous message for fields this one omits.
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
						// A known ID arriving with a different wire type is skipped, and that
						// field stays as it was.
						if (field.Type == TType.I32) {
							UserId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.String) {
							// Any string is accepted as read, including an empty one. Length and
							// content are not checked here.
							Username = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							PetitionTime = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							// The three enum fields cast any i32 without a range check. Numbers
							// with no named member pass through unchanged.
							Level = (CarClassLevel)iprot.ReadI32();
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
					case 6:
						if (field.Type == TType.I32) {
							PlayerLeague = (PlayerLeague)iprot.ReadI32();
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
			TStruct struc = new TStruct("TeamJoinPetition");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.userId) {
				field.Name = "userId";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(UserId);
				oprot.WriteFieldEnd();
			}
			// A Username that is flagged but null is not written, so the receiver sees it as unset
			// rather than as an empty string.
			if (Username != null && __isset.username) {
				field.Name = "username";
				field.Type = TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Username);
				oprot.WriteFieldEnd();
			}
			if (__isset.petitionTime) {
				field.Name = "petitionTime";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PetitionTime);
				oprot.WriteFieldEnd();
			}
			if (__isset.level) {
				field.Name = "level";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				// Enums go out as their underlying int. Renumbering CarClassLevel,
				// PlayerLeagueLevel or PlayerLeague changes the wire values.
				oprot.WriteI32((int)Level);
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
			if (__isset.playerLeague) {
				field.Name = "playerLeague";
				field.Type = TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)PlayerLeague);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamJoinPetition;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Presence must match before values count. Usernames are compared as strings,
			// case-sensitively.
			return ((__isset.userId == other.__isset.userId) && ((!__isset.userId) || (System.Object.Equals(UserId, other.UserId))))
				&& ((__isset.username == other.__isset.username) && ((!__isset.username) || (System.Object.Equals(Username, other.Username))))
				&& ((__isset.petitionTime == other.__isset.petitionTime) && ((!__isset.petitionTime) || (System.Object.Equals(PetitionTime, other.PetitionTime))))
				&& ((__isset.level == other.__isset.level) && ((!__isset.level) || (System.Object.Equals(Level, other.Level))))
				&& ((__isset.playerLeagueLevel == other.__isset.playerLeagueLevel) && ((!__isset.playerLeagueLevel) || (System.Object.Equals(PlayerLeagueLevel, other.PlayerLeagueLevel))))
				&& ((__isset.playerLeague == other.__isset.playerLeague) && ((!__isset.playerLeague) || (System.Object.Equals(PlayerLeague, other.PlayerLeague))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.userId) ? 0 : UserId.GetHashCode());
				// Unset fields and a null Username both add 0, yet each step still multiplies by
				// 397, so field order shapes the result.
				hashcode = (hashcode * 397) ^ ((!__isset.username) ? 0 : (Username == null ? 0 : Username.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.petitionTime) ? 0 : PetitionTime.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.level) ? 0 : Level.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.playerLeagueLevel) ? 0 : PlayerLeagueLevel.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.playerLeague) ? 0 : PlayerLeague.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamJoinPetition(");
			bool __first = true;
			if (__isset.userId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UserId: ");
				__sb.Append(UserId);
			}
			// A null Username is left out even when flagged.
			if (Username != null && __isset.username) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Username: ");
				__sb.Append(Username);
			}
			if (__isset.petitionTime) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PetitionTime: ");
				__sb.Append(PetitionTime);
			}
			if (__isset.level) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Level: ");
				__sb.Append(Level);
			}
			if (__isset.playerLeagueLevel) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerLeagueLevel: ");
				__sb.Append(PlayerLeagueLevel);
			}
			if (__isset.playerLeague) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerLeague: ");
				__sb.Append(PlayerLeague);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
