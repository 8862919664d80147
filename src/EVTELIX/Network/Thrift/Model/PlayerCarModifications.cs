using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PlayerCarModifications : TBase
	{
		private PlayerCarRecords _records;

		public PlayerCarRecords Records
		{
			get
			{
				return _records;
			}
			set
			{
				// Assigning null still marks the field set, so Write and ToString leave it out
				// while Equals still compares it as set.
				__isset.records = true;
				this._records = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool records;
		}

		public PlayerCarModifications() {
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
						if (field.Type == TType.Struct) {
							// A fresh instance replaces any earlier Records, and the setter marks
							// the field set before its contents are read.
							Records = new PlayerCarRecords();
							Records.Read(iprot);
						} else { 
							// A field 1 of any other type is skipped rather than failing the whole
							// read.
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
			TStruct struc = new TStruct("PlayerCarModifications");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (Records != null && __isset.records) {
				field.Name = "records";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Records.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PlayerCarModifications;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Values are compared only when both sides have the field set.
			return ((__isset.records == other.__isset.records) && ((!__isset.records) || (System.Object.Equals(Records, other.Records))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.records) ? 0 : (Records == null ? 0 : Records.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PlayerCarModifications(");
			bool __first = true;
			if (Records != null && __isset.records) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Records: ");
				__sb.Append(Records);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
