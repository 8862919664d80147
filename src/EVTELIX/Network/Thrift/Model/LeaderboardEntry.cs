using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class LeaderboardEntry : TBase
	{
		/// <summary>
		/// Seventeen optional fields. Only those assigned through their setters, or found by Read,
		/// are written, compared, hashed and printed.
		/// </summary>
		private long _userId;
		private int _rank;
		private long _totalScore;
		/// <summary>
		/// A signed 32-bit millisecond count. Its ceiling of 2,147,483,647 ms is about 24.8 days.
		/// </summary>
		private int _timeInMillis;
		private string _name;
		private bool _vipAvatarFrameActive;
		private int _countryId;
		private string _facebookId;
		private string _googleId;
		private string _gravatarId;
		private bool _hiddenProfile;
		private string _teamName;
		private int _clanId;
		private int _seasonPoints;
		private TeamLogo _teamLogo;
		private int _carId;
		/// <summary>
		/// RankImproved is field 200, not 17. Read and Write match on that ID, so both places must
		/// change together.
		/// </summary>
		private bool _rankImproved;

		public long UserId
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

		public int Rank
		{
			get
			{
				return _rank;
			}
			set
			{
				__isset.rank = true;
				this._rank = value;
			}
		}

		public long TotalScore
		{
			get
			{
				return _totalScore;
			}
			set
			{
				__isset.totalScore = true;
				this._totalScore = value;
			}
		}

		public int TimeInMillis
		{
			get
			{
				return _timeInMillis;
			}
			set
			{
				__isset.timeInMillis = true;
				this._timeInMillis = value;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				__isset.name = true;
				this._name = value;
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

		public string FacebookId
		{
			get
			{
				return _facebookId;
			}
			set
			{
				__isset.facebookId = true;
				this._facebookId = value;
			}
		}

		public string GoogleId
		{
			get
			{
				return _googleId;
			}
			set
			{
				__isset.googleId = true;
				this._googleId = value;
			}
		}

		public string GravatarId
		{
			get
			{
				return _gravatarId;
			}
			set
			{
				__isset.gravatarId = true;
				this._gravatarId = value;
			}
		}

		public bool HiddenProfile
		{
			get
			{
				return _hiddenProfile;
			}
			set
			{
				__isset.hiddenProfile = true;
				this._hiddenProfile = value;
			}
		}

		public string TeamName
		{
			get
			{
				return _teamName;
			}
			set
			{
				__isset.teamName = true;
				this._teamName = value;
			}
		}

		public int ClanId
		{
			get
			{
				return _clanId;
			}
			set
			{
				__isset.clanId = true;
				this._clanId = value;
			}
		}

		public int SeasonPoints
		{
			get
			{
				return _seasonPoints;
			}
			set
			{
				__isset.seasonPoints = true;
				this._seasonPoints = value;
			}
		}

		public TeamLogo TeamLogo
		{
			get
			{
				return _teamLogo;
			}
			set
			{
				__isset.teamLogo = true;
				this._teamLogo = value;
			}
		}

		public int CarId
		{
			get
			{
				return _carId;
			}
			set
			{
				__isset.carId = true;
				this._carId = value;
			}
		}

		public bool RankImproved
		{
			get
			{
				return _rankImproved;
			}
			set
			{
				__isset.rankImproved = true;
				this._rankImproved = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool userId;
			public bool rank;
			public bool totalScore;
			public bool timeInMillis;
			public bool name;
			public bool vipAvatarFrameActive;
			public bool countryId;
			public bool facebookId;
			public bool googleId;
			public bool gravatarId;
			public bool hiddenProfile;
			public bool teamName;
			public bool clanId;
			public bool seasonPoints;
			public bool teamLogo;
			public bool carId;
			public bool rankImproved;
		}

		public LeaderboardEntry() {
		}

		/// <summary>
		/// Read only assigns the fields it finds. On a reused instance, absent fields keep their
		/// previous values and flags. Unknown IDs, including any between 17 and 199, are skipped.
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
						// UserId must arrive as I64. If it is sent as I32, it is skipped and the
						// property stays unset.
						if (field.Type == TType.I64) {
							UserId = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Rank = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I64) {
							TotalScore = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							TimeInMillis = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						// A string field is accepted only as TType.String. Any other type is
						// skipped, and Name keeps its earlier value.
						if (field.Type == TType.String) {
							Name = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.Bool) {
							VipAvatarFrameActive = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.I32) {
							CountryId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.String) {
							FacebookId = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.String) {
							GoogleId = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.String) {
							GravatarId = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.Bool) {
							HiddenProfile = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.String) {
							TeamName = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.I32) {
							ClanId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.I32) {
							SeasonPoints = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == TType.Struct) {
							TeamLogo = new TeamLogo();
							TeamLogo.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 16:
						if (field.Type == TType.I32) {
							CarId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// An entry without field 200 leaves RankImproved false and unflagged, so it is
					// also left out when this entry is written again.
					case 200:
						if (field.Type == TType.Bool) {
							RankImproved = iprot.ReadBool();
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
			TStruct struc = new TStruct("LeaderboardEntry");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.userId) {
				field.Name = "userId";
				field.Type = TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(UserId);
				oprot.WriteFieldEnd();
			}
			if (__isset.rank) {
				field.Name = "rank";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Rank);
				oprot.WriteFieldEnd();
			}
			if (__isset.totalScore) {
				field.Name = "totalScore";
				field.Type = TType.I64;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(TotalScore);
				oprot.WriteFieldEnd();
			}
			if (__isset.timeInMillis) {
				field.Name = "timeInMillis";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TimeInMillis);
				oprot.WriteFieldEnd();
			}
			// Strings, like struct members, need a non-null value as well as the flag. A null that
			// is flagged as set is not written.
			if (Name != null && __isset.name) {
				field.Name = "name";
				field.Type = TType.String;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Name);
				oprot.WriteFieldEnd();
			}
			if (__isset.vipAvatarFrameActive) {
				field.Name = "vipAvatarFrameActive";
				field.Type = TType.Bool;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(VipAvatarFrameActive);
				oprot.WriteFieldEnd();
			}
			if (__isset.countryId) {
				field.Name = "countryId";
				field.Type = TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CountryId);
				oprot.WriteFieldEnd();
			}
			if (FacebookId != null && __isset.facebookId) {
				field.Name = "facebookId";
				field.Type = TType.String;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(FacebookId);
				oprot.WriteFieldEnd();
			}
			if (GoogleId != null && __isset.googleId) {
				field.Name = "googleId";
				field.Type = TType.String;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(GoogleId);
				oprot.WriteFieldEnd();
			}
			if (GravatarId != null && __isset.gravatarId) {
				field.Name = "gravatarId";
				field.Type = TType.String;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(GravatarId);
				oprot.WriteFieldEnd();
			}
			if (__isset.hiddenProfile) {
				field.Name = "hiddenProfile";
				field.Type = TType.Bool;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(HiddenProfile);
				oprot.WriteFieldEnd();
			}
			if (TeamName != null && __isset.teamName) {
				field.Name = "teamName";
				field.Type = TType.String;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(TeamName);
				oprot.WriteFieldEnd();
			}
			if (__isset.clanId) {
				field.Name = "clanId";
				field.Type = TType.I32;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ClanId);
				oprot.WriteFieldEnd();
			}
			if (__isset.seasonPoints) {
				field.Name = "seasonPoints";
				field.Type = TType.I32;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SeasonPoints);
				oprot.WriteFieldEnd();
			}
			if (TeamLogo != null && __isset.teamLogo) {
				field.Name = "teamLogo";
				field.Type = TType.Struct;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				TeamLogo.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.carId) {
				field.Name = "carId";
				field.Type = TType.I32;
				field.ID = 16;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CarId);
				oprot.WriteFieldEnd();
			}
			// Read dispatches on the field ID, so the order of writing does not have to follow ID
			// order.
			if (__isset.rankImproved) {
				field.Name = "rankImproved";
				field.Type = TType.Bool;
				field.ID = 200;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(RankImproved);
				oprot.WriteFieldEnd();
			}
			// The Stop marker ends the reader's loop. Without it, Read would consume whatever data
			// follows.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as LeaderboardEntry;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Strings compare by value through Object.Equals. A field set on only one side makes
			// the entries unequal, even if the stored values happen to match.
			return ((__isset.userId == other.__isset.userId) && ((!__isset.userId) || (System.Object.Equals(UserId, other.UserId))))
				&& ((__isset.rank == other.__isset.rank) && ((!__isset.rank) || (System.Object.Equals(Rank, other.Rank))))
				&& ((__isset.totalScore == other.__isset.totalScore) && ((!__isset.totalScore) || (System.Object.Equals(TotalScore, other.TotalScore))))
				&& ((__isset.timeInMillis == other.__isset.timeInMillis) && ((!__isset.timeInMillis) || (System.Object.Equals(TimeInMillis, other.TimeInMillis))))
				&& ((__isset.name == other.__isset.name) && ((!__isset.name) || (System.Object.Equals(Name, other.Name))))
				&& ((__isset.vipAvatarFrameActive == other.__isset.vipAvatarFrameActive) && ((!__isset.vipAvatarFrameActive) || (System.Object.Equals(VipAvatarFrameActive, other.VipAvatarFrameActive))))
				&& ((__isset.countryId == other.__isset.countryId) && ((!__isset.countryId) || (System.Object.Equals(CountryId, other.CountryId))))
				&& ((__isset.facebookId == other.__isset.facebookId) && ((!__isset.facebookId) || (System.Object.Equals(FacebookId, other.FacebookId))))
				&& ((__isset.googleId == other.__isset.googleId) && ((!__isset.googleId) || (System.Object.Equals(GoogleId, other.GoogleId))))
				&& ((__isset.gravatarId == other.__isset.gravatarId) && ((!__isset.gravatarId) || (System.Object.Equals(GravatarId, other.GravatarId))))
				&& ((__isset.hiddenProfile == other.__isset.hiddenProfile) && ((!__isset.hiddenProfile) || (System.Object.Equals(HiddenProfile, other.HiddenProfile))))
				&& ((__isset.teamName == other.__isset.teamName) && ((!__isset.teamName) || (System.Object.Equals(TeamName, other.TeamName))))
				&& ((__isset.clanId == other.__isset.clanId) && ((!__isset.clanId) || (System.Object.Equals(ClanId, other.ClanId))))
				&& ((__isset.seasonPoints == other.__isset.seasonPoints) && ((!__isset.seasonPoints) || (System.Object.Equals(SeasonPoints, other.SeasonPoints))))
				&& ((__isset.teamLogo == other.__isset.teamLogo) && ((!__isset.teamLogo) || (System.Object.Equals(TeamLogo, other.TeamLogo))))
				&& ((__isset.carId == other.__isset.carId) && ((!__isset.carId) || (System.Object.Equals(CarId, other.CarId))))
				&& ((__isset.rankImproved == other.__isset.rankImproved) && ((!__isset.rankImproved) || (System.Object.Equals(RankImproved, other.RankImproved))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// With only UserId = 2 and Rank = 1 set, the hash goes 2, then 2 * 397 ^ 1 = 795,
				// then is multiplied by 397 once for each of the fifteen unset fields that follow,
				// wrapping on overflow.
				hashcode = (hashcode * 397) ^ ((!__isset.userId) ? 0 : UserId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.rank) ? 0 : Rank.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.totalScore) ? 0 : TotalScore.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.timeInMillis) ? 0 : TimeInMillis.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.name) ? 0 : (Name == null ? 0 : Name.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.vipAvatarFrameActive) ? 0 : VipAvatarFrameActive.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.countryId) ? 0 : CountryId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.facebookId) ? 0 : (FacebookId == null ? 0 : FacebookId.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.googleId) ? 0 : (GoogleId == null ? 0 : GoogleId.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.gravatarId) ? 0 : (GravatarId == null ? 0 : GravatarId.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.hiddenProfile) ? 0 : HiddenProfile.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.teamName) ? 0 : (TeamName == null ? 0 : TeamName.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.clanId) ? 0 : ClanId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.seasonPoints) ? 0 : SeasonPoints.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.teamLogo) ? 0 : (TeamLogo == null ? 0 : TeamLogo.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.carId) ? 0 : CarId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.rankImproved) ? 0 : RankImproved.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("LeaderboardEntry(");
			bool __first = true;
			if (__isset.userId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UserId: ");
				__sb.Append(UserId);
			}
			if (__isset.rank) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Rank: ");
				__sb.Append(Rank);
			}
			if (__isset.totalScore) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TotalScore: ");
				__sb.Append(TotalScore);
			}
			if (__isset.timeInMillis) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TimeInMillis: ");
				__sb.Append(TimeInMillis);
			}
			// Null strings and struct members are dropped from the text even when flagged. The
			// value fields print whenever they are flagged.
			if (Name != null && __isset.name) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Name: ");
				__sb.Append(Name);
			}
			if (__isset.vipAvatarFrameActive) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("VipAvatarFrameActive: ");
				__sb.Append(VipAvatarFrameActive);
			}
			if (__isset.countryId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CountryId: ");
				__sb.Append(CountryId);
			}
			if (FacebookId != null && __isset.facebookId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("FacebookId: ");
				__sb.Append(FacebookId);
			}
			if (GoogleId != null && __isset.googleId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("GoogleId: ");
				__sb.Append(GoogleId);
			}
			if (GravatarId != null && __isset.gravatarId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("GravatarId: ");
				__sb.Append(GravatarId);
			}
			if (__isset.hiddenProfile) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("HiddenProfile: ");
				__sb.Append(HiddenProfile);
			}
			if (TeamName != null && __isset.teamName) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamName: ");
				__sb.Append(TeamName);
			}
			if (__isset.clanId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ClanId: ");
				__sb.Append(ClanId);
			}
			if (__isset.seasonPoints) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SeasonPoints: ");
				__sb.Append(SeasonPoints);
			}
			if (TeamLogo != null && __isset.teamLogo) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamLogo: ");
				__sb.Append(TeamLogo);
			}
			if (__isset.carId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarId: ");
				__sb.Append(CarId);
			}
			if (__isset.rankImproved) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RankImproved: ");
				__sb.Append(RankImproved);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
