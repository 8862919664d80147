using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>The rumble sets open to the player.</summary>
	[Serializable]
	public partial class RumbleSets : TBase
	{
		private List<RumbleSet> _sets;

		public List<RumbleSet> Sets
		{
			get
			{
				return _sets;
			}
			set
			{
				__isset.sets = true;
				this._sets = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool sets;
		}

		public RumbleSets() {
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
								// This replaces any list read before, so a second sets field in
								// the same message wins.
								Sets = new List<RumbleSet>();
								TList _list137 = iprot.ReadListBegin();
								// Each set is read in full, its rumbles included, before the next
								// one begins. Wire order is kept in the list.
								for( int _i137 = 0; _i137 < _list137.Count; ++_i137)
								{
									RumbleSet _elem137;
									_elem137 = new RumbleSet();
									_elem137.Read(iprot);
									Sets.Add(_elem137);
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
			TStruct struc = new TStruct("RumbleSets");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Null is written as absent, while an empty list goes out with count 0. The list must
			// not change while it is written, or the foreach throws.
			if (Sets != null && __isset.sets) {
				field.Name = "sets";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Sets.Count));
					foreach (RumbleSet _iter138 in Sets)
					{
						_iter138.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RumbleSets;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.sets == other.__isset.sets) && ((!__isset.sets) || (TCollections.Equals(Sets, other.Sets))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.sets) ? 0 : TCollections.GetHashCode(Sets));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RumbleSets(");
			bool __first = true;
			if (Sets != null && __isset.sets) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Sets: ");
				__sb.Append(Sets);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
