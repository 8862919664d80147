using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RumbleQuest : TBase
	{
		private int _currentProgress;
		private int _startProgress;
		private int _maxProgress;
		private Prize _prize;

		public int CurrentProgress
		{
			get
			{
				return _currentProgress;
			}
			set
			{
				// The flag is raised for any value, including 0, so an assigned zero is still
				// written and compared.
				__isset.currentProgress = true;
				this._currentProgress = value;
			}
		}

		public int StartProgress
		{
			get
			{
				return _startProgress;
			}
			set
			{
				__isset.startProgress = true;
				this._startProgress = value;
			}
		}

		public int MaxProgress
		{
			get
			{
				return _maxProgress;
			}
			set
			{
				__isset.maxProgress = true;
				this._maxProgress = value;
			}
		}

		public Prize Prize
		{
			get
			{
				return _prize;
			}
			set
			{
				__isset.prize = true;
				this._prize = value;
			}
		}

		/// <summary>
		/// Public and mutable: clearing a flag hides that field from Write, Equals, GetHashCode and
		/// ToString, while the stored value stays.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool currentProgress;
			public bool startProgress;
			public bool maxProgress;
			public bool prize;
		}

		public RumbleQuest() {
		}

		/// <summary>
		/// Fields are matched by ID, not by order or name. Unknown IDs are skipped, and so are
		/// values whose wire type differs from the expected one. A field that never arrives keeps
		/// its flag false.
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
							CurrentProgress = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							StartProgress = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							MaxProgress = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Struct) {
							// The property is assigned, and its flag raised, before the nested
							// read. If Prize.Read throws, the partly filled prize stays attached.
							Prize = new Prize();
							Prize.Read(iprot);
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
			TStruct struc = new TStruct("RumbleQuest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.currentProgress) {
				field.Name = "currentProgress";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CurrentProgress);
				oprot.WriteFieldEnd();
			}
			if (__isset.startProgress) {
				field.Name = "startProgress";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(StartProgress);
				oprot.WriteFieldEnd();
			}
			if (__isset.maxProgress) {
				field.Name = "maxProgress";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MaxProgress);
				oprot.WriteFieldEnd();
			}
			// Assigning null still raises the flag, but the field is left out here, so the peer
			// sees it as absent.
			if (Prize != null && __isset.prize) {
				field.Name = "prize";
				field.Type = TType.Struct;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				Prize.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RumbleQuest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// The flags must match pairwise. When both are unset, the stored values are not
			// compared.
			return ((__isset.currentProgress == other.__isset.currentProgress) && ((!__isset.currentProgress) || (System.Object.Equals(CurrentProgress, other.CurrentProgress))))
				&& ((__isset.startProgress == other.__isset.startProgress) && ((!__isset.startProgress) || (System.Object.Equals(StartProgress, other.StartProgress))))
				&& ((__isset.maxProgress == other.__isset.maxProgress) && ((!__isset.maxProgress) || (System.Object.Equals(MaxProgress, other.MaxProgress))))
				&& ((__isset.prize == other.__isset.prize) && ((!__isset.prize) || (System.Object.Equals(Prize, other.Prize))));
		}

		public override int GetHashCode() {
			// Example with only CurrentProgress = 5 set: 5, then 5*397 = 1985, 1985*397 = 788045,
			// and 788045*397 = 312853865. Unset fields add 0 but still shift the value, and
			// unchecked lets larger products wrap.
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.currentProgress) ? 0 : CurrentProgress.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.startProgress) ? 0 : StartProgress.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.maxProgress) ? 0 : MaxProgress.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.prize) ? 0 : (Prize == null ? 0 : Prize.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RumbleQuest(");
			bool __first = true;
			if (__isset.currentProgress) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CurrentProgress: ");
				__sb.Append(CurrentProgress);
			}
			if (__isset.startProgress) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("StartProgress: ");
				__sb.Append(StartProgress);
			}
			if (__isset.maxProgress) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MaxProgress: ");
				__sb.Append(MaxProgress);
			}
			if (Prize != null && __isset.prize) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Prize: ");
				__sb.Append(Prize);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
