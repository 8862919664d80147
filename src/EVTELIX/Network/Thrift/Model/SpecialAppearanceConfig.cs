using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>A holiday quest: when it runs (Unix seconds), its appearance and how many quest points it has.</summary>
	[Serializable]
	public partial class SpecialAppearanceConfig : TBase
	{
		/// <summary>
		/// Each setter also raises its __isset flag. Only flagged fields are written, compared,
		/// hashed or printed.
		/// </summary>
		private int _startDate;
		private int _endDate;
		private SpecialAppearance _specialAppearance;
		private int _pointsLimit;

		public int StartDate
		{
			get
			{
				return _startDate;
			}
			set
			{
				__isset.startDate = true;
				this._startDate = value;
			}
		}

		public int EndDate
		{
			get
			{
				return _endDate;
			}
			set
			{
				__isset.endDate = true;
				this._endDate = value;
			}
		}

		public SpecialAppearance SpecialAppearance
		{
			get
			{
				return _specialAppearance;
			}
			set
			{
				__isset.specialAppearance = true;
				this._specialAppearance = value;
			}
		}

		public int PointsLimit
		{
			get
			{
				return _pointsLimit;
			}
			set
			{
				__isset.pointsLimit = true;
				this._pointsLimit = value;
			}
		}

		/// <summary>
		/// A field counts as present only while its flag is set. Clearing a flag drops the field
		/// from Write, Equals, GetHashCode and ToString, but its value stays in place.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool startDate;
			public bool endDate;
			public bool specialAppearance;
			public bool pointsLimit;
		}

		public SpecialAppearanceConfig() {
		}

		/// <summary>
		/// Reads fields in any order until Stop. Unknown IDs, and known IDs with a different wire
		/// type, are skipped and leave flag and value untouched. A repeated ID overwrites the
		/// earlier value.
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
							StartDate = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							EndDate = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							// The cast has no range check, so an integer with no named member is
							// kept as is.
							SpecialAppearance = (SpecialAppearance)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							PointsLimit = iprot.ReadI32();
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
		/// Writes only flagged fields, in ID order 1 to 4, then a field stop. A reader sees every
		/// unflagged field as absent.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("SpecialAppearanceConfig");
			oprot.WriteStructBegin(struc);
			// One TField is reused for every field, so each block must set Name, Type and ID
			// before writing.
			TField field = new TField();
			if (__isset.startDate) {
				field.Name = "startDate";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(StartDate);
				oprot.WriteFieldEnd();
			}
			if (__isset.endDate) {
				field.Name = "endDate";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(EndDate);
				oprot.WriteFieldEnd();
			}
			if (__isset.specialAppearance) {
				field.Name = "specialAppearance";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)SpecialAppearance);
				oprot.WriteFieldEnd();
			}
			if (__isset.pointsLimit) {
				field.Name = "pointsLimit";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PointsLimit);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Equal when every field has the same flag and, where flagged, the same value. The value
		/// of an unflagged field is ignored.
		/// </summary>
		public override bool Equals(object that) {
			var other = that as SpecialAppearanceConfig;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.startDate == other.__isset.startDate) && ((!__isset.startDate) || (System.Object.Equals(StartDate, other.StartDate))))
				&& ((__isset.endDate == other.__isset.endDate) && ((!__isset.endDate) || (System.Object.Equals(EndDate, other.EndDate))))
				&& ((__isset.specialAppearance == other.__isset.specialAppearance) && ((!__isset.specialAppearance) || (System.Object.Equals(SpecialAppearance, other.SpecialAppearance))))
				&& ((__isset.pointsLimit == other.__isset.pointsLimit) && ((!__isset.pointsLimit) || (System.Object.Equals(PointsLimit, other.PointsLimit))));
		}

		/// <summary>
		/// Folds each field as hash*397 XOR value, using 0 for unflagged fields, so it agrees with
		/// Equals. With only StartDate = 5 set: 5, 1985, 788045, then 312853865.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.startDate) ? 0 : StartDate.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.endDate) ? 0 : EndDate.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.specialAppearance) ? 0 : SpecialAppearance.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.pointsLimit) ? 0 : PointsLimit.GetHashCode());
			}
			return hashcode;
		}

		/// <summary>
		/// Lists only flagged fields, comma separated. With none set the text is
		/// "SpecialAppearanceConfig()".
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("SpecialAppearanceConfig(");
			bool __first = true;
			if (__isset.startDate) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("StartDate: ");
				__sb.Append(StartDate);
			}
			if (__isset.endDate) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("EndDate: ");
				__sb.Append(EndDate);
			}
			if (__isset.specialAppearance) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SpecialAppearance: ");
				__sb.Append(SpecialAppearance);
			}
			if (__isset.pointsLimit) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PointsLimit: ");
				__sb.Append(PointsLimit);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
