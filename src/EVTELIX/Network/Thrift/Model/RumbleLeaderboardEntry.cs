using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RumbleLeaderboardEntry : TBase
	{
		/// <summary>
		/// Entry, EmoticonId and BankShare each have their own flag, so any of them can be absent
		/// on its own.
		/// </summary>
		private LeaderboardEntry _entry;
		private int _emoticonId;
		private Price _bankShare;

		public LeaderboardEntry Entry
		{
			get
			{
				return _entry;
			}
			set
			{
				__isset.entry = true;
				this._entry = value;
			}
		}

		public int EmoticonId
		{
			get
			{
				return _emoticonId;
			}
			set
			{
				__isset.emoticonId = true;
				this._emoticonId = value;
			}
		}

		public Price BankShare
		{
			get
			{
				return _bankShare;
			}
			set
			{
				__isset.bankShare = true;
				this._bankShare = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool entry;
			public bool emoticonId;
			public bool bankShare;
		}

		public RumbleLeaderboardEntry() {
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
							Entry = new LeaderboardEntry();
							Entry.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							EmoticonId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							BankShare = new Price();
							BankShare.Read(iprot);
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
			TStruct struc = new TStruct("RumbleLeaderboardEntry");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (Entry != null && __isset.entry) {
				field.Name = "entry";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Entry.Write(oprot);
				oprot.WriteFieldEnd();
			}
			// EmoticonId is written whenever it is flagged, so an explicit 0 goes out. A reader
			// can tell that 0 apart from an absent emoticon only by the flag.
			if (__isset.emoticonId) {
				field.Name = "emoticonId";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(EmoticonId);
				oprot.WriteFieldEnd();
			}
			if (BankShare != null && __isset.bankShare) {
				field.Name = "bankShare";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				BankShare.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RumbleLeaderboardEntry;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Entry and BankShare compare through their own Equals. A field flagged on only one
			// side makes the two entries unequal, even when the other side holds the default
			// value.
			return ((__isset.entry == other.__isset.entry) && ((!__isset.entry) || (System.Object.Equals(Entry, other.Entry))))
				&& ((__isset.emoticonId == other.__isset.emoticonId) && ((!__isset.emoticonId) || (System.Object.Equals(EmoticonId, other.EmoticonId))))
				&& ((__isset.bankShare == other.__isset.bankShare) && ((!__isset.bankShare) || (System.Object.Equals(BankShare, other.BankShare))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// The order of the three steps fixes the hash. With only EmoticonId = 7 set, the
				// steps give 0, then 0 * 397 ^ 7 = 7, then 7 * 397 ^ 0 = 2779.
				hashcode = (hashcode * 397) ^ ((!__isset.entry) ? 0 : (Entry == null ? 0 : Entry.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.emoticonId) ? 0 : EmoticonId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.bankShare) ? 0 : (BankShare == null ? 0 : BankShare.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RumbleLeaderboardEntry(");
			bool __first = true;
			if (Entry != null && __isset.entry) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Entry: ");
				__sb.Append(Entry);
			}
			if (__isset.emoticonId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("EmoticonId: ");
				__sb.Append(EmoticonId);
			}
			if (BankShare != null && __isset.bankShare) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BankShare: ");
				__sb.Append(BankShare);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
