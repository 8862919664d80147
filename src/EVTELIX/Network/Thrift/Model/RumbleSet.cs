using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>A group of rumbles shown together on the rumble screen.</summary>
	[Serializable]
	public partial class RumbleSet : TBase
	{
		private List<Rumble> _rumbles;

		public List<Rumble> Rumbles
		{
			get
			{
				return _rumbles;
			}
			set
			{
				__isset.rumbles = true;
				this._rumbles = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool rumbles;
		}

		public RumbleSet() {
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
								// A fresh list is made each time field 1 arrives, so a repeated
								// field replaces the earlier elements rather than adding to them.
								Rumbles = new List<Rumble>();
								TList _list135 = iprot.ReadListBegin();
								// The element count comes from the list header. A count of 0
								// yields an empty list with the flag set, not null.
								for( int _i135 = 0; _i135 < _list135.Count; ++_i135)
								{
									Rumble _elem135;
									_elem135 = new Rumble();
									_elem135.Read(iprot);
									Rumbles.Add(_elem135);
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
			TStruct struc = new TStruct("RumbleSet");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A null list is left out even when flagged, while an empty one is written as a
			// zero-length list. Every element must be non-null, since each one writes itself.
			if (Rumbles != null && __isset.rumbles) {
				field.Name = "rumbles";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Rumbles.Count));
					foreach (Rumble _iter136 in Rumbles)
					{
						_iter136.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as RumbleSet;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// With both flags unset, the lists are not compared.
			return ((__isset.rumbles == other.__isset.rumbles) && ((!__isset.rumbles) || (TCollections.Equals(Rumbles, other.Rumbles))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.rumbles) ? 0 : TCollections.GetHashCode(Rumbles));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("RumbleSet(");
			bool __first = true;
			if (Rumbles != null && __isset.rumbles) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Rumbles: ");
				__sb.Append(Rumbles);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
