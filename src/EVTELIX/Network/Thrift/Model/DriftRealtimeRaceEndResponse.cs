using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class DriftRealtimeRaceEndResponse : TBase
	{
		/// <summary>
		/// Wraps a single DriftRealtimeResult under field ID 1.
		/// </summary>
		private DriftRealtimeResult _result;

		public DriftRealtimeResult Result
		{
			get
			{
				return _result;
			}
			set
			{
				__isset.result = true;
				this._result = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool result;
		}

		public DriftRealtimeRaceEndResponse() {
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
						// A field 1 of any other type is skipped, so Result stays as it was.
						if (field.Type == TType.Struct) {
							Result = new DriftRealtimeResult();
							Result.Read(iprot);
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
			TStruct struc = new TStruct("DriftRealtimeRaceEndResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A Result that is set but null writes no field, and the peer reads it as absent.
			if (Result != null && __isset.result) {
				field.Name = "result";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Result.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as DriftRealtimeRaceEndResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Two responses with the field unset compare equal whatever Result holds.
			return ((__isset.result == other.__isset.result) && ((!__isset.result) || (System.Object.Equals(Result, other.Result))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// The hash is 0 when the field is unset or null, otherwise Result's own hash.
				hashcode = (hashcode * 397) ^ ((!__isset.result) ? 0 : (Result == null ? 0 : Result.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("DriftRealtimeRaceEndResponse(");
			bool __first = true;
			if (Result != null && __isset.result) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Result: ");
				__sb.Append(Result);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
