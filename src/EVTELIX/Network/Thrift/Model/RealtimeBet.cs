using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class RealtimeBet : TBase
	{
		/// <summary>
		/// Paired cash and gold amounts. Each is optional, and an absent amount is treated
		/// differently from 0 by Write, Equals and the hash.
		/// </summary>
		private int _cash;
		private int _gold;

		public int Cash
		{
			get
			{
				return _cash;
			}
			set
			{
				// Any assignment marks Cash as present, including 0.
				__isset.cash = true;
				this._cash = value;
			}
		}

		public int Gold
		{
			get
			{
				return _gold;
			}
			set
			{
				__isset.gold = true;
				this._gold = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool cash;
			public bool gold;
		}

		public RealtimeBet() {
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
							Cash = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Gold = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped so that extra fields from a sender do not fail the
					// read.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("RealtimeBet");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.cash) {
				field.Name = "cash";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Cash);
				oprot.WriteFieldEnd();
			}
			if (__isset.gold) {
				field.Name = "gold";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Gold);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RealtimeBet;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.cash == other.__isset.cash) && ((!__isset.cash) || (System.Object.Equals(Cash, other.Cash))))
				&& ((__isset.gold == other.__isset.gold) && ((!__isset.gold) || (System.Object.Equals(Gold, other.Gold))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Example: if only Cash = 5 is set, the steps give 5, then 5*397 ^ 0 = 1985. With
				// Gold = 1 as well, the result is 1985 ^ 1 = 1984.
				hashcode = (hashcode * 397) ^ ((!__isset.cash) ? 0 : Cash.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.gold) ? 0 : Gold.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RealtimeBet(");
			bool __first = true;
			if (__isset.cash) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Cash: ");
				__sb.Append(Cash);
			}
			if (__isset.gold) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Gold: ");
				__sb.Append(Gold);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
