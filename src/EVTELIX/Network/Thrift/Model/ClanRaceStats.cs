using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>A clan tournament's standings for the player's team: seconds left until it ends, and the funds its place awards each member.</summary>
	[Serializable]
	public partial class ClanRaceStats : TBase
	{
		private int _timeLeft;
		private int _award;

		public int TimeLeft
		{
			get
			{
				return _timeLeft;
			}
			set
			{
				__isset.timeLeft = true;
				this._timeLeft = value;
			}
		}

		public int Award
		{
			get
			{
				return _award;
			}
			set
			{
				__isset.award = true;
				this._award = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool timeLeft;
			public bool award;
		}

		public ClanRaceStats() {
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
				// Fields are matched by ID, not by position, so Award may arrive before TimeLeft.
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							// If the same ID appears twice, the later value overwrites the earlier
							// one.
							TimeLeft = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Award = iprot.ReadI32();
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
			TStruct struc = new TStruct("ClanRaceStats");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Written in ID order, and each field only when set; a value of 0 that was set is
			// still sent.
			if (__isset.timeLeft) {
				field.Name = "timeLeft";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TimeLeft);
				oprot.WriteFieldEnd();
			}
			if (__isset.award) {
				field.Name = "award";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Award);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as ClanRaceStats;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Each field must match in whether it is set and, only when set, in value; values that
			// are not set are ignored.
			return ((__isset.timeLeft == other.__isset.timeLeft) && ((!__isset.timeLeft) || (System.Object.Equals(TimeLeft, other.TimeLeft))))
				&& ((__isset.award == other.__isset.award) && ((!__isset.award) || (System.Object.Equals(Award, other.Award))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Example: TimeLeft 10 and Award 500 give (10 * 397) ^ 500 = 3970 ^ 500 = 3702.
				hashcode = (hashcode * 397) ^ ((!__isset.timeLeft) ? 0 : TimeLeft.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.award) ? 0 : Award.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("ClanRaceStats(");
			bool __first = true;
			if (__isset.timeLeft) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TimeLeft: ");
				__sb.Append(TimeLeft);
			}
			if (__isset.award) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Award: ");
				__sb.Append(Award);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
