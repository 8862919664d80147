using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>The car potential rank (CPR) of a stock car as it leaves the factory and the highest its upgrades can take it to.</summary>
	[Serializable]
	public partial class Potential : TBase
	{
		private int _stockRank;
		private int _maxRank;

		/// <summary>
		/// StockRank and MaxRank are separate fields, and nothing here checks that StockRank does
		/// not exceed MaxRank.
		/// </summary>
		public int StockRank
		{
			get
			{
				return _stockRank;
			}
			set
			{
				__isset.stockRank = true;
				this._stockRank = value;
			}
		}

		public int MaxRank
		{
			get
			{
				return _maxRank;
			}
			set
			{
				__isset.maxRank = true;
				this._maxRank = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool stockRank;
			public bool maxRank;
		}

		public Potential() {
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
				// IDs 1 and 2 must stay paired with stockRank and maxRank, and Write uses the same
				// IDs.
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							StockRank = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							MaxRank = iprot.ReadI32();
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
			TStruct struc = new TStruct("Potential");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// An unset rank is omitted, so the receiver reads it as unset, not 0.
			if (__isset.stockRank) {
				field.Name = "stockRank";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(StockRank);
				oprot.WriteFieldEnd();
			}
			if (__isset.maxRank) {
				field.Name = "maxRank";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MaxRank);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Potential;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Equality needs matching set flags, so a Potential with StockRank 0 assigned differs
			// from one where it was never set.
			return ((__isset.stockRank == other.__isset.stockRank) && ((!__isset.stockRank) || (System.Object.Equals(StockRank, other.StockRank))))
				&& ((__isset.maxRank == other.__isset.maxRank) && ((!__isset.maxRank) || (System.Object.Equals(MaxRank, other.MaxRank))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Example: StockRank 3 and MaxRank 7 give 3, then 3*397 ^ 7 = 1191 ^ 7 = 1184.
				hashcode = (hashcode * 397) ^ ((!__isset.stockRank) ? 0 : StockRank.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.maxRank) ? 0 : MaxRank.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			// Only set fields are listed, e.g. "Potential(MaxRank: 7)" when StockRank is unset.
			var __sb = new TStringBuilder("Potential(");
			bool __first = true;
			if (__isset.stockRank) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("StockRank: ");
				__sb.Append(StockRank);
			}
			if (__isset.maxRank) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MaxRank: ");
				__sb.Append(MaxRank);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
