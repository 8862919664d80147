using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>The player's VIP level and points, and the VIP status bought for a time.</summary>
	[Serializable]
	public partial class Vip : TBase
	{
		private int _level;
		private int _points;
		private VipStatus _status;

		public int Level
		{
			get
			{
				return _level;
			}
			set
			{
				// Assigning 0 still marks the level as set, so it is written and compared, unlike
				// an untouched level.
				__isset.level = true;
				this._level = value;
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

		public VipStatus Status
		{
			get
			{
				return _status;
			}
			set
			{
				__isset.status = true;
				this._status = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool level;
			public bool points;
			public bool status;
		}

		public Vip() {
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
						if (field.Type == TType.I32) {
							// If the input repeats an ID, the last value wins.
							Level = iprot.ReadI32();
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
						if (field.Type == TType.Struct) {
							// A new VipStatus each time, so a repeated field replaces the earlier
							// one instead of merging with it.
							Status = new VipStatus();
							Status.Read(iprot);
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
			TStruct struc = new TStruct("Vip");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Value fields need only the flag, so a set 0 is still sent.
			if (__isset.level) {
				field.Name = "level";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Level);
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
			// Status also needs a non-null value; a null that was assigned is left out.
			if (Status != null && __isset.status) {
				field.Name = "status";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				Status.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Vip;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// An unset Level equals only another unset Level, even though both read as 0.
			return ((__isset.level == other.__isset.level) && ((!__isset.level) || (System.Object.Equals(Level, other.Level))))
				&& ((__isset.points == other.__isset.points) && ((!__isset.points) || (System.Object.Equals(Points, other.Points))))
				&& ((__isset.status == other.__isset.status) && ((!__isset.status) || (System.Object.Equals(Status, other.Status))));
		}

		public override int GetHashCode() {
			// Example with only Level set to 5: the steps give 5, then 5*397 = 1985, then 1985*397
			// = 788045.
			int hashcode = 0;
			// unchecked lets the multiply wrap on overflow instead of throwing.
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.level) ? 0 : Level.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.points) ? 0 : Points.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.status) ? 0 : (Status == null ? 0 : Status.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("Vip(");
			bool __first = true;
			if (__isset.level) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Level: ");
				__sb.Append(Level);
			}
			if (__isset.points) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Points: ");
				__sb.Append(Points);
			}
			if (Status != null && __isset.status) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Status: ");
				__sb.Append(Status);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
