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
								TMap _map197 = iprot.ReadMapBegin();
								for( int _i197 = 0; _i197 < _map197.Count; ++_i197)
								{
									SpecialAppearance _key197;
									HolidayQuestNodes _val197;
									_key197 = (SpecialAppearance)iprot.ReadI32();
									_val197 = new HolidayQuestNodes();
									_val197.Read(iprot);
									Quest[_key197] = _val197;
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
								TMap _map198 = iprot.ReadMapBegin();
								for( int _i198 = 0; _i198 < _map198.Count; ++_i198)
								{
									SpecialAppearance _key198;
									HolidayQuestNodes _val198;
									_key198 = (SpecialAppearance)iprot.ReadI32();
									_val198 = new HolidayQuestNodes();
									_val198.Read(iprot);
									Progress[_key198] = _val198;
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
					foreach (SpecialAppearance _iter199 in Quest.Keys)
					{
						oprot.WriteI32((int)_iter199);
						Quest[_iter199].Write(oprot);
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
					foreach (SpecialAppearance _iter200 in Progress.Keys)
					{
						oprot.WriteI32((int)_iter200);
						Progress[_iter200].Write(oprot);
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
