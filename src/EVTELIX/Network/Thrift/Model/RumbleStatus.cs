using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RumbleStatus : TBase
	{
		/// <summary>
		/// Each getter returns its stored value whether or not the flag is set. An unset State
		/// reads as PREPARATION, the enum's 0.
		/// </summary>
		private RumbleLeaderboard _leaderboard;
		private int _countdownInSeconds;
		private RumbleState _state;
		private UnixTimeInterval _activeInterval;

		public RumbleLeaderboard Leaderboard
		{
			get
			{
				return _leaderboard;
			}
			set
			{
				__isset.leaderboard = true;
				this._leaderboard = value;
			}
		}

		public int CountdownInSeconds
		{
			get
			{
				return _countdownInSeconds;
			}
			set
			{
				__isset.countdownInSeconds = true;
				this._countdownInSeconds = value;
			}
		}

		public RumbleState State
		{
			get
			{
				return _state;
			}
			set
			{
				__isset.state = true;
				this._state = value;
			}
		}

		public UnixTimeInterval ActiveInterval
		{
			get
			{
				return _activeInterval;
			}
			set
			{
				__isset.activeInterval = true;
				this._activeInterval = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool leaderboard;
			public bool countdownInSeconds;
			public bool state;
			public bool activeInterval;
		}

		public RumbleStatus() {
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
						if (field.Type == TType.Struct) {
							// The leaderboard is assigned and flagged before the nested read, so a
							// failure inside Leaderboard.Read leaves a partial leaderboard
							// attached.
							Leaderboard = new RumbleLeaderboard();
							Leaderboard.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							CountdownInSeconds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							// The cast does no range check. An integer outside 0 to 2 is kept as
							// an unnamed RumbleState and written back unchanged.
							State = (RumbleState)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Struct) {
							ActiveInterval = new UnixTimeInterval();
							ActiveInterval.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped, so fields the peer adds do not break reads.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("RumbleStatus");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Struct fields need both a non-null value and the flag. A flagged null is omitted.
			if (Leaderboard != null && __isset.leaderboard) {
				field.Name = "leaderboard";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Leaderboard.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.countdownInSeconds) {
				field.Name = "countdownInSeconds";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CountdownInSeconds);
				oprot.WriteFieldEnd();
			}
			if (__isset.state) {
				field.Name = "state";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				// Written as the raw integer, matching the cast on read.
				oprot.WriteI32((int)State);
				oprot.WriteFieldEnd();
			}
			if (ActiveInterval != null && __isset.activeInterval) {
				field.Name = "activeInterval";
				field.Type = TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				ActiveInterval.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RumbleStatus;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Values are compared only where both flags are set. A set field and an unset field
			// never match, even when their stored values agree.
			return ((__isset.leaderboard == other.__isset.leaderboard) && ((!__isset.leaderboard) || (System.Object.Equals(Leaderboard, other.Leaderboard))))
				&& ((__isset.countdownInSeconds == other.__isset.countdownInSeconds) && ((!__isset.countdownInSeconds) || (System.Object.Equals(CountdownInSeconds, other.CountdownInSeconds))))
				&& ((__isset.state == other.__isset.state) && ((!__isset.state) || (System.Object.Equals(State, other.State))))
				&& ((__isset.activeInterval == other.__isset.activeInterval) && ((!__isset.activeInterval) || (System.Object.Equals(ActiveInterval, other.ActiveInterval))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.leaderboard) ? 0 : (Leaderboard == null ? 0 : Leaderboard.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.countdownInSeconds) ? 0 : CountdownInSeconds.GetHashCode());
				// Line order in this chain matters. Each step multiplies the running value by 397
				// before the XOR, so swapping lines changes every hash.
				hashcode = (hashcode * 397) ^ ((!__isset.state) ? 0 : State.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.activeInterval) ? 0 : (ActiveInterval == null ? 0 : ActiveInterval.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RumbleStatus(");
			bool __first = true;
			if (Leaderboard != null && __isset.leaderboard) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Leaderboard: ");
				__sb.Append(Leaderboard);
			}
			if (__isset.countdownInSeconds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CountdownInSeconds: ");
				__sb.Append(CountdownInSeconds);
			}
			if (__isset.state) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("State: ");
				__sb.Append(State);
			}
			if (ActiveInterval != null && __isset.activeInterval) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ActiveInterval: ");
				__sb.Append(ActiveInterval);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
