using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PurchaseProducts : TBase
	{
		/// <summary>
		/// Each setter also raises the matching isset flag, even when the value assigned is null.
		/// </summary>
		private List<PurchaseProduct> _products;
		private bool _specialTabEnabled;

		public List<PurchaseProduct> Products
		{
			get
			{
				return _products;
			}
			set
			{
				__isset.products = true;
				this._products = value;
			}
		}

		public bool SpecialTabEnabled
		{
			get
			{
				return _specialTabEnabled;
			}
			set
			{
				__isset.specialTabEnabled = true;
				this._specialTabEnabled = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool products;
			public bool specialTabEnabled;
		}

		public PurchaseProducts() {
		}

		/// <summary>
		/// Fields are matched by ID, not by position, so they may arrive in any order. The loop
		/// ends only at a Stop field.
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
						// A field whose wire type doesn't match is skipped, which leaves Products
						// and its isset flag as they were.
						if (field.Type == TType.List) {
							{
								// A repeated field ID replaces the list instead of appending to
								// it.
								Products = new List<PurchaseProduct>();
								TList _list115 = iprot.ReadListBegin();
								for( int _i115 = 0; _i115 < _list115.Count; ++_i115)
								{
									PurchaseProduct _elem115;
									_elem115 = new PurchaseProduct();
									_elem115.Read(iprot);
									Products.Add(_elem115);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.Bool) {
							SpecialTabEnabled = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						// Unknown IDs are skipped whole, so extra fields from a sender don't break
						// this reader.
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("PurchaseProducts");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A null list with its flag set writes nothing, so after a round trip the reader sees
			// the field as unset.
			if (Products != null && __isset.products) {
				field.Name = "products";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					// The count goes into the header before any element is written. Changing the
					// list during the loop makes the enumeration throw.
					oprot.WriteListBegin(new TList(TType.Struct, Products.Count));
					foreach (PurchaseProduct _iter116 in Products)
					{
						_iter116.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.specialTabEnabled) {
				field.Name = "specialTabEnabled";
				field.Type = TType.Bool;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(SpecialTabEnabled);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PurchaseProducts;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.products == other.__isset.products) && ((!__isset.products) || (TCollections.Equals(Products, other.Products))))
				&& ((__isset.specialTabEnabled == other.__isset.specialTabEnabled) && ((!__isset.specialTabEnabled) || (System.Object.Equals(SpecialTabEnabled, other.SpecialTabEnabled))));
		}

		/// <summary>
		/// Example: with Products unset and SpecialTabEnabled true, the first step gives 0*397^0 =
		/// 0 and the second gives 0*397^1 = 1.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.products) ? 0 : TCollections.GetHashCode(Products));
				hashcode = (hashcode * 397) ^ ((!__isset.specialTabEnabled) ? 0 : SpecialTabEnabled.GetHashCode());
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PurchaseProducts(");
			bool __first = true;
			if (Products != null && __isset.products) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Products: ");
				__sb.Append(Products);
			}
			if (__isset.specialTabEnabled) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SpecialTabEnabled: ");
				__sb.Append(SpecialTabEnabled);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
