using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class ClaimGiftResponse : TBase
	{
		private PrizeAwardResult _awardResult;

		public PrizeAwardResult AwardResult
		{
			get
			{
				return _awardResult;
			}
			set
			{
				// Any assignment, null included, marks the field set.
				__isset.awardResult = true;
				this._awardResult = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool awardResult;
		}

		public ClaimGiftResponse() {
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
							// A new instance replaces any earlier one before the nested read; it
							// stays set even if that read throws.
							AwardResult = new PrizeAwardResult();
							AwardResult.Read(iprot);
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
			TStruct struc = new TStruct("ClaimGiftResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Null is never written even when marked set, so the peer sees a null AwardResult as
			// absent.
			if (AwardResult != null && __isset.awardResult) {
				field.Name = "awardResult";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				AwardResult.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as ClaimGiftResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// The static Object.Equals treats two nulls as equal and otherwise defers to
			// PrizeAwardResult's own Equals.
			return ((__isset.awardResult == other.__isset.awardResult) && ((!__isset.awardResult) || (System.Object.Equals(AwardResult, other.AwardResult))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.awardResult) ? 0 : (AwardResult == null ? 0 : AwardResult.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("ClaimGiftResponse(");
			bool __first = true;
			if (AwardResult != null && __isset.awardResult) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("AwardResult: ");
				__sb.Append(AwardResult);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
