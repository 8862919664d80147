using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class CrewMechanicResetCooldownResponse : TBase
	{

		public Isset __isset;
		[Serializable]
		public struct Isset {
		}

		public CrewMechanicResetCooldownResponse() {
		}

		/// <summary>
		/// Every incoming field is skipped, so any payload up to Stop yields the same empty object.
		/// </summary>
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
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("CrewMechanicResetCooldownResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Only the Stop marker is written.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CrewMechanicResetCooldownResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// With no fields, any two instances are equal, and GetHashCode always returns 0 to
			// match.
			return true;
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("CrewMechanicResetCooldownResponse(");
			bool __first = true;
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
