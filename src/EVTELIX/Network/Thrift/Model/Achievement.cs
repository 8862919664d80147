using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Achievement : TBase
	{
		/// <summary>
		/// Wire ids: 1 MaxProgress, 2 Type, 3 Progress, 4 Value. Zero is a valid value for each, so
		/// presence shows only in __isset.
		/// </summary>
		private int _maxProgress;
		private AchievementType _type;
		private int _progress;
		private int _value;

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

		/// <summary>
		/// An id outside AchievementType is kept as cast. Prefix then shows it as a number, as 7-3.
		/// </summary>
		public AchievementType Type
		{
			get
			{
				return _type;
			}
			set
			{
				__isset.type = true;
				this._type = value;
			}
		}

		public int Progress
		{
			get
			{
				return _progress;
			}
			set
			{
				__isset.progress = true;
				this._progress = value;
			}
		}

		public int Value
		{
			get
			{
				return _value;
			}
			set
			{
				__isset.value = true;
				this._value = value;
			}
		}

		/// <summary>The root of the achievement's localization keys ("-name", "-descafter"): its type and value, as CAR_FIRST_OF_BRAND-3.</summary>
		public string Prefix() { return Type + "-" + Value; }

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool maxProgress;
			public bool type;
			public bool progress;
			public bool value;
		}

		public Achievement() {
		}

		/// <summary>
		/// Only fields on the wire are assigned; others keep their current values and flags.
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
							MaxProgress = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							// The cast does not check the range, so unknown types survive a read
							// and write unchanged.
							Type = (AchievementType)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							Progress = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							Value = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown ids are skipped, so messages with extra fields still read.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("Achievement");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Written whenever flagged, even when the value is zero.
			if (__isset.maxProgress) {
				field.Name = "maxProgress";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MaxProgress);
				oprot.WriteFieldEnd();
			}
			if (__isset.type) {
				field.Name = "type";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Type);
				oprot.WriteFieldEnd();
			}
			if (__isset.progress) {
				field.Name = "progress";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Progress);
				oprot.WriteFieldEnd();
			}
			if (__isset.value) {
				field.Name = "value";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Value);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Achievement;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Every field must agree on its flag before values compare. Progress 0 set does not
			// equal Progress unset.
			return ((__isset.maxProgress == other.__isset.maxProgress) && ((!__isset.maxProgress) || (System.Object.Equals(MaxProgress, other.MaxProgress))))
				&& ((__isset.type == other.__isset.type) && ((!__isset.type) || (System.Object.Equals(Type, other.Type))))
				&& ((__isset.progress == other.__isset.progress) && ((!__isset.progress) || (System.Object.Equals(Progress, other.Progress))))
				&& ((__isset.value == other.__isset.value) && ((!__isset.value) || (System.Object.Equals(Value, other.Value))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// With unchecked, the multiply by 397 wraps on overflow instead of throwing.
				hashcode = (hashcode * 397) ^ ((!__isset.maxProgress) ? 0 : MaxProgress.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.type) ? 0 : Type.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.progress) ? 0 : Progress.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.value) ? 0 : Value.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("Achievement(");
			bool __first = true;
			if (__isset.maxProgress) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MaxProgress: ");
				__sb.Append(MaxProgress);
			}
			if (__isset.type) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Type: ");
				__sb.Append(Type);
			}
			if (__isset.progress) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Progress: ");
				__sb.Append(Progress);
			}
			if (__isset.value) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Value: ");
				__sb.Append(Value);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
