using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>The team tournament day an event stands for: its restrictions, schedule and registrations.</summary>
	[Serializable]
	public partial class TeamTournamentInfo : TBase
	{
		private TeamEventRestrictions _restrictions;
		private TeamEventStage _currentDay;
		private int _startTime;
		private int _nextDayStartTime;
		private TeamEventInfoV2 _registered;
		private bool _intermediateState;
		private int _completeRacesCount;

		public TeamEventRestrictions Restrictions
		{
			get
			{
				return _restrictions;
			}
			set
			{
				__isset.restrictions = true;
				this._restrictions = value;
			}
		}

		public TeamEventStage CurrentDay
		{
			get
			{
				return _currentDay;
			}
			set
			{
				__isset.currentDay = true;
				this._currentDay = value;
			}
		}

		public int StartTime
		{
			get
			{
				return _startTime;
			}
			set
			{
				__isset.startTime = true;
				this._startTime = value;
			}
		}

		public int NextDayStartTime
		{
			get
			{
				return _nextDayStartTime;
			}
			set
			{
				__isset.nextDayStartTime = true;
				this._nextDayStartTime = value;
			}
		}

		public TeamEventInfoV2 Registered
		{
			get
			{
				return _registered;
			}
			set
			{
				__isset.registered = true;
				this._registered = value;
			}
		}

		public bool IntermediateState
		{
			get
			{
				return _intermediateState;
			}
			set
			{
				__isset.intermediateState = true;
				this._intermediateState = value;
			}
		}

		public int CompleteRacesCount
		{
			get
			{
				return _completeRacesCount;
			}
			set
			{
				__isset.completeRacesCount = true;
				this._completeRacesCount = value;
			}
		}

		/// <summary>
		/// Each flag records that its field was assigned. For the int and bool fields this flag
		/// alone decides whether a 0 or false value goes out on the wire.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool restrictions;
			public bool currentDay;
			public bool startTime;
			public bool nextDayStartTime;
			public bool registered;
			public bool intermediateState;
			public bool completeRacesCount;
		}

		public TeamTournamentInfo() {
		}

		/// <summary>
		/// Fields are taken in whatever order they arrive, up to the stop marker. An id from 1 to 7
		/// with the expected wire type is kept. Any other id, or a known id with the wrong type, is
		/// skipped, and that field stays unset.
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
						if (field.Type == TType.Struct) {
							// A new instance replaces Restrictions before reading, so nothing from
							// an earlier value is carried over.
							Restrictions = new TeamEventRestrictions();
							Restrictions.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							// The number is cast without any check, so a value with no
							// TeamEventStage member is stored as it is.
							CurrentDay = (TeamEventStage)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							StartTime = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							NextDayStartTime = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.Struct) {
							Registered = new TeamEventInfoV2();
							Registered.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.Bool) {
							IntermediateState = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.I32) {
							CompleteRacesCount = iprot.ReadI32();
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
		/// Fields are written in id order, each only when its flag is set. Restrictions and
		/// Registered also need a non-null value. The stop marker must close the struct, or a
		/// reader cannot find where it ends.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("TeamTournamentInfo");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (Restrictions != null && __isset.restrictions) {
				field.Name = "restrictions";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Restrictions.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// CurrentDay is written whenever it is set, even when it is 0.
			if (__isset.currentDay) {
				field.Name = "currentDay";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)CurrentDay);
				oprot.WriteFieldEnd();
			}
			if (__isset.startTime) {
				field.Name = "startTime";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(StartTime);
				oprot.WriteFieldEnd();
			}
			if (__isset.nextDayStartTime) {
				field.Name = "nextDayStartTime";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(NextDayStartTime);
				oprot.WriteFieldEnd();
			}
			if (Registered != null && __isset.registered) {
				field.Name = "registered";
				field.Type = TType.Struct;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				Registered.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.intermediateState) {
				field.Name = "intermediateState";
				field.Type = TType.Bool;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(IntermediateState);
				oprot.WriteFieldEnd();
			}
			if (__isset.completeRacesCount) {
				field.Name = "completeRacesCount";
				field.Type = TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CompleteRacesCount);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamTournamentInfo;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// The set flags are compared first. A field set to 0 or false is therefore not equal
			// to one never set, although both properties return the same value.
			return ((__isset.restrictions == other.__isset.restrictions) && ((!__isset.restrictions) || (System.Object.Equals(Restrictions, other.Restrictions))))
				&& ((__isset.currentDay == other.__isset.currentDay) && ((!__isset.currentDay) || (System.Object.Equals(CurrentDay, other.CurrentDay))))
				&& ((__isset.startTime == other.__isset.startTime) && ((!__isset.startTime) || (System.Object.Equals(StartTime, other.StartTime))))
				&& ((__isset.nextDayStartTime == other.__isset.nextDayStartTime) && ((!__isset.nextDayStartTime) || (System.Object.Equals(NextDayStartTime, other.NextDayStartTime))))
				&& ((__isset.registered == other.__isset.registered) && ((!__isset.registered) || (System.Object.Equals(Registered, other.Registered))))
				&& ((__isset.intermediateState == other.__isset.intermediateState) && ((!__isset.intermediateState) || (System.Object.Equals(IntermediateState, other.IntermediateState))))
				&& ((__isset.completeRacesCount == other.__isset.completeRacesCount) && ((!__isset.completeRacesCount) || (System.Object.Equals(CompleteRacesCount, other.CompleteRacesCount))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Each step multiplies by 397 and xors in the next field, and the product wraps on
				// overflow. An unset field adds 0 but still shifts the fields before it.
				hashcode = (hashcode * 397) ^ ((!__isset.restrictions) ? 0 : (Restrictions == null ? 0 : Restrictions.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.currentDay) ? 0 : CurrentDay.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.startTime) ? 0 : StartTime.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.nextDayStartTime) ? 0 : NextDayStartTime.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.registered) ? 0 : (Registered == null ? 0 : Registered.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.intermediateState) ? 0 : IntermediateState.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.completeRacesCount) ? 0 : CompleteRacesCount.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamTournamentInfo(");
			bool __first = true;
			// __first keeps the separator off the first field shown. Unset fields and null
			// references are left out.
			if (Restrictions != null && __isset.restrictions) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Restrictions: ");
				__sb.Append(Restrictions);
			}
			if (__isset.currentDay) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CurrentDay: ");
				__sb.Append(CurrentDay);
			}
			if (__isset.startTime) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("StartTime: ");
				__sb.Append(StartTime);
			}
			if (__isset.nextDayStartTime) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("NextDayStartTime: ");
				__sb.Append(NextDayStartTime);
			}
			if (Registered != null && __isset.registered) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Registered: ");
				__sb.Append(Registered);
			}
			if (__isset.intermediateState) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("IntermediateState: ");
				__sb.Append(IntermediateState);
			}
			if (__isset.completeRacesCount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CompleteRacesCount: ");
				__sb.Append(CompleteRacesCount);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
