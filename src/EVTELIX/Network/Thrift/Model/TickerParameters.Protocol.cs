using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	public partial class TickerParameters : TBase
	{
		/// <summary>
		/// Write, Equals, GetHashCode and ToString look at the list only while this flag is true.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool tickerParameter;
		}

		/// <summary>
		/// Only field 1, and only as a list, is kept. Anything else is skipped, so unknown fields
		/// do not stop the read.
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
								// A new list replaces the old one before any element is added.
								TickerParameter = new List<TickerParameter>();
								TList _list167 = iprot.ReadListBegin();
								// The loop reads exactly the count given in the list header. A
								// count of 0 gives an empty list.
								for( int _i167 = 0; _i167 < _list167.Count; ++_i167)
								{
									TickerParameter _elem167;
									_elem167 = new TickerParameter();
									_elem167.Read(iprot);
									TickerParameter.Add(_elem167);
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
			TStruct struc = new TStruct("TickerParameters");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// An empty list is still written, with a count of 0.
			if (TickerParameter != null && __isset.tickerParameter) {
				field.Name = "tickerParameter";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, TickerParameter.Count));
					foreach (TickerParameter _iter168 in TickerParameter)
					{
						_iter168.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TickerParameters;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A flag mismatch alone makes two instances unequal, whatever the lists hold.
			return ((__isset.tickerParameter == other.__isset.tickerParameter) && ((!__isset.tickerParameter) || (TCollections.Equals(TickerParameter, other.TickerParameter))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.tickerParameter) ? 0 : TCollections.GetHashCode(TickerParameter));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TickerParameters(");
			bool __first = true;
			if (TickerParameter != null && __isset.tickerParameter) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TickerParameter: ");
				__sb.Append(TickerParameter);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
