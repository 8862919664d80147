using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>The market's offers are refreshed at most once in this many seconds.</summary>
	[Serializable]
	public partial class MarketConfig : TBase
	{
		/// <summary>
		/// Unset reads as 0. Check __isset.refreshCooldownInSeconds to tell that apart from a sent
		/// 0.
		/// </summary>
		private int _refreshCooldownInSeconds;

		public int RefreshCooldownInSeconds
		{
			get
			{
				return _refreshCooldownInSeconds;
			}
			set
			{
				// Assigning marks the field present for Write, Equals and GetHashCode.
				__isset.refreshCooldownInSeconds = true;
				this._refreshCooldownInSeconds = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool refreshCooldownInSeconds;
		}

		public MarketConfig() {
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
							RefreshCooldownInSeconds = iprot.ReadI32();
						} else { 
							// A field 1 of any type other than I32 is skipped, leaving the value
							// and flag untouched.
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
			TStruct struc = new TStruct("MarketConfig");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// When the field is unset, only the Stop marker is written.
			if (__isset.refreshCooldownInSeconds) {
				field.Name = "refreshCooldownInSeconds";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RefreshCooldownInSeconds);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as MarketConfig;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.refreshCooldownInSeconds == other.__isset.refreshCooldownInSeconds) && ((!__isset.refreshCooldownInSeconds) || (System.Object.Equals(RefreshCooldownInSeconds, other.RefreshCooldownInSeconds))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Unset gives 0. With the value set to 30, the hash is (0 * 397) ^ 30 = 30.
				hashcode = (hashcode * 397) ^ ((!__isset.refreshCooldownInSeconds) ? 0 : RefreshCooldownInSeconds.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("MarketConfig(");
			bool __first = true;
			if (__isset.refreshCooldownInSeconds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RefreshCooldownInSeconds: ");
				__sb.Append(RefreshCooldownInSeconds);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
