using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class ShortTeam : TBase
	{
		/// <summary>
		/// Each setter also raises the matching __isset flag, even when the value is null. A field
		/// assigned null is skipped by Write, yet still counts as set in Equals, so it differs from
		/// a field never assigned.
		/// </summary>
		private long _id;
		private int _rating;
		private TeamLogo _logo;
		private string _name;
		private List<TeamBonus> _bonuses;

		public long Id
		{
			get
			{
				return _id;
			}
			set
			{
				__isset.id = true;
				this._id = value;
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

		public TeamLogo Logo
		{
			get
			{
				return _logo;
			}
			set
			{
				__isset.logo = true;
				this._logo = value;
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

		public List<TeamBonus> Bonuses
		{
			get
			{
				return _bonuses;
			}
			set
			{
				__isset.bonuses = true;
				this._bonuses = value;
			}
		}

		/// <summary>The sprite of the team's rank badge (from its rating); empty for a team with no rank.</summary>
		public static string GetTeamRankIconName(ShortTeam team, EVTELIX.Settings settings) { var rank = EVTELIX.Ranks.GetTeamRank(team.__isset.rating ? team.Rating : int.MinValue, settings); return rank != null ? rank.Icon : string.Empty; }

		/// <summary>
		/// These flags decide what Write, Equals, GetHashCode and ToString include. Clearing a flag
		/// by hand hides the field from all four but leaves its value in place.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool id;
			public bool rating;
			public bool logo;
			public bool name;
			public bool bonuses;
		}

		public ShortTeam() {
		}

		/// <summary>
		/// Fields may arrive in any order. An unknown ID, or a known ID with the wrong wire type,
		/// is skipped, and that field keeps whatever value and flag it already had. Read never
		/// clears fields, so reading into a reused instance keeps fields absent from the stream.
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
						if (field.Type == TType.I64) {
							Id = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Rating = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							Logo = new TeamLogo();
							Logo.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.String) {
							Name = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.List) {
							{
								// A new list replaces any earlier one before the elements are
								// read. If an element read throws, the partly filled list stays
								// assigned.
								Bonuses = new List<TeamBonus>();
								TList _list151 = iprot.ReadListBegin();
								for( int _i151 = 0; _i151 < _list151.Count; ++_i151)
								{
									TeamBonus _elem151;
									_elem151 = new TeamBonus();
									_elem151.Read(iprot);
									Bonuses.Add(_elem151);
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
			TStruct struc = new TStruct("ShortTeam");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Value-type fields are written whenever their flag is set. Reference fields also need
			// a non-null value.
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Id);
				oprot.WriteFieldEnd();
			}
			if (__isset.rating) {
				field.Name = "rating";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Rating);
				oprot.WriteFieldEnd();
			}
			if (Logo != null && __isset.logo) {
				field.Name = "logo";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				Logo.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Name != null && __isset.name) {
				field.Name = "name";
				field.Type = TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Name);
				oprot.WriteFieldEnd();
			}
			if (Bonuses != null && __isset.bonuses) {
				field.Name = "bonuses";
				field.Type = TType.List;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Bonuses.Count));
					foreach (TeamBonus _iter152 in Bonuses)
					{
						_iter152.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			// The stop marker ends the reader's field loop. Without it, Read would run on into
			// whatever bytes follow.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as ShortTeam;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A field is compared only when both sides have it set. A set field never equals an
			// unset one, and Bonuses are compared by contents.
			return ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.rating == other.__isset.rating) && ((!__isset.rating) || (System.Object.Equals(Rating, other.Rating))))
				&& ((__isset.logo == other.__isset.logo) && ((!__isset.logo) || (System.Object.Equals(Logo, other.Logo))))
				&& ((__isset.name == other.__isset.name) && ((!__isset.name) || (System.Object.Equals(Name, other.Name))))
				&& ((__isset.bonuses == other.__isset.bonuses) && ((!__isset.bonuses) || (TCollections.Equals(Bonuses, other.Bonuses))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset fields add 0, which keeps the hash consistent with Equals. Each step
				// multiplies by 397 and wraps unchecked. With only Id = 5 set, the result is
				// 5·397⁴ truncated to 32 bits.
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.rating) ? 0 : Rating.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.logo) ? 0 : (Logo == null ? 0 : Logo.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.name) ? 0 : (Name == null ? 0 : Name.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.bonuses) ? 0 : TCollections.GetHashCode(Bonuses));
			}
			return hashcode;
		}

		/// <summary>
		/// Unset or null fields are left out, and a comma appears only between printed fields.
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("ShortTeam(");
			bool __first = true;
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (__isset.rating) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Rating: ");
				__sb.Append(Rating);
			}
			if (Logo != null && __isset.logo) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Logo: ");
				__sb.Append(Logo);
			}
			if (Name != null && __isset.name) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Name: ");
				__sb.Append(Name);
			}
			if (Bonuses != null && __isset.bonuses) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Bonuses: ");
				__sb.Append(Bonuses);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
