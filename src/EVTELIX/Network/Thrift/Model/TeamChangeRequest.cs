using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>A team operation: join (with its price), leave, expel or promote a user, take a user's request to join in or not (accept), or the leader's new settings.</summary>
	[Serializable]
	public partial class TeamChangeRequest : TBase
	{
		/// <summary>
		/// Backing fields. Set them through the properties so the __isset flags follow, or Write
		/// leaves the value out.
		/// </summary>
		private long _teamId;
		private long _userId;
		private Price _price;
		private string _description;
		private TeamType _type;
		private TeamStyle _style;
		private TeamMemberRestriction _memberRestriction;
		private bool _accept;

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

		public Price Price
		{
			get
			{
				return _price;
			}
			set
			{
				__isset.price = true;
				this._price = value;
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				__isset.description = true;
				this._description = value;
			}
		}

		public TeamType Type
		{
			get
			{
				return _type;
			}
			set
			{
				__isset.type = true;
				this._type = value;
			}
		}

		public TeamStyle Style
		{
			get
			{
				return _style;
			}
			set
			{
				__isset.style = true;
				this._style = value;
			}
		}

		public TeamMemberRestriction MemberRestriction
		{
			get
			{
				return _memberRestriction;
			}
			set
			{
				__isset.memberRestriction = true;
				this._memberRestriction = value;
			}
		}

		/// <summary>
		/// Accept = false with the flag set is sent as false. With the flag clear nothing is sent,
		/// and Equals tells the two apart.
		/// </summary>
		public bool Accept
		{
			get
			{
				return _accept;
			}
			set
			{
				__isset.accept = true;
				this._accept = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool teamId;
			public bool userId;
			public bool price;
			public bool description;
			public bool type;
			public bool style;
			public bool memberRestriction;
			public bool accept;
		}

		public TeamChangeRequest() {
		}

		/// <summary>
		/// Matches fields by ID; a wrong wire type or an unknown ID is skipped. Nothing is cleared
		/// first, so fields absent from the stream keep their previous values.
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
							TeamId = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I64) {
							UserId = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							// A fresh Price replaces any earlier one before its contents are read,
							// so a second field 3 overwrites the first.
							Price = new Price();
							Price.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.String) {
							Description = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							// The cast accepts any int, whether or not TeamType names it.
							Type = (TeamType)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.I32) {
							Style = (TeamStyle)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.Struct) {
							MemberRestriction = new TeamMemberRestriction();
							MemberRestriction.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.Bool) {
							// The wire type must be Bool. An I32 here is skipped and Accept stays
							// as it was.
							Accept = iprot.ReadBool();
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

		/// <summary>
		/// Only flagged fields are sent, so a request carries just what its sender set; a TeamId of
		/// 0 set explicitly is still written.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("TeamChangeRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.teamId) {
				field.Name = "teamId";
				field.Type = TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(TeamId);
				oprot.WriteFieldEnd();
			}
			if (__isset.userId) {
				field.Name = "userId";
				field.Type = TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(UserId);
				oprot.WriteFieldEnd();
			}
			// A Price whose flag is set but which is null is left out, and the reader keeps
			// whatever Price it had.
			if (Price != null && __isset.price) {
				field.Name = "price";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				Price.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Description != null && __isset.description) {
				field.Name = "description";
				field.Type = TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Description);
				oprot.WriteFieldEnd();
			}
			if (__isset.type) {
				field.Name = "type";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Type);
				oprot.WriteFieldEnd();
			}
			if (__isset.style) {
				field.Name = "style";
				field.Type = TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Style);
				oprot.WriteFieldEnd();
			}
			if (MemberRestriction != null && __isset.memberRestriction) {
				field.Name = "memberRestriction";
				field.Type = TType.Struct;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				MemberRestriction.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.accept) {
				field.Name = "accept";
				field.Type = TType.Bool;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Accept);
				oprot.WriteFieldEnd();
			}
			// Stop ends the struct even when no field was set, so an empty request is still
			// readable.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Equal when every flag matches and set fields hold equal values; stored values of unset
		/// fields never matter.
		/// </summary>
		public override bool Equals(object that) {
			var other = that as TeamChangeRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.teamId == other.__isset.teamId) && ((!__isset.teamId) || (System.Object.Equals(TeamId, other.TeamId))))
				&& ((__isset.userId == other.__isset.userId) && ((!__isset.userId) || (System.Object.Equals(UserId, other.UserId))))
				&& ((__isset.price == other.__isset.price) && ((!__isset.price) || (System.Object.Equals(Price, other.Price))))
				&& ((__isset.description == other.__isset.description) && ((!__isset.description) || (System.Object.Equals(Description, other.Description))))
				&& ((__isset.type == other.__isset.type) && ((!__isset.type) || (System.Object.Equals(Type, other.Type))))
				&& ((__isset.style == other.__isset.style) && ((!__isset.style) || (System.Object.Equals(Style, other.Style))))
				&& ((__isset.memberRestriction == other.__isset.memberRestriction) && ((!__isset.memberRestriction) || (System.Object.Equals(MemberRestriction, other.MemberRestriction))))
				&& ((__isset.accept == other.__isset.accept) && ((!__isset.accept) || (System.Object.Equals(Accept, other.Accept))));
		}

		/// <summary>
		/// Unset fields add 0, matching Equals. A request with only Accept = true hashes to 1:
		/// seven zero steps, then 0 * 397 XOR true.GetHashCode(), which is 1.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.teamId) ? 0 : TeamId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.userId) ? 0 : UserId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.price) ? 0 : (Price == null ? 0 : Price.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.description) ? 0 : (Description == null ? 0 : Description.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.type) ? 0 : Type.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.style) ? 0 : Style.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.memberRestriction) ? 0 : (MemberRestriction == null ? 0 : MemberRestriction.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.accept) ? 0 : Accept.GetHashCode());
			}
			return hashcode;
		}

		/// <summary>
		/// Shows set, non-null fields in ID order; TeamId = 3 and UserId = 8 give
		/// TeamChangeRequest(TeamId: 3, UserId: 8).
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("TeamChangeRequest(");
			bool __first = true;
			if (__isset.teamId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamId: ");
				__sb.Append(TeamId);
			}
			if (__isset.userId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UserId: ");
				__sb.Append(UserId);
			}
			if (Price != null && __isset.price) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Price: ");
				__sb.Append(Price);
			}
			if (Description != null && __isset.description) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Description: ");
				__sb.Append(Description);
			}
			if (__isset.type) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Type: ");
				__sb.Append(Type);
			}
			if (__isset.style) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Style: ");
				__sb.Append(Style);
			}
			if (MemberRestriction != null && __isset.memberRestriction) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MemberRestriction: ");
				__sb.Append(MemberRestriction);
			}
			if (__isset.accept) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Accept: ");
				__sb.Append(Accept);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
