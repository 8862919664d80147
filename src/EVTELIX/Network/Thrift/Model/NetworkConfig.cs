using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>Timeouts of the game server's connection.</summary>
	[Serializable]
	public partial class NetworkConfig : TBase
	{
		/// <summary>
		/// Each timeout is optional. An unset one reads as 0, so the matching __isset flag, not the
		/// value, tells whether the peer sent it.
		/// </summary>
		private int _connectionTimeoutInSeconds;
		private int _readTimeoutInSeconds;
		private int _writeTimeoutInSeconds;
		private int _keepAliveInSeconds;

		public int ConnectionTimeoutInSeconds
		{
			get
			{
				return _connectionTimeoutInSeconds;
			}
			set
			{
				// Raising the flag here is what makes Write send the value.
				__isset.connectionTimeoutInSeconds = true;
				this._connectionTimeoutInSeconds = value;
			}
		}

		public int ReadTimeoutInSeconds
		{
			get
			{
				return _readTimeoutInSeconds;
			}
			set
			{
				__isset.readTimeoutInSeconds = true;
				this._readTimeoutInSeconds = value;
			}
		}

		public int WriteTimeoutInSeconds
		{
			get
			{
				return _writeTimeoutInSeconds;
			}
			set
			{
				__isset.writeTimeoutInSeconds = true;
				this._writeTimeoutInSeconds = value;
			}
		}

		public int KeepAliveInSeconds
		{
			get
			{
				return _keepAliveInSeconds;
			}
			set
			{
				__isset.keepAliveInSeconds = true;
				this._keepAliveInSeconds = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool connectionTimeoutInSeconds;
			public bool readTimeoutInSeconds;
			public bool writeTimeoutInSeconds;
			public bool keepAliveInSeconds;
		}

		public NetworkConfig() {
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
							// Fields 1 to 4 are the connection, read, write and keep-alive values.
							// Changing an ID breaks agreement with peers that use the old one.
							ConnectionTimeoutInSeconds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							ReadTimeoutInSeconds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							WriteTimeoutInSeconds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							KeepAliveInSeconds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						// Unknown IDs are skipped, so peers that send extra fields still parse.
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("NetworkConfig");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Only flagged fields are written, in ID order. The reader accepts any order.
			if (__isset.connectionTimeoutInSeconds) {
				field.Name = "connectionTimeoutInSeconds";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ConnectionTimeoutInSeconds);
				oprot.WriteFieldEnd();
			}
			if (__isset.readTimeoutInSeconds) {
				field.Name = "readTimeoutInSeconds";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ReadTimeoutInSeconds);
				oprot.WriteFieldEnd();
			}
			if (__isset.writeTimeoutInSeconds) {
				field.Name = "writeTimeoutInSeconds";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(WriteTimeoutInSeconds);
				oprot.WriteFieldEnd();
			}
			if (__isset.keepAliveInSeconds) {
				field.Name = "keepAliveInSeconds";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(KeepAliveInSeconds);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as NetworkConfig;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// The flags must match first, and a value is compared only when both sides flag it.
			return ((__isset.connectionTimeoutInSeconds == other.__isset.connectionTimeoutInSeconds) && ((!__isset.connectionTimeoutInSeconds) || (System.Object.Equals(ConnectionTimeoutInSeconds, other.ConnectionTimeoutInSeconds))))
				&& ((__isset.readTimeoutInSeconds == other.__isset.readTimeoutInSeconds) && ((!__isset.readTimeoutInSeconds) || (System.Object.Equals(ReadTimeoutInSeconds, other.ReadTimeoutInSeconds))))
				&& ((__isset.writeTimeoutInSeconds == other.__isset.writeTimeoutInSeconds) && ((!__isset.writeTimeoutInSeconds) || (System.Object.Equals(WriteTimeoutInSeconds, other.WriteTimeoutInSeconds))))
				&& ((__isset.keepAliveInSeconds == other.__isset.keepAliveInSeconds) && ((!__isset.keepAliveInSeconds) || (System.Object.Equals(KeepAliveInSeconds, other.KeepAliveInSeconds))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			// unchecked lets the repeated * 397 wrap instead of throwing OverflowException in
			// builds with overflow checking.
			unchecked {
				// Worked example with only ReadTimeoutInSeconds = 10 set: the steps give 0, then
				// 10, then 10 * 397 = 3970, then 3970 * 397 = 1576090.
				hashcode = (hashcode * 397) ^ ((!__isset.connectionTimeoutInSeconds) ? 0 : ConnectionTimeoutInSeconds.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.readTimeoutInSeconds) ? 0 : ReadTimeoutInSeconds.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.writeTimeoutInSeconds) ? 0 : WriteTimeoutInSeconds.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.keepAliveInSeconds) ? 0 : KeepAliveInSeconds.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("NetworkConfig(");
			bool __first = true;
			if (__isset.connectionTimeoutInSeconds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ConnectionTimeoutInSeconds: ");
				__sb.Append(ConnectionTimeoutInSeconds);
			}
			if (__isset.readTimeoutInSeconds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ReadTimeoutInSeconds: ");
				__sb.Append(ReadTimeoutInSeconds);
			}
			if (__isset.writeTimeoutInSeconds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("WriteTimeoutInSeconds: ");
				__sb.Append(WriteTimeoutInSeconds);
			}
			if (__isset.keepAliveInSeconds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("KeepAliveInSeconds: ");
				__sb.Append(KeepAliveInSeconds);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
