using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class CheckMailResponse : TBase
	{
		private bool _hasNewMail;

		public bool HasNewMail
		{
			get
			{
				return _hasNewMail;
			}
			set
			{
				// Setting false still marks the field set, so an explicit false is written, unlike
				// a value never assigned.
				__isset.hasNewMail = true;
				this._hasNewMail = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool hasNewMail;
		}

		public CheckMailResponse() {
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
						// Any other type under ID 1 is skipped; HasNewMail then reads false and
						// stays unset.
						if (field.Type == TType.Bool) {
							HasNewMail = iprot.ReadBool();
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
			TStruct struc = new TStruct("CheckMailResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.hasNewMail) {
				field.Name = "hasNewMail";
				field.Type = TType.Bool;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(HasNewMail);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CheckMailResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Unset and set-to-false differ here, although both read false through the property.
			return ((__isset.hasNewMail == other.__isset.hasNewMail) && ((!__isset.hasNewMail) || (System.Object.Equals(HasNewMail, other.HasNewMail))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.hasNewMail) ? 0 : HasNewMail.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("CheckMailResponse(");
			bool __first = true;
			if (__isset.hasNewMail) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("HasNewMail: ");
				__sb.Append(HasNewMail);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
