using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX.Client.Thrift.Model
{
	/// <summary>A profile's holiday quests and their progress, per holiday.</summary>
	[Serializable]
	public partial class HolidayQuests : TBase
	{
		private Dictionary<SpecialAppearance, HolidayQuestNodes> _quest;
		private Dictionary<SpecialAppearance, HolidayQuestNodes> _progress;

		public Dictionary<SpecialAppearance, HolidayQuestNodes> Quest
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

		public Dictionary<SpecialAppearance, HolidayQuestNodes> Progress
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

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool quest;
			public bool progress;
		}

		public HolidayQuests() {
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
						if (field.Type == TType.Map) {
							{
								Quest = new Dictionary<SpecialAppearance, HolidayQuestNodes>();
								TMap _map203 = iprot.ReadMapBegin();
								for( int _i203 = 0; _i203 < _map203.Count; ++_i203)
								{
									SpecialAppearance _key203;
									HolidayQuestNodes _val203;
									_key203 = (SpecialAppearance)iprot.ReadI32();
									_val203 = new HolidayQuestNodes();
									_val203.Read(iprot);
									Quest[_key203] = _val203;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Map) {
							{
								Progress = new Dictionary<SpecialAppearance, HolidayQuestNodes>();
								TMap _map204 = iprot.ReadMapBegin();
								for( int _i204 = 0; _i204 < _map204.Count; ++_i204)
								{
									SpecialAppearance _key204;
									HolidayQuestNodes _val204;
									_key204 = (SpecialAppearance)iprot.ReadI32();
									_val204 = new HolidayQuestNodes();
									_val204.Read(iprot);
									Progress[_key204] = _val204;
								}
								iprot.ReadMapEnd();
							}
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
			TStruct struc = new TStruct("HolidayQuests");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (Quest != null && __isset.quest) {
				field.Name = "quest";
				field.Type = TType.Map;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Quest.Count));
					foreach (SpecialAppearance _iter205 in Quest.Keys)
					{
						oprot.WriteI32((int)_iter205);
						Quest[_iter205].Write(oprot);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Progress != null && __isset.progress) {
				field.Name = "progress";
				field.Type = TType.Map;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Progress.Count));
					foreach (SpecialAppearance _iter206 in Progress.Keys)
					{
						oprot.WriteI32((int)_iter206);
						Progress[_iter206].Write(oprot);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as HolidayQuests;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.quest == other.__isset.quest) && ((!__isset.quest) || (TCollections.Equals(Quest, other.Quest))))
				&& ((__isset.progress == other.__isset.progress) && ((!__isset.progress) || (TCollections.Equals(Progress, other.Progress))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.quest) ? 0 : TCollections.GetHashCode(Quest));
				hashcode = (hashcode * 397) ^ ((!__isset.progress) ? 0 : TCollections.GetHashCode(Progress));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("HolidayQuests(");
			bool __first = true;
			if (Quest != null && __isset.quest) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Quest: ");
				__sb.Append(Quest);
			}
			if (Progress != null && __isset.progress) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Progress: ");
				__sb.Append(Progress);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
