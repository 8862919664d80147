using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class CarCustomizations : TBase
	{
		private List<CustomizationColor> _stockTints;
		private List<CustomizationAsset> _decals;

		public List<CustomizationColor> StockTints
		{
			get
			{
				return _stockTints;
			}
			set
			{
				__isset.stockTints = true;
				this._stockTints = value;
			}
		}

		public List<CustomizationAsset> Decals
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
			public bool stockTints;
			public bool decals;
		}

		public CarCustomizations() {
		}

		/// <summary>
		/// Read never clears existing values or set flags first, so a field missing from the stream
		/// keeps whatever this instance already held.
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
						if (field.Type == TType.List) {
							{
								// A list on the wire replaces any earlier StockTints rather than
								// appending to it, and an empty wire list still marks the field as
								// set.
								StockTints = new List<CustomizationColor>();
								TList _list11 = iprot.ReadListBegin();
								for( int _i11 = 0; _i11 < _list11.Count; ++_i11)
								{
									CustomizationColor _elem11;
									_elem11 = new CustomizationColor();
									_elem11.Read(iprot);
									StockTints.Add(_elem11);
								}
								iprot.ReadListEnd();
							}
						} else { 
							// A field 1 that arrives with a non-list wire type is skipped, and
							// StockTints stays as it was.
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.List) {
							{
								Decals = new List<CustomizationAsset>();
								TList _list12 = iprot.ReadListBegin();
								for( int _i12 = 0; _i12 < _list12.Count; ++_i12)
								{
									CustomizationAsset _elem12;
									_elem12 = new CustomizationAsset();
									_elem12.Read(iprot);
									Decals.Add(_elem12);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped along with any nested content, which keeps the
					// stream aligned for the next field.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("CarCustomizations");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A list goes out only when it is both flagged and non-null, so a flagged null list is
			// written exactly as if it were unset.
			if (StockTints != null && __isset.stockTints) {
				field.Name = "stockTints";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, StockTints.Count));
					foreach (CustomizationColor _iter13 in StockTints)
					{
						_iter13.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Decals != null && __isset.decals) {
				field.Name = "decals";
				field.Type = TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Decals.Count));
					foreach (CustomizationAsset _iter14 in Decals)
					{
						_iter14.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			// The stop marker is what ends the reader's ReadFieldBegin loop.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CarCustomizations;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A field only matters when both sides agree on its set flag; the value of an unset
			// field is ignored, so an unset list compares equal whatever it holds.
			return ((__isset.stockTints == other.__isset.stockTints) && ((!__isset.stockTints) || (TCollections.Equals(StockTints, other.StockTints))))
				&& ((__isset.decals == other.__isset.decals) && ((!__isset.decals) || (TCollections.Equals(Decals, other.Decals))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// An unset list adds 0 here, which matches Equals ignoring unset contents.
				hashcode = (hashcode * 397) ^ ((!__isset.stockTints) ? 0 : TCollections.GetHashCode(StockTints));
				hashcode = (hashcode * 397) ^ ((!__isset.decals) ? 0 : TCollections.GetHashCode(Decals));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("CarCustomizations(");
			bool __first = true;
			if (StockTints != null && __isset.stockTints) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("StockTints: ");
				__sb.Append(StockTints);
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
