using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>The tickers the player has seen, which the server no longer sends.</summary>
	[Serializable]
	public partial class SuppressTickersRequest : TBase
	{
		/// <summary>
		/// Null and empty differ: a flagged null list is never written, but an empty one is.
		/// </summary>
		private List<Ticker> _tickers;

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
			public bool tickers;
		}

		public SuppressTickersRequest() {
		}

		/// <summary>
		/// Every list field read builds a new list and replaces the previous one. An empty wire
		/// list yields an empty, flagged list, not null.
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
						if (field.Type == TType.List) {
							{
								Tickers = new List<Ticker>();
								TList _list219 = iprot.ReadListBegin();
								// Reads exactly the count from the list header, one Ticker struct
								// per element.
								for( int _i219 = 0; _i219 < _list219.Count; ++_i219)
								{
									Ticker _elem219;
									_elem219 = new Ticker();
									_elem219.Read(iprot);
									Tickers.Add(_elem219);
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
			TStruct struc = new TStruct("SuppressTickersRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// The count is taken from Tickers.Count at write time. An empty list is still written,
			// with count 0.
			if (Tickers != null && __isset.tickers) {
				field.Name = "tickers";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Tickers.Count));
					foreach (Ticker _iter220 in Tickers)
					{
						_iter220.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as SuppressTickersRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Lists are compared through TCollections rather than by reference.
			return ((__isset.tickers == other.__isset.tickers) && ((!__isset.tickers) || (TCollections.Equals(Tickers, other.Tickers))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.tickers) ? 0 : TCollections.GetHashCode(Tickers));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("SuppressTickersRequest(");
			bool __first = true;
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
