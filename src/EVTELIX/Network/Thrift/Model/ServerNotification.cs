using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>A message from the server: its parameters by position (as the car intro popup reads them: container, title, message, car names).</summary>
	[Serializable]
	public partial class ServerNotification : TBase
	{
		/// <summary>
		/// Parameters is read and written in wire order. Readers that pick entries by position see
		/// the same order the sender used.
		/// </summary>
		private List<Variant> _parameters;

		public List<Variant> Parameters
		{
			get
			{
				return _parameters;
			}
			set
			{
				__isset.parameters = true;
				this._parameters = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool parameters;
		}

		public ServerNotification() {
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
						if (field.Type == TType.List) {
							{
								// Each read builds a new list. A zero count gives an empty list
								// that is still marked set and is written back with count 0.
								Parameters = new List<Variant>();
								TList _list231 = iprot.ReadListBegin();
								for( int _i231 = 0; _i231 < _list231.Count; ++_i231)
								{
									Variant _elem231;
									_elem231 = new Variant();
									_elem231.Read(iprot);
									Parameters.Add(_elem231);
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
			TStruct struc = new TStruct("ServerNotification");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A list that is marked set but is null is left out of the output entirely.
			if (Parameters != null && __isset.parameters) {
				field.Name = "parameters";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Parameters.Count));
					foreach (Variant _iter232 in Parameters)
					{
						_iter232.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as ServerNotification;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Instances are equal only when both have the list set or neither does. An unset list
			// never equals an empty one.
			return ((__isset.parameters == other.__isset.parameters) && ((!__isset.parameters) || (TCollections.Equals(Parameters, other.Parameters))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.parameters) ? 0 : TCollections.GetHashCode(Parameters));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("ServerNotification(");
			bool __first = true;
			if (Parameters != null && __isset.parameters) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Parameters: ");
				__sb.Append(Parameters);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
