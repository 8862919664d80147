using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class LobbySyncResponse : TBase
	{
		private int _onlinePlayersCount;
		/// <summary>
		/// Null until read or assigned; Write and ToString leave it out while null.
		/// </summary>
		private Career _career;

		public int OnlinePlayersCount
		{
			get
			{
				return _onlinePlayersCount;
			}
			set
			{
				// A count of zero is still sent once assigned, since only the flag decides.
				__isset.onlinePlayersCount = true;
				this._onlinePlayersCount = value;
			}
		}

		public Career Career
		{
			get
			{
				return _career;
			}
			set
			{
				__isset.career = true;
				this._career = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool onlinePlayersCount;
			public bool career;
		}

		public LobbySyncResponse() {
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
						if (field.Type == TType.I32) {
							OnlinePlayersCount = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							// The nested Career reads its own fields up to its own Stop; any
							// exception there ends this read too.
							Career = new Career();
							Career.Read(iprot);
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
			TStruct struc = new TStruct("LobbySyncResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Ints have no null, so the flag alone gates them, unlike Career below.
			if (__isset.onlinePlayersCount) {
				field.Name = "onlinePlayersCount";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(OnlinePlayersCount);
				oprot.WriteFieldEnd();
			}
			// A flagged but null Career is not written, so the reader sees no field 2 at all.
			if (Career != null && __isset.career) {
				field.Name = "career";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Career.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as LobbySyncResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Flags are compared first, so an unset count and a count set to 0 are not equal.
			return ((__isset.onlinePlayersCount == other.__isset.onlinePlayersCount) && ((!__isset.onlinePlayersCount) || (System.Object.Equals(OnlinePlayersCount, other.OnlinePlayersCount))))
				&& ((__isset.career == other.__isset.career) && ((!__isset.career) || (System.Object.Equals(Career, other.Career))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Each field folds in as hash*397 XOR its own hash; with first hash 5 and second
				// 2, the result is (5*397) XOR 2 = 1985 XOR 2 = 1987. unchecked lets large
				// products wrap instead of throwing.
				hashcode = (hashcode * 397) ^ ((!__isset.onlinePlayersCount) ? 0 : OnlinePlayersCount.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.career) ? 0 : (Career == null ? 0 : Career.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("LobbySyncResponse(");
			bool __first = true;
			if (__isset.onlinePlayersCount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("OnlinePlayersCount: ");
				__sb.Append(OnlinePlayersCount);
			}
			if (Career != null && __isset.career) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Career: ");
				__sb.Append(Career);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
