using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>One team chat entry as kept on the device: a player message or a team notice.</summary>
	[Serializable]
	public partial class TeamChatEntryData : TBase
	{
		private TeamChatMessage _message;
		private Ticker _ticker;

		public TeamChatMessage Message
		{
			get
			{
				return _message;
			}
			set
			{
				__isset.message = true;
				this._message = value;
			}
		}

		public Ticker Ticker
		{
			get
			{
				return _ticker;
			}
			set
			{
				__isset.ticker = true;
				this._ticker = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool message;
			public bool ticker;
		}

		public TeamChatEntryData() {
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
							Message = new TeamChatMessage();
							Message.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							Ticker = new Ticker();
							Ticker.Read(iprot);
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
			TStruct struc = new TStruct("TeamChatEntryData");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (Message != null && __isset.message) {
				field.Name = "message";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Message.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Ticker != null && __isset.ticker) {
				field.Name = "ticker";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Ticker.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamChatEntryData;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.message == other.__isset.message) && ((!__isset.message) || (System.Object.Equals(Message, other.Message))))
				&& ((__isset.ticker == other.__isset.ticker) && ((!__isset.ticker) || (System.Object.Equals(Ticker, other.Ticker))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.message) ? 0 : (Message == null ? 0 : Message.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.ticker) ? 0 : (Ticker == null ? 0 : Ticker.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamChatEntryData(");
			bool __first = true;
			if (Message != null && __isset.message) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Message: ");
				__sb.Append(Message);
			}
			if (Ticker != null && __isset.ticker) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Ticker: ");
				__sb.Append(Ticker);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
