using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>One kind of racer job: how long it takes, the price (id) of finishing it at once, and the rest after it (seconds).</summary>
	[Serializable]
	public partial class CrewRacerWorkConfig : TBase
	{
		/// <summary>
		/// Backing fields stay 0 until set; only the __isset flags tell a received 0 from the
		/// default.
		/// </summary>
		private int _workTimeInSeconds;
		private int _speedUpPriceId;
		private int _cooldownInSeconds;

		public int WorkTimeInSeconds
		{
			get
			{
				return _workTimeInSeconds;
			}
			// Setting any value, zero included, marks the field present, so Write will send it.
			set
			{
				__isset.workTimeInSeconds = true;
				this._workTimeInSeconds = value;
			}
		}

		public int SpeedUpPriceId
		{
			get
			{
				return _speedUpPriceId;
			}
			set
			{
				__isset.speedUpPriceId = true;
				this._speedUpPriceId = value;
			}
		}

		public int CooldownInSeconds
		{
			get
			{
				return _cooldownInSeconds;
			}
			set
			{
				__isset.cooldownInSeconds = true;
				this._cooldownInSeconds = value;
			}
		}

		/// <summary>
		/// Read sets these through the property setters; Write, Equals, GetHashCode and ToString
		/// ignore any field whose flag is false.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool workTimeInSeconds;
			public bool speedUpPriceId;
			public bool cooldownInSeconds;
		}

		public CrewRacerWorkConfig() {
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
						// A matching id with a different wire type is skipped, leaving the
						// property and its flag unchanged.
						if (field.Type == TType.I32) {
							WorkTimeInSeconds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							SpeedUpPriceId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							CooldownInSeconds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown ids are skipped, so senders that add fields can still be read.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("CrewRacerWorkConfig");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Fields go out in id order, and only when flagged; a never-set config writes just the
			// Stop marker.
			if (__isset.workTimeInSeconds) {
				field.Name = "workTimeInSeconds";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(WorkTimeInSeconds);
				oprot.WriteFieldEnd();
			}
			if (__isset.speedUpPriceId) {
				field.Name = "speedUpPriceId";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SpeedUpPriceId);
				oprot.WriteFieldEnd();
			}
			if (__isset.cooldownInSeconds) {
				field.Name = "cooldownInSeconds";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CooldownInSeconds);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CrewRacerWorkConfig;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Equal only when the same fields are present with equal values; values behind a false
			// flag are ignored.
			return ((__isset.workTimeInSeconds == other.__isset.workTimeInSeconds) && ((!__isset.workTimeInSeconds) || (System.Object.Equals(WorkTimeInSeconds, other.WorkTimeInSeconds))))
				&& ((__isset.speedUpPriceId == other.__isset.speedUpPriceId) && ((!__isset.speedUpPriceId) || (System.Object.Equals(SpeedUpPriceId, other.SpeedUpPriceId))))
				&& ((__isset.cooldownInSeconds == other.__isset.cooldownInSeconds) && ((!__isset.cooldownInSeconds) || (System.Object.Equals(CooldownInSeconds, other.CooldownInSeconds))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset fields add 0, in step with Equals. With only WorkTimeInSeconds=5 set: 5,
				// then 5*397=1985, then 1985*397=788045.
				hashcode = (hashcode * 397) ^ ((!__isset.workTimeInSeconds) ? 0 : WorkTimeInSeconds.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.speedUpPriceId) ? 0 : SpeedUpPriceId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.cooldownInSeconds) ? 0 : CooldownInSeconds.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("CrewRacerWorkConfig(");
			bool __first = true;
			if (__isset.workTimeInSeconds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("WorkTimeInSeconds: ");
				__sb.Append(WorkTimeInSeconds);
			}
			if (__isset.speedUpPriceId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SpeedUpPriceId: ");
				__sb.Append(SpeedUpPriceId);
			}
			if (__isset.cooldownInSeconds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CooldownInSeconds: ");
				__sb.Append(CooldownInSeconds);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
