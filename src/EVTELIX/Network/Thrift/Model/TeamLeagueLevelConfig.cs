using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>One level of a team league: its bonus, the rating it starts at and how many members a team of it may have.</summary>
	[Serializable]
	public partial class TeamLeagueLevelConfig : TBase
	{
		/// <summary>
		/// These fields hold only the values; whether each was given lives in __isset, so a 0 here
		/// may mean either set to 0 or never set.
		/// </summary>
		private int _passiveBonusInPercent;
		private int _minRating;
		private int _maxMembers;

		public int PassiveBonusInPercent
		{
			get
			{
				return _passiveBonusInPercent;
			}
			set
			{
				// Any assignment marks the field as set, even 0, so from then on Write sends it
				// and Equals compares it.
				__isset.passiveBonusInPercent = true;
				this._passiveBonusInPercent = value;
			}
		}

		public int MinRating
		{
			get
			{
				return _minRating;
			}
			set
			{
				__isset.minRating = true;
				this._minRating = value;
			}
		}

		public int MaxMembers
		{
			get
			{
				return _maxMembers;
			}
			set
			{
				__isset.maxMembers = true;
				this._maxMembers = value;
			}
		}

		/// <summary>
		/// Public so callers can clear a flag directly; a cleared flag drops the field from Write,
		/// Equals, GetHashCode and ToString.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool passiveBonusInPercent;
			public bool minRating;
			public bool maxMembers;
		}

		public TeamLeagueLevelConfig() {
		}

		/// <summary>
		/// Fields are matched by ID, not by order. A known ID with the wrong wire type, or an
		/// unknown ID, is skipped. A field that does not arrive keeps its current value and flag,
		/// because nothing is reset first.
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
						if (field.Type == TType.I32) {
							PassiveBonusInPercent = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							MinRating = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							MaxMembers = iprot.ReadI32();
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
		/// Only fields flagged as set are written, so an unset field is absent on the wire, not 0.
		/// The IDs 1 to 3 must stay in step with Read.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("TeamLeagueLevelConfig");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.passiveBonusInPercent) {
				field.Name = "passiveBonusInPercent";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PassiveBonusInPercent);
				oprot.WriteFieldEnd();
			}
			if (__isset.minRating) {
				field.Name = "minRating";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MinRating);
				oprot.WriteFieldEnd();
			}
			if (__isset.maxMembers) {
				field.Name = "maxMembers";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MaxMembers);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Unset fields count as equal whatever value they hold, while a set field never equals an
		/// unset one, even when both values are 0.
		/// </summary>
		public override bool Equals(object that) {
			var other = that as TeamLeagueLevelConfig;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.passiveBonusInPercent == other.__isset.passiveBonusInPercent) && ((!__isset.passiveBonusInPercent) || (System.Object.Equals(PassiveBonusInPercent, other.PassiveBonusInPercent))))
				&& ((__isset.minRating == other.__isset.minRating) && ((!__isset.minRating) || (System.Object.Equals(MinRating, other.MinRating))))
				&& ((__isset.maxMembers == other.__isset.maxMembers) && ((!__isset.maxMembers) || (System.Object.Equals(MaxMembers, other.MaxMembers))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset fields add 0, which keeps the hash consistent with Equals. The unchecked
				// block lets the multiply by 397 wrap on overflow instead of throwing.
				hashcode = (hashcode * 397) ^ ((!__isset.passiveBonusInPercent) ? 0 : PassiveBonusInPercent.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.minRating) ? 0 : MinRating.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.maxMembers) ? 0 : MaxMembers.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamLeagueLevelConfig(");
			bool __first = true;
			if (__isset.passiveBonusInPercent) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PassiveBonusInPercent: ");
				__sb.Append(PassiveBonusInPercent);
			}
			if (__isset.minRating) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MinRating: ");
				__sb.Append(MinRating);
			}
			if (__isset.maxMembers) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MaxMembers: ");
				__sb.Append(MaxMembers);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
