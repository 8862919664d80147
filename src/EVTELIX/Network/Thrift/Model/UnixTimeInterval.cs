using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class UnixTimeInterval : TBase
	{
		/// <summary>
		/// Starts and Ends are independent optional values; nothing here checks one against the
		/// other.
		/// </summary>
		private int _starts;
		private int _ends;

		public int Starts
		{
			get
			{
				return _starts;
			}
			set
			{
				__isset.starts = true;
				this._starts = value;
			}
		}

		public int Ends
		{
			get
			{
				return _ends;
			}
			set
			{
				__isset.ends = true;
				this._ends = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool starts;
			public bool ends;
		}

		public UnixTimeInterval() {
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
							// A field with the wrong wire type is skipped and stays unset rather
							// than failing the read.
							Starts = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							Ends = iprot.ReadI32();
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
			TStruct struc = new TStruct("UnixTimeInterval");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Each field is written only if flagged, so an interval with only Starts goes out as
			// one field and the stop marker.
			if (__isset.starts) {
				field.Name = "starts";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Starts);
				oprot.WriteFieldEnd();
			}
			if (__isset.ends) {
				field.Name = "ends";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Ends);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as UnixTimeInterval;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A set Starts of 0 is not equal to an unset Starts; the flags must match first.
			return ((__isset.starts == other.__isset.starts) && ((!__isset.starts) || (System.Object.Equals(Starts, other.Starts))))
				&& ((__isset.ends == other.__isset.ends) && ((!__isset.ends) || (System.Object.Equals(Ends, other.Ends))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Example: Starts 1 and Ends 2 give 1 after this line, then (1 * 397) ^ 2 = 399.
				hashcode = (hashcode * 397) ^ ((!__isset.starts) ? 0 : Starts.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.ends) ? 0 : Ends.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("UnixTimeInterval(");
			bool __first = true;
			if (__isset.starts) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Starts: ");
				__sb.Append(Starts);
			}
			if (__isset.ends) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Ends: ");
				__sb.Append(Ends);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
