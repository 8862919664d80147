using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RumbleEnterResponse : TBase
	{
		private RumbleQuest _quest;
		private int _preparationTimeInSeconds;
		private RumbleStatus _status;

		public RumbleQuest Quest
		{
			get
			{
				return _quest;
			}
			set
			{
				__isset.quest = true;
				this._quest = value;
			}
		}

		public int PreparationTimeInSeconds
		{
			get
			{
				return _preparationTimeInSeconds;
			}
			set
			{
				__isset.preparationTimeInSeconds = true;
				this._preparationTimeInSeconds = value;
			}
		}

		public RumbleStatus Status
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
			public bool quest;
			public bool preparationTimeInSeconds;
			public bool status;
		}

		public RumbleEnterResponse() {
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
							// A new RumbleQuest is built each time ID 1 appears, so a repeated
							// field replaces the earlier quest instead of merging into it.
							Quest = new RumbleQuest();
							Quest.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							PreparationTimeInSeconds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							Status = new RumbleStatus();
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
			TStruct struc = new TStruct("RumbleEnterResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Nested structs go out only when they are both flagged and non-null. A Status
			// assigned null is flagged but omitted, so after a round trip the reader's flag is
			// clear and Equals no longer matches the sender's object.
			if (Quest != null && __isset.quest) {
				field.Name = "quest";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Quest.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// This field is sent whenever it is flagged, including an explicit 0 seconds.
			if (__isset.preparationTimeInSeconds) {
				field.Name = "preparationTimeInSeconds";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PreparationTimeInSeconds);
				oprot.WriteFieldEnd();
			}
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
			var other = that as RumbleEnterResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.quest == other.__isset.quest) && ((!__isset.quest) || (System.Object.Equals(Quest, other.Quest))))
				&& ((__isset.preparationTimeInSeconds == other.__isset.preparationTimeInSeconds) && ((!__isset.preparationTimeInSeconds) || (System.Object.Equals(PreparationTimeInSeconds, other.PreparationTimeInSeconds))))
				&& ((__isset.status == other.__isset.status) && ((!__isset.status) || (System.Object.Equals(Status, other.Status))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// A flagged but null Quest or Status hashes as 0, the same as an unset one,
				// although Equals still tells them apart.
				hashcode = (hashcode * 397) ^ ((!__isset.quest) ? 0 : (Quest == null ? 0 : Quest.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.preparationTimeInSeconds) ? 0 : PreparationTimeInSeconds.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.status) ? 0 : (Status == null ? 0 : Status.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RumbleEnterResponse(");
			bool __first = true;
			if (Quest != null && __isset.quest) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Quest: ");
				__sb.Append(Quest);
			}
			if (__isset.preparationTimeInSeconds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PreparationTimeInSeconds: ");
				__sb.Append(PreparationTimeInSeconds);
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
