using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>Team chat entries newer than the request's since: player messages and team notices.</summary>
	[Serializable]
	public partial class TeamChatResponse : TBase
	{
		/// <summary>
		/// The setters store the caller's list without copying, so later changes to that list show
		/// up in what Write sends.
		/// </summary>
		private List<TeamChatMessage> _messages;
		private List<Ticker> _tickers;

		public List<TeamChatMessage> Messages
		{
			get
			{
				return _messages;
			}
			set
			{
				__isset.messages = true;
				this._messages = value;
			}
		}

		public List<Ticker> Tickers
		{
			get
			{
				return _tickers;
			}
			set
			{
				__isset.tickers = true;
				this._tickers = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool messages;
			public bool tickers;
		}

		public TeamChatResponse() {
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
						if (field.Type == TType.List) {
							{
								// A fresh list replaces any earlier one, so a repeated field 1
								// keeps only its last occurrence.
								Messages = new List<TeamChatMessage>();
								TList _list221 = iprot.ReadListBegin();
								// The element count comes from the list header. Each element Read
								// must consume exactly one struct, or the loop goes out of step.
								for( int _i221 = 0; _i221 < _list221.Count; ++_i221)
								{
									TeamChatMessage _elem221;
									_elem221 = new TeamChatMessage();
									_elem221.Read(iprot);
									Messages.Add(_elem221);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.List) {
							{
								Tickers = new List<Ticker>();
								TList _list222 = iprot.ReadListBegin();
								for( int _i222 = 0; _i222 < _list222.Count; ++_i222)
								{
									Ticker _elem222;
									_elem222 = new Ticker();
									_elem222.Read(iprot);
									Tickers.Add(_elem222);
								}
								iprot.ReadListEnd();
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
			TStruct struc = new TStruct("TeamChatResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// An empty list is still written with count 0, unlike a null one, so readers can tell
			// "none" from "not sent".
			if (Messages != null && __isset.messages) {
				field.Name = "messages";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					// The header count is taken from Messages.Count before the loop. Adding or
					// removing items while writing makes the enumerator throw.
					oprot.WriteListBegin(new TList(TType.Struct, Messages.Count));
					foreach (TeamChatMessage _iter223 in Messages)
					{
						_iter223.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Tickers != null && __isset.tickers) {
				field.Name = "tickers";
				field.Type = TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Tickers.Count));
					foreach (Ticker _iter224 in Tickers)
					{
						_iter224.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamChatResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Lists are compared element by element in order through TCollections, not by
			// reference.
			return ((__isset.messages == other.__isset.messages) && ((!__isset.messages) || (TCollections.Equals(Messages, other.Messages))))
				&& ((__isset.tickers == other.__isset.tickers) && ((!__isset.tickers) || (TCollections.Equals(Tickers, other.Tickers))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.messages) ? 0 : TCollections.GetHashCode(Messages));
				hashcode = (hashcode * 397) ^ ((!__isset.tickers) ? 0 : TCollections.GetHashCode(Tickers));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamChatResponse(");
			bool __first = true;
			if (Messages != null && __isset.messages) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Messages: ");
				__sb.Append(Messages);
			}
			if (Tickers != null && __isset.tickers) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Tickers: ");
				__sb.Append(Tickers);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
