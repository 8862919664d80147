using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class TeamEventMemberFullInfo : TBase
	{
		private TeamMember _member;
		private int _points;
		private int _win;
		private int _loss;

		public TeamMember Member
		{
			get
			{
				return _member;
			}
			set
			{
				__isset.member = true;
				this._member = value;
			}
		}

		public int Points
		{
			get
			{
				return _points;
			}
			set
			{
				__isset.points = true;
				this._points = value;
			}
		}

		public int Win
		{
			get
			{
				return _win;
			}
			set
			{
				__isset.win = true;
				this._win = value;
			}
		}

		public int Loss
		{
			get
			{
				return _loss;
			}
			set
			{
				__isset.loss = true;
				this._loss = value;
			}
		}

		/// <summary>
		/// The flags are public. Clearing one drops that field from Write and Equals without
		/// touching the stored value.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool member;
			public bool points;
			public bool win;
			public bool loss;
		}

		public TeamEventMemberFullInfo() {
		}

		/// <summary>
		/// Read does not reset fields first. Reusing an instance keeps the values and flags of
		/// fields the incoming message leaves out.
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
						// A field with the expected ID but another wire type is skipped and stays
						// unset, just like an unknown ID.
						if (field.Type == TType.Struct) {
							Member = new TeamMember();
							Member.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Points = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							Win = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							Loss = iprot.ReadI32();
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
			TStruct struc = new TStruct("TeamEventMemberFullInfo");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A member marked set but still null is not written, so the receiving side sees it as
			// unset.
			if (Member != null && __isset.member) {
				field.Name = "member";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Member.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.points) {
				field.Name = "points";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Points);
				oprot.WriteFieldEnd();
			}
			if (__isset.win) {
				field.Name = "win";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Win);
				oprot.WriteFieldEnd();
			}
			if (__isset.loss) {
				field.Name = "loss";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Loss);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamEventMemberFullInfo;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Presence must match as well as value. An unset Points of 0 does not equal a set
			// Points of 0.
			return ((__isset.member == other.__isset.member) && ((!__isset.member) || (System.Object.Equals(Member, other.Member))))
				&& ((__isset.points == other.__isset.points) && ((!__isset.points) || (System.Object.Equals(Points, other.Points))))
				&& ((__isset.win == other.__isset.win) && ((!__isset.win) || (System.Object.Equals(Win, other.Win))))
				&& ((__isset.loss == other.__isset.loss) && ((!__isset.loss) || (System.Object.Equals(Loss, other.Loss))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset fields add 0 but still shift the hash. With only Points = 5 set, the steps
				// give 0, 5, 1985 and 788045.
				hashcode = (hashcode * 397) ^ ((!__isset.member) ? 0 : (Member == null ? 0 : Member.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.points) ? 0 : Points.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.win) ? 0 : Win.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.loss) ? 0 : Loss.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamEventMemberFullInfo(");
			bool __first = true;
			if (Member != null && __isset.member) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Member: ");
				__sb.Append(Member);
			}
			if (__isset.points) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Points: ");
				__sb.Append(Points);
			}
			if (__isset.win) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Win: ");
				__sb.Append(Win);
			}
			if (__isset.loss) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Loss: ");
				__sb.Append(Loss);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
