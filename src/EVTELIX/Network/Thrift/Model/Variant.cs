using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Variant : TBase
	{
		/// <summary>
		/// Both fields can be set at once. Nothing here makes them exclusive.
		/// </summary>
		private string _value_string;
		private List<string> _value_string_list;

		public string Value_string
		{
			get
			{
				return _value_string;
			}
			set
			{
				__isset.value_string = true;
				this._value_string = value;
			}
		}

		public List<string> Value_string_list
		{
			get
			{
				return _value_string_list;
			}
			set
			{
				__isset.value_string_list = true;
				this._value_string_list = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool value_string;
			public bool value_string_list;
		}

		public Variant() {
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
						// Field 1 is read only when typed String. Any other type is skipped.
						if (field.Type == TType.String) {
							Value_string = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.List) {
							{
								// A new list replaces the old one, so a repeated field 2 does not
								// add to earlier entries.
								Value_string_list = new List<string>();
								TList _list171 = iprot.ReadListBegin();
								for( int _i171 = 0; _i171 < _list171.Count; ++_i171)
								{
									string _elem171;
									_elem171 = iprot.ReadString();
									Value_string_list.Add(_elem171);
								}
								iprot.ReadListEnd();
							}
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
			TStruct struc = new TStruct("Variant");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// An empty string is not null, so it is sent. Only null is dropped.
			if (Value_string != null && __isset.value_string) {
				field.Name = "value_string";
				field.Type = TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Value_string);
				oprot.WriteFieldEnd();
			}
			if (Value_string_list != null && __isset.value_string_list) {
				field.Name = "value_string_list";
				field.Type = TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					// The count goes into the header before iterating, so the list must not change
					// while it is being written.
					oprot.WriteListBegin(new TList(TType.String, Value_string_list.Count));
					foreach (string _iter172 in Value_string_list)
					{
						oprot.WriteString(_iter172);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Variant;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Lists are compared element by element, in order, through TCollections.
			return ((__isset.value_string == other.__isset.value_string) && ((!__isset.value_string) || (System.Object.Equals(Value_string, other.Value_string))))
				&& ((__isset.value_string_list == other.__isset.value_string_list) && ((!__isset.value_string_list) || (TCollections.Equals(Value_string_list, other.Value_string_list))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// An unset or null string hashes as 0, the same as an unset list.
				hashcode = (hashcode * 397) ^ ((!__isset.value_string) ? 0 : (Value_string == null ? 0 : Value_string.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.value_string_list) ? 0 : TCollections.GetHashCode(Value_string_list));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("Variant(");
			bool __first = true;
			if (Value_string != null && __isset.value_string) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Value_string: ");
				__sb.Append(Value_string);
			}
			if (Value_string_list != null && __isset.value_string_list) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Value_string_list: ");
				__sb.Append(Value_string_list);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
