using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>Teams whose name holds the text.</summary>
	[Serializable]
	public partial class TeamSearchRequest : TBase
	{
		/// <summary>
		/// Null until assigned or read; the text is carried as a Thrift string.
		/// </summary>
		private string _name;

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				__isset.name = true;
				this._name = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool name;
		}

		public TeamSearchRequest() {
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
						if (field.Type == TType.String) {
							// Any type other than String under ID 1 is skipped, leaving Name
							// unset.
							Name = iprot.ReadString();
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
			TStruct struc = new TStruct("TeamSearchRequest");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A flagged but null name is not written, so the request arrives with no name field.
			if (Name != null && __isset.name) {
				field.Name = "name";
				field.Type = TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Name);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamSearchRequest;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Names are compared by string value, case included.
			return ((__isset.name == other.__isset.name) && ((!__isset.name) || (System.Object.Equals(Name, other.Name))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// A flagged null name hashes as 0, the same as an unset one.
				hashcode = (hashcode * 397) ^ ((!__isset.name) ? 0 : (Name == null ? 0 : Name.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamSearchRequest(");
			bool __first = true;
			if (Name != null && __isset.name) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Name: ");
				__sb.Append(Name);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
