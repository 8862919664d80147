using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>A racer (or team) qualified in a league's place: who, and the points scored.</summary>
	[Serializable]
	public partial class RealtimeLeagueQualifiedMember : TBase
	{
		private long _id;
		private string _name;
		private int _score;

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

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool id;
			public bool name;
			public bool score;
		}

		public RealtimeLeagueQualifiedMember() {
		}

		/// <summary>
		/// Id must arrive as I64 and Score as I32. A known ID carrying another type is skipped,
		/// which leaves that property and its flag as they were.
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
						if (field.Type == TType.String) {
							Name = iprot.ReadString();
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
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("RealtimeLeagueQualifiedMember");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Id);
				oprot.WriteFieldEnd();
			}
			// A null Name is left out even when flagged. Id and Score cannot be null, so they are
			// written whenever flagged, 0 included.
			if (Name != null && __isset.name) {
				field.Name = "name";
				field.Type = TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Name);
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RealtimeLeagueQualifiedMember;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Name is compared by string content, so two members whose names have the same text
			// are equal even if the strings are separate instances.
			return ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.name == other.__isset.name) && ((!__isset.name) || (System.Object.Equals(Name, other.Name))))
				&& ((__isset.score == other.__isset.score) && ((!__isset.score) || (System.Object.Equals(Score, other.Score))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// An unset field contributes 0, the same as a set field whose value hashes to 0.
				// Equals still tells these apart by comparing the flags.
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.name) ? 0 : (Name == null ? 0 : Name.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.score) ? 0 : Score.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RealtimeLeagueQualifiedMember(");
			bool __first = true;
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (Name != null && __isset.name) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Name: ");
				__sb.Append(Name);
			}
			if (__isset.score) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Score: ");
				__sb.Append(Score);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
