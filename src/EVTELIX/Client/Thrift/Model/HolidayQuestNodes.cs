using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX.Client.Thrift.Model
{
	/// <summary>Node tags of a holiday quest: the pool in the config, a profile's quest or its progress.</summary>
	[Serializable]
	public partial class HolidayQuestNodes : TBase
	{
		/// <summary>
		/// Setting Nodes marks it as set even when the value is null.
		/// </summary>
		private THashSet<string> _nodes;

		public THashSet<string> Nodes
		{
			get
			{
				return _nodes;
			}
			set
			{
				__isset.nodes = true;
				this._nodes = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool nodes;
		}

		public HolidayQuestNodes() {
		}

		/// <summary>
		/// Only fields on the wire are assigned, so reading into a used instance keeps any earlier
		/// Nodes that the message lacks.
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
					case 1:
						if (field.Type == TType.Set) {
							{
								// A new set replaces any earlier one. Duplicate strings on the
								// wire collapse, so Nodes.Count can be below the sent count.
								Nodes = new THashSet<string>();
								TSet _set205 = iprot.ReadSetBegin();
								for( int _i205 = 0; _i205 < _set205.Count; ++_i205)
								{
									string _elem205;
									_elem205 = iprot.ReadString();
									Nodes.Add(_elem205);
								}
								iprot.ReadSetEnd();
							}
						} else { 
							// A field 1 of another type is skipped, leaving Nodes and its flag
							// unchanged.
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						// Unknown field ids are skipped, so messages with extra fields still read.
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("HolidayQuestNodes");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A null set with its flag on writes nothing. Reading it back gives an unset field,
			// which does not equal the original.
			if (Nodes != null && __isset.nodes) {
				field.Name = "nodes";
				field.Type = TType.Set;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteSetBegin(new TSet(TType.String, Nodes.Count));
					foreach (string _iter206 in Nodes)
					{
						oprot.WriteString(_iter206);
					}
					oprot.WriteSetEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as HolidayQuestNodes;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.nodes == other.__isset.nodes) && ((!__isset.nodes) || (TCollections.Equals(Nodes, other.Nodes))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// An unset field hashes to zero, in line with Equals ignoring unset values.
				hashcode = (hashcode * 397) ^ ((!__isset.nodes) ? 0 : TCollections.GetHashCode(Nodes));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("HolidayQuestNodes(");
			bool __first = true;
			if (Nodes != null && __isset.nodes) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Nodes: ");
				__sb.Append(Nodes);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
