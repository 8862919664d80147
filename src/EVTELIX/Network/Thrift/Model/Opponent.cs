using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Opponent : TBase
	{
		/// <summary>
		/// All six fields are optional. The string and struct fields are skipped by Write and
		/// ToString when null, even if flagged.
		/// </summary>
		private string _name;
		private string _teamName;
		private TeamLogo _teamLogo;
		private LeagueLevelRating _racerRating;
		private int _clan;
		private int _countryId;

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// A null assignment still raises the flag. Equals then compares null, while Write
				// leaves the field out.
				__isset.name = true;
				this._name = value;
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

		public LeagueLevelRating RacerRating
		{
			get
			{
				return _racerRating;
			}
			set
			{
				__isset.racerRating = true;
				this._racerRating = value;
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

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool name;
			public bool teamName;
			public bool teamLogo;
			public bool racerRating;
			public bool clan;
			public bool countryId;
		}

		public Opponent() {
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
						if (field.Type == TType.String) {
							Name = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.String) {
							TeamName = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							// Each occurrence builds a new TeamLogo, so a repeated field 3
							// replaces the earlier one.
							TeamLogo = new TeamLogo();
							TeamLogo.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Struct) {
							// The wire name is racerRating and the type is LeagueLevelRating. It
							// is read as a nested struct.
							RacerRating = new LeagueLevelRating();
							RacerRating.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							// Unset reads as 0, which cannot be told apart from a sent 0 without
							// __isset.clan.
							Clan = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.I32) {
							CountryId = iprot.ReadI32();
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
			TStruct struc = new TStruct("Opponent");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Strings and structs need both a value and the flag to be written. Ints need only the
			// flag.
			if (Name != null && __isset.name) {
				field.Name = "name";
				field.Type = TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Name);
				oprot.WriteFieldEnd();
			}
			if (TeamName != null && __isset.teamName) {
				field.Name = "teamName";
				field.Type = TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(TeamName);
				oprot.WriteFieldEnd();
			}
			if (TeamLogo != null && __isset.teamLogo) {
				field.Name = "teamLogo";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				TeamLogo.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (RacerRating != null && __isset.racerRating) {
				field.Name = "racerRating";
				field.Type = TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				RacerRating.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.clan) {
				field.Name = "clan";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Clan);
				oprot.WriteFieldEnd();
			}
			if (__isset.countryId) {
				field.Name = "countryId";
				field.Type = TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CountryId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Opponent;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Strings compare ordinally and case-sensitively. Nested structs go through the left
			// value's Equals, and two nulls count as equal.
			return ((__isset.name == other.__isset.name) && ((!__isset.name) || (System.Object.Equals(Name, other.Name))))
				&& ((__isset.teamName == other.__isset.teamName) && ((!__isset.teamName) || (System.Object.Equals(TeamName, other.TeamName))))
				&& ((__isset.teamLogo == other.__isset.teamLogo) && ((!__isset.teamLogo) || (System.Object.Equals(TeamLogo, other.TeamLogo))))
				&& ((__isset.racerRating == other.__isset.racerRating) && ((!__isset.racerRating) || (System.Object.Equals(RacerRating, other.RacerRating))))
				&& ((__isset.clan == other.__isset.clan) && ((!__isset.clan) || (System.Object.Equals(Clan, other.Clan))))
				&& ((__isset.countryId == other.__isset.countryId) && ((!__isset.countryId) || (System.Object.Equals(CountryId, other.CountryId))));
		}

		/// <summary>
		/// Field order matters. Each step multiplies the running value by 397, so swapping two
		/// lines changes the result.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// string.GetHashCode can differ between processes, so this hash must not be stored
				// or sent.
				hashcode = (hashcode * 397) ^ ((!__isset.name) ? 0 : (Name == null ? 0 : Name.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.teamName) ? 0 : (TeamName == null ? 0 : TeamName.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.teamLogo) ? 0 : (TeamLogo == null ? 0 : TeamLogo.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.racerRating) ? 0 : (RacerRating == null ? 0 : RacerRating.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.clan) ? 0 : Clan.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.countryId) ? 0 : CountryId.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("Opponent(");
			bool __first = true;
			// A null Name is left out entirely, so "Opponent()" can mean that every field is
			// either null or unset.
			if (Name != null && __isset.name) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Name: ");
				__sb.Append(Name);
			}
			if (TeamName != null && __isset.teamName) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamName: ");
				__sb.Append(TeamName);
			}
			if (TeamLogo != null && __isset.teamLogo) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamLogo: ");
				__sb.Append(TeamLogo);
			}
			if (RacerRating != null && __isset.racerRating) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RacerRating: ");
				__sb.Append(RacerRating);
			}
			if (__isset.clan) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Clan: ");
				__sb.Append(Clan);
			}
			if (__isset.countryId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CountryId: ");
				__sb.Append(CountryId);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
