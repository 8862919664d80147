using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Mail : TBase
	{
		/// <summary>
		/// Header and body are independent; either may arrive without the other, and each stays
		/// null until read or assigned.
		/// </summary>
		private string _header;
		private string _body;

		public string Header
		{
			get
			{
				return _header;
			}
			set
			{
				// Assigning null still raises the flag, but Write and ToString skip null values.
				__isset.header = true;
				this._header = value;
			}
		}

		public string Body
		{
			get
			{
				return _body;
			}
			set
			{
				__isset.body = true;
				this._body = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool header;
			public bool body;
		}

		public Mail() {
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
						// A header sent under another wire type is skipped, leaving Header null
						// and its flag unset.
						if (field.Type == TType.String) {
							Header = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.String) {
							Body = iprot.ReadString();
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
			TStruct struc = new TStruct("Mail");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A flagged but null header is left out, so the peer reads it as missing.
			if (Header != null && __isset.header) {
				field.Name = "header";
				field.Type = TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Header);
				oprot.WriteFieldEnd();
			}
			if (Body != null && __isset.body) {
				field.Name = "body";
				field.Type = TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Body);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Mail;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// String comparison via Object.Equals is ordinal and case-sensitive; two null values
			// count as equal.
			return ((__isset.header == other.__isset.header) && ((!__isset.header) || (System.Object.Equals(Header, other.Header))))
				&& ((__isset.body == other.__isset.body) && ((!__isset.body) || (System.Object.Equals(Body, other.Body))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Null and unset both hash to 0, so an instance with a null header and one with no
				// header hash alike but are still unequal, since their flags differ.
				hashcode = (hashcode * 397) ^ ((!__isset.header) ? 0 : (Header == null ? 0 : Header.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.body) ? 0 : (Body == null ? 0 : Body.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("Mail(");
			bool __first = true;
			// The separator logic keeps a leading comma out when the header is absent and only the
			// body shows.
			if (Header != null && __isset.header) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Header: ");
				__sb.Append(Header);
			}
			if (Body != null && __isset.body) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Body: ");
				__sb.Append(Body);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
