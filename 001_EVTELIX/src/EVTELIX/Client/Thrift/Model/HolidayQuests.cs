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
								TMap _map205 = iprot.ReadMapBegin();
								for( int _i205 = 0; _i205 < _map205.Count; ++_i205)
								{
									SpecialAppearance _key205;
									HolidayQuestNodes _val205;
									_key205 = (SpecialAppearance)iprot.ReadI32();
									_val205 = new HolidayQuestNodes();
									_val205.Read(iprot);
									Quest[_key205] = _val205;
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
								TMap _map206 = iprot.ReadMapBegin();
								for( int _i206 = 0; _i206 < _map206.Count; ++_i206)
								{
									SpecialAppearance _key206;
									HolidayQuestNodes _val206;
									_key206 = (SpecialAppearance)iprot.ReadI32();
									_val206 = new HolidayQuestNodes();
									_val206.Read(iprot);
									Progress[_key206] = _val206;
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
					foreach (SpecialAppearance _iter207 in Quest.Keys)
					{
						oprot.WriteI32((int)_iter207);
						Quest[_iter207].Write(oprot);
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
					foreach (SpecialAppearance _iter208 in Progress.Keys)
					{
						oprot.WriteI32((int)_iter208);
						Progress[_iter208].Write(oprot);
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
