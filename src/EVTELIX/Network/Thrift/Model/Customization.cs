using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Customization : TBase
	{
		private Underglow _underglow;
		private CustomizationColor _tint;
		/// <summary>
		/// Keys travel as their i32 enum values, and the Dictionary keeps one entry per key.
		/// </summary>
		private Dictionary<CarPart, CarPartInfo> _parts;
		/// <summary>
		/// Each view maps to an ordered list of layers; the list order is kept through Write and
		/// Read.
		/// </summary>
		private Dictionary<DecalView, List<DecalLayer>> _decals;

		public Underglow Underglow
		{
			get
			{
				return _underglow;
			}
			set
			{
				__isset.underglow = true;
				this._underglow = value;
			}
		}

		public CustomizationColor Tint
		{
			get
			{
				return _tint;
			}
			set
			{
				__isset.tint = true;
				this._tint = value;
			}
		}

		public Dictionary<CarPart, CarPartInfo> Parts
		{
			get
			{
				return _parts;
			}
			set
			{
				__isset.parts = true;
				this._parts = value;
			}
		}

		public Dictionary<DecalView, List<DecalLayer>> Decals
		{
			get
			{
				return _decals;
			}
			set
			{
				__isset.decals = true;
				this._decals = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool underglow;
			public bool tint;
			public bool parts;
			public bool decals;
		}

		public Customization() {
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
						if (field.Type == TType.Struct) {
							// A new Underglow is built on each read, replacing the old reference
							// instead of updating it.
							Underglow = new Underglow();
							Underglow.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Struct) {
							Tint = new CustomizationColor();
							Tint.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Map) {
							{
								// A fresh map replaces any earlier one; if a key repeats on the
								// wire, the later entry overwrites the earlier.
								Parts = new Dictionary<CarPart, CarPartInfo>();
								TMap _map15 = iprot.ReadMapBegin();
								for( int _i15 = 0; _i15 < _map15.Count; ++_i15)
								{
									CarPart _key15;
									CarPartInfo _val15;
									// The cast does not check the number, so an unknown part id
									// becomes an undeclared CarPart value.
									_key15 = (CarPart)iprot.ReadI32();
									_val15 = new CarPartInfo();
									_val15.Read(iprot);
									Parts[_key15] = _val15;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Map) {
							{
								Decals = new Dictionary<DecalView, List<DecalLayer>>();
								TMap _map16 = iprot.ReadMapBegin();
								for( int _i16 = 0; _i16 < _map16.Count; ++_i16)
								{
									DecalView _key16;
									List<DecalLayer> _val16;
									_key16 = (DecalView)iprot.ReadI32();
									{
										// Each view gets a new list filled in wire order; an empty
										// list on the wire gives an empty list, not null.
										_val16 = new List<DecalLayer>();
										TList _list17 = iprot.ReadListBegin();
										for( int _i17 = 0; _i17 < _list17.Count; ++_i17)
										{
											DecalLayer _elem17;
											_elem17 = new DecalLayer();
											_elem17.Read(iprot);
											_val16.Add(_elem17);
										}
										iprot.ReadListEnd();
									}
									Decals[_key16] = _val16;
								}
								iprot.ReadMapEnd();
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
			TStruct struc = new TStruct("Customization");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A write needs both the flag and a non-null reference; a flagged null is left out, so
			// it reads back as unset.
			if (Underglow != null && __isset.underglow) {
				field.Name = "underglow";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Underglow.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Tint != null && __isset.tint) {
				field.Name = "tint";
				field.Type = TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Tint.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Parts != null && __isset.parts) {
				field.Name = "parts";
				field.Type = TType.Map;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				{
					// The declared count must equal the entries that follow, so Parts must not
					// change while it is being written.
					oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Parts.Count));
					foreach (CarPart _iter18 in Parts.Keys)
					{
						oprot.WriteI32((int)_iter18);
						// Values are written with no null check, so every CarPartInfo in Parts
						// must be non-null.
						Parts[_iter18].Write(oprot);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Decals != null && __isset.decals) {
				field.Name = "decals";
				field.Type = TType.Map;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I32, TType.List, Decals.Count));
					// Entries go out in dictionary enumeration order; Read rebuilds by key, so
					// that order carries no meaning.
					foreach (DecalView _iter19 in Decals.Keys)
					{
						oprot.WriteI32((int)_iter19);
						{
							// Each list must be non-null and hold no null layers, since its count
							// and elements are written unchecked.
							oprot.WriteListBegin(new TList(TType.Struct, Decals[_iter19].Count));
							foreach (DecalLayer _iter20 in Decals[_iter19])
							{
								_iter20.Write(oprot);
							}
							oprot.WriteListEnd();
						}
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as Customization;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Maps are compared by content through TCollections, not by reference.
			return ((__isset.underglow == other.__isset.underglow) && ((!__isset.underglow) || (System.Object.Equals(Underglow, other.Underglow))))
				&& ((__isset.tint == other.__isset.tint) && ((!__isset.tint) || (System.Object.Equals(Tint, other.Tint))))
				&& ((__isset.parts == other.__isset.parts) && ((!__isset.parts) || (TCollections.Equals(Parts, other.Parts))))
				&& ((__isset.decals == other.__isset.decals) && ((!__isset.decals) || (TCollections.Equals(Decals, other.Decals))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Reference fields add 0 when unset or null, so hashing never dereferences null.
				hashcode = (hashcode * 397) ^ ((!__isset.underglow) ? 0 : (Underglow == null ? 0 : Underglow.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.tint) ? 0 : (Tint == null ? 0 : Tint.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.parts) ? 0 : TCollections.GetHashCode(Parts));
				hashcode = (hashcode * 397) ^ ((!__isset.decals) ? 0 : TCollections.GetHashCode(Decals));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("Customization(");
			bool __first = true;
			// ToString uses the same null-and-flag test as Write, so it shows exactly the fields
			// that would be sent.
			if (Underglow != null && __isset.underglow) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Underglow: ");
				__sb.Append(Underglow);
			}
			if (Tint != null && __isset.tint) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Tint: ");
				__sb.Append(Tint);
			}
			if (Parts != null && __isset.parts) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Parts: ");
				__sb.Append(Parts);
			}
			if (Decals != null && __isset.decals) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Decals: ");
				__sb.Append(Decals);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
