using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class ClientAcknowledgementRequest : TBase
	{
		private bool _turingTestFailed;

		public bool TuringTestFailed
		{
			get
			{
				return _turingTestFailed;
			}
			set
			{
				// Assigning false marks the field set, so an explicit false is sent; leaving it
				// untouched sends nothing.
				__isset.turingTestFailed = true;
				this._turingTestFailed = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool turingTestFailed;
		}

		public ClientAcknowledgementRequest() {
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
						// A different type under ID 1 is skipped; TuringTestFailed then stays
						// false and unset.
						if (field.Type == TType.Bool) {
							TuringTestFailed = iprot.ReadBool();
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
			TStruct struc = new TStruct("ClientAcknowledgementRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.turingTestFailed) {
				field.Name = "turingTestFailed";
				field.Type = TType.Bool;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(TuringTestFailed);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as ClientAcknowledgementRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// An unset flag and a flag set to false are not equal.
			return ((__isset.turingTestFailed == other.__isset.turingTestFailed) && ((!__isset.turingTestFailed) || (System.Object.Equals(TuringTestFailed, other.TuringTestFailed))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// A bool hashes to 1 for true and 0 for false, so an unset field and a false one
				// share hash 0.
				hashcode = (hashcode * 397) ^ ((!__isset.turingTestFailed) ? 0 : TuringTestFailed.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("ClientAcknowledgementRequest(");
			bool __first = true;
			if (__isset.turingTestFailed) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TuringTestFailed: ");
				__sb.Append(TuringTestFailed);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
