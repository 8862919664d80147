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
		/// <summary>
		/// Both maps are keyed by holiday. Keys are cast from I32 without a check, so an id outside
		/// SpecialAppearance is kept as a plain number.
		/// </summary>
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

		/// <summary>
		/// Only fields on the wire are assigned. A map absent from the message keeps whatever this
		/// instance held before.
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
						if (field.Type == TType.Map) {
							{
								// A new map replaces any earlier one, so a repeated field 1 keeps
								// only the last.
								Quest = new Dictionary<SpecialAppearance, HolidayQuestNodes>();
								TMap _map207 = iprot.ReadMapBegin();
								for( int _i207 = 0; _i207 < _map207.Count; ++_i207)
								{
									SpecialAppearance _key207;
									HolidayQuestNodes _val207;
									_key207 = (SpecialAppearance)iprot.ReadI32();
									_val207 = new HolidayQuestNodes();
									_val207.Read(iprot);
									// The indexer, unlike Add, lets a duplicate key on the wire
									// overwrite the earlier value instead of throwing.
									Quest[_key207] = _val207;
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
								TMap _map208 = iprot.ReadMapBegin();
								for( int _i208 = 0; _i208 < _map208.Count; ++_i208)
								{
									SpecialAppearance _key208;
									HolidayQuestNodes _val208;
									_key208 = (SpecialAppearance)iprot.ReadI32();
									_val208 = new HolidayQuestNodes();
									_val208.Read(iprot);
									// As for Quest, a duplicate key keeps the last value read.
									Progress[_key208] = _val208;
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
					// Entries go out in the dictionary's enumeration order, not sorted by key.
					foreach (SpecialAppearance _iter209 in Quest.Keys)
					{
						oprot.WriteI32((int)_iter209);
						// A null value in the map throws here; Read never stores one.
						Quest[_iter209].Write(oprot);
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
					foreach (SpecialAppearance _iter210 in Progress.Keys)
					{
						oprot.WriteI32((int)_iter210);
						Progress[_iter210].Write(oprot);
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
			// Each map matches only when both sides agree on its flag. A map that is set but empty
			// differs from an unset one.
			return ((__isset.quest == other.__isset.quest) && ((!__isset.quest) || (TCollections.Equals(Quest, other.Quest))))
				&& ((__isset.progress == other.__isset.progress) && ((!__isset.progress) || (TCollections.Equals(Progress, other.Progress))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Each step multiplies by 397 and XORs in the next field. Overflow wraps under
				// unchecked.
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
