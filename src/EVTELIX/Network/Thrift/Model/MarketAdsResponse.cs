using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class MarketAdsResponse : TBase
	{
		/// <summary>
		/// The single field is optional. __isset.marketItems tells an absent list apart from one
		/// that was sent empty.
		/// </summary>
		private List<MarketItem> _marketItems;

		public List<MarketItem> MarketItems
		{
			get
			{
				return _marketItems;
			}
			set
			{
				__isset.marketItems = true;
				this._marketItems = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool marketItems;
		}

		public MarketAdsResponse() {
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
								// Each element is read as a nested MarketItem struct. A repeated
								// field 1 replaces the whole list.
								MarketItems = new List<MarketItem>();
								TList _list189 = iprot.ReadListBegin();
								for( int _i189 = 0; _i189 < _list189.Count; ++_i189)
								{
									MarketItem _elem189;
									_elem189 = new MarketItem();
									_elem189.Read(iprot);
									MarketItems.Add(_elem189);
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
			TStruct struc = new TStruct("MarketAdsResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (MarketItems != null && __isset.marketItems) {
				field.Name = "marketItems";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					// Elements must be non-null, because each one writes itself.
					oprot.WriteListBegin(new TList(TType.Struct, MarketItems.Count));
					foreach (MarketItem _iter190 in MarketItems)
					{
						_iter190.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as MarketAdsResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// The objects are equal only if both have the list set or both lack it. Set lists
			// compare element by element.
			return ((__isset.marketItems == other.__isset.marketItems) && ((!__isset.marketItems) || (TCollections.Equals(MarketItems, other.MarketItems))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.marketItems) ? 0 : TCollections.GetHashCode(MarketItems));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("MarketAdsResponse(");
			bool __first = true;
			if (MarketItems != null && __isset.marketItems) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MarketItems: ");
				__sb.Append(MarketItems);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
