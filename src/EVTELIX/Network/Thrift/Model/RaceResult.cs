using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RaceResult : TBase
	{
		/// <summary>
		/// Thrift struct for a race outcome. Every field is optional: a field counts as present
		/// only while its flag in __isset is true. Write, Equals, GetHashCode and ToString all
		/// ignore fields whose flag is false.
		/// </summary>
		private bool _win;
		private RaceAwards _awards;
		private PrizeAwardResult _awardResult;
		private int _verifiedRaceTime;

		public bool Win
		{
			get
			{
				return _win;
			}
			set
			{
				// Any assignment raises the flag, so setting Win to false still makes it present
				// and it will be written.
				__isset.win = true;
				this._win = value;
			}
		}

		public RaceAwards Awards
		{
			get
			{
				return _awards;
			}
			set
			{
				__isset.awards = true;
				this._awards = value;
			}
		}

		public PrizeAwardResult AwardResult
		{
			get
			{
				return _awardResult;
			}
			set
			{
				__isset.awardResult = true;
				this._awardResult = value;
			}
		}

		public int VerifiedRaceTime
		{
			get
			{
				return _verifiedRaceTime;
			}
			set
			{
				__isset.verifiedRaceTime = true;
				this._verifiedRaceTime = value;
			}
		}

		/// <summary>
		/// Public and mutable. Clearing a flag hides the stored value from Write and Equals but
		/// does not reset the value itself.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool win;
			public bool awards;
			public bool awardResult;
			public bool verifiedRaceTime;
		}

		public RaceResult() {
		}

		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				// Fields may arrive in any order, and missing ones stay unset. Only the Stop
				// marker ends the loop.
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// A field whose wire type does not match is skipped and left unset. It
						// keeps whatever value and flag it had before.
						if (field.Type == TType.Bool) {
							Win = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							// A new instance replaces any earlier one, so if field 2 repeats, only
							// the last copy is kept.
							Awards = new RaceAwards();
							Awards.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							AwardResult = new PrizeAwardResult();
							AwardResult.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							VerifiedRaceTime = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped so that messages carrying extra fields can still be
					// read.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("RaceResult");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.win) {
				field.Name = "win";
				field.Type = TType.Bool;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Win);
				oprot.WriteFieldEnd();
			}
			// Struct fields need both a non-null value and the flag. A flagged null is silently
			// left out.
			if (Awards != null && __isset.awards) {
				field.Name = "awards";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Awards.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (AwardResult != null && __isset.awardResult) {
				field.Name = "awardResult";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				AwardResult.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.verifiedRaceTime) {
				field.Name = "verifiedRaceTime";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(VerifiedRaceTime);
				oprot.WriteFieldEnd();
			}
			// Readers loop until this Stop marker, so it must follow the last field.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RaceResult;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Presence must match on both sides. Values of unset fields are never compared.
			return ((__isset.win == other.__isset.win) && ((!__isset.win) || (System.Object.Equals(Win, other.Win))))
				&& ((__isset.awards == other.__isset.awards) && ((!__isset.awards) || (System.Object.Equals(Awards, other.Awards))))
				&& ((__isset.awardResult == other.__isset.awardResult) && ((!__isset.awardResult) || (System.Object.Equals(AwardResult, other.AwardResult))))
				&& ((__isset.verifiedRaceTime == other.__isset.verifiedRaceTime) && ((!__isset.verifiedRaceTime) || (System.Object.Equals(VerifiedRaceTime, other.VerifiedRaceTime))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset fields add 0, and unchecked lets overflow wrap. Example: if only Win is
				// set to true, the steps give 1, then 397, then 157609, then 62570773.
				hashcode = (hashcode * 397) ^ ((!__isset.win) ? 0 : Win.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.awards) ? 0 : (Awards == null ? 0 : Awards.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.awardResult) ? 0 : (AwardResult == null ? 0 : AwardResult.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.verifiedRaceTime) ? 0 : VerifiedRaceTime.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RaceResult(");
			bool __first = true;
			if (__isset.win) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Win: ");
				__sb.Append(Win);
			}
			if (Awards != null && __isset.awards) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Awards: ");
				__sb.Append(Awards);
			}
			if (AwardResult != null && __isset.awardResult) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("AwardResult: ");
				__sb.Append(AwardResult);
			}
			if (__isset.verifiedRaceTime) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("VerifiedRaceTime: ");
				__sb.Append(VerifiedRaceTime);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
