using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>The player's own share of a clan tournament: the clan points he contributed.</summary>
	[Serializable]
	public partial class ClanMemberStats : TBase
	{
		private int _contribution;

		public int Contribution
		{
			get
			{
				return _contribution;
			}
			set
			{
				__isset.contribution = true;
				this._contribution = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool contribution;
		}

		public ClanMemberStats() {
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
							// A non-I32 field under ID 1 is skipped, so Contribution stays 0 and
							// unset.
							Contribution = iprot.ReadI32();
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
			TStruct struc = new TStruct("ClanMemberStats");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A contribution of 0 is still written when set; only a value never assigned is left
			// out.
			if (__isset.contribution) {
				field.Name = "contribution";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Contribution);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as ClanMemberStats;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Both sides must agree on whether Contribution is set; values are compared only when
			// it is.
			return ((__isset.contribution == other.__isset.contribution) && ((!__isset.contribution) || (System.Object.Equals(Contribution, other.Contribution))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// With one field, the hash is Contribution itself when set, since an int hashes to
				// its value. For example, 0 * 397 ^ 42 = 42. When unset, the hash is 0.
				hashcode = (hashcode * 397) ^ ((!__isset.contribution) ? 0 : Contribution.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("ClanMemberStats(");
			bool __first = true;
			if (__isset.contribution) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Contribution: ");
				__sb.Append(Contribution);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
