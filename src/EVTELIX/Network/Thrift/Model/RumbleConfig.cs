using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>How often a rumble's lobby and results ask for its status.</summary>
	[Serializable]
	public partial class RumbleConfig : TBase
	{
		/// <summary>
		/// This interval is in milliseconds, while RumbleEnterResponse counts its preparation time
		/// in seconds.
		/// </summary>
		private int _statusRefreshIntervalInMillis;

		public int StatusRefreshIntervalInMillis
		{
			get
			{
				return _statusRefreshIntervalInMillis;
			}
			set
			{
				__isset.statusRefreshIntervalInMillis = true;
				this._statusRefreshIntervalInMillis = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool statusRefreshIntervalInMillis;
		}

		public RumbleConfig() {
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
							// A value under ID 1 that is not I32 is skipped, so the interval stays
							// unset and its flag stays clear.
							StatusRefreshIntervalInMillis = iprot.ReadI32();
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
			TStruct struc = new TStruct("RumbleConfig");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// The interval is written only once it has been assigned. When it is left off, a
			// reader of this class sees 0 with the flag clear.
			if (__isset.statusRefreshIntervalInMillis) {
				field.Name = "statusRefreshIntervalInMillis";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(StatusRefreshIntervalInMillis);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RumbleConfig;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.statusRefreshIntervalInMillis == other.__isset.statusRefreshIntervalInMillis) && ((!__isset.statusRefreshIntervalInMillis) || (System.Object.Equals(StatusRefreshIntervalInMillis, other.StatusRefreshIntervalInMillis))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// With a single field, the hash is the interval itself. For example, 5000 gives 0
				// * 397 ^ 5000 = 5000, and an unset interval gives 0.
				hashcode = (hashcode * 397) ^ ((!__isset.statusRefreshIntervalInMillis) ? 0 : StatusRefreshIntervalInMillis.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RumbleConfig(");
			bool __first = true;
			if (__isset.statusRefreshIntervalInMillis) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("StatusRefreshIntervalInMillis: ");
				__sb.Append(StatusRefreshIntervalInMillis);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
