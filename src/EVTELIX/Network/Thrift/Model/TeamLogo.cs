using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class TeamLogo : TBase
	{
		/// <summary>
		/// Null until a list is assigned or read.
		/// </summary>
		private List<DecalLayer> _layers;

		public List<DecalLayer> Layers
		{
			get
			{
				return _layers;
			}
			set
			{
				__isset.layers = true;
				this._layers = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool layers;
		}

		public TeamLogo() {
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
								// A fresh list replaces any earlier one, so reading never appends
								// to layers already held. The element count comes from the list
								// header.
								Layers = new List<DecalLayer>();
								TList _list163 = iprot.ReadListBegin();
								for( int _i163 = 0; _i163 < _list163.Count; ++_i163)
								{
									DecalLayer _elem163;
									_elem163 = new DecalLayer();
									_elem163.Read(iprot);
									Layers.Add(_elem163);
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
			TStruct struc = new TStruct("TeamLogo");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A null list is left out even when flagged, so a flagged null does not survive a
			// write and read; it comes back unset.
			if (Layers != null && __isset.layers) {
				field.Name = "layers";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Layers.Count));
					foreach (DecalLayer _iter164 in Layers)
					{
						_iter164.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as TeamLogo;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// The layers are compared through TCollections rather than by reference.
			return ((__isset.layers == other.__isset.layers) && ((!__isset.layers) || (TCollections.Equals(Layers, other.Layers))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Uses TCollections to match the comparison Equals makes.
				hashcode = (hashcode * 397) ^ ((!__isset.layers) ? 0 : TCollections.GetHashCode(Layers));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("TeamLogo(");
			bool __first = true;
			// A null list is left out of the text even when flagged.
			if (Layers != null && __isset.layers) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Layers: ");
				__sb.Append(Layers);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
