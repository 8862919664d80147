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
								TMap _map199 = iprot.ReadMapBegin();
								for( int _i199 = 0; _i199 < _map199.Count; ++_i199)
								{
									SpecialAppearance _key199;
									HolidayQuestNodes _val199;
									_key199 = (SpecialAppearance)iprot.ReadI32();
									_val199 = new HolidayQuestNodes();
									_val199.Read(iprot);
									Quest[_key199] = _val199;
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
								TMap _map200 = iprot.ReadMapBegin();
								for( int _i200 = 0; _i200 < _map200.Count; ++_i200)
								{
									SpecialAppearance _key200;
									HolidayQuestNodes _val200;
									_key200 = (SpecialAppearance)iprot.ReadI32();
									_val200 = new HolidayQuestNodes();
									_val200.Read(iprot);
									Progress[_key200] = _val200;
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
					foreach (SpecialAppearance _iter201 in Quest.Keys)
					{
						oprot.WriteI32((int)_iter201);
						Quest[_iter201].Write(oprot);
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
					foreach (SpecialAppearance _iter202 in Progress.Keys)
					{
						oprot.WriteI32((int)_iter202);
						Progress[_iter202].Write(oprot);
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
