using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	/// <summary>A bonus of a VIP level: the percent it adds to the listed products' amount or VIP points.</summary>
	[Serializable]
	public partial class VipBonus : TBase
	{
		private VipBonusType _type;
		private int _percent;
		private List<string> _productIds;

		public VipBonusType Type
		{
			get
			{
				return _type;
			}
			set
			{
				__isset.type = true;
				this._type = value;
			}
		}

		public int Percent
		{
			get
			{
				return _percent;
			}
			set
			{
				__isset.percent = true;
				this._percent = value;
			}
		}

		public List<string> ProductIds
		{
			get
			{
				return _productIds;
			}
			set
			{
				__isset.productIds = true;
				this._productIds = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool type;
			public bool percent;
			public bool productIds;
		}

		public VipBonus() {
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
						if (field.Type == TType.I32) {
							// Any int is accepted; a number outside VipBonusType is kept and
							// written back unchanged.
							Type = (VipBonusType)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							// Percent is taken as sent; no range is checked here.
							Percent = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.List) {
							{
								// Replaces the whole list, keeping the input order and any
								// duplicates.
								ProductIds = new List<string>();
								TList _list173 = iprot.ReadListBegin();
								// The count comes from the list header. A count of 0 gives an
								// empty list that is still marked set.
								for( int _i173 = 0; _i173 < _list173.Count; ++_i173)
								{
									string _elem173;
									_elem173 = iprot.ReadString();
									ProductIds.Add(_elem173);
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
			TStruct struc = new TStruct("VipBonus");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			if (__isset.type) {
				field.Name = "type";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Type);
				oprot.WriteFieldEnd();
			}
			if (__isset.percent) {
				field.Name = "percent";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Percent);
				oprot.WriteFieldEnd();
			}
			// An empty list is still written; only a null or unset list is left out.
			if (ProductIds != null && __isset.productIds) {
				field.Name = "productIds";
				field.Type = TType.List;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.String, ProductIds.Count));
					// Elements go out in list order, so the receiver sees the same order.
					foreach (string _iter174 in ProductIds)
					{
						oprot.WriteString(_iter174);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as VipBonus;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A Percent set to 0 differs from an unset one. ProductIds compare element by element
			// in order, not by reference.
			return ((__isset.type == other.__isset.type) && ((!__isset.type) || (System.Object.Equals(Type, other.Type))))
				&& ((__isset.percent == other.__isset.percent) && ((!__isset.percent) || (System.Object.Equals(Percent, other.Percent))))
				&& ((__isset.productIds == other.__isset.productIds) && ((!__isset.productIds) || (TCollections.Equals(ProductIds, other.ProductIds))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			// Each field folds in as hashcode*397 ^ its hash, so field order changes the result.
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.type) ? 0 : Type.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.percent) ? 0 : Percent.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.productIds) ? 0 : TCollections.GetHashCode(ProductIds));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("VipBonus(");
			bool __first = true;
			if (__isset.type) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Type: ");
				__sb.Append(Type);
			}
			if (__isset.percent) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Percent: ");
				__sb.Append(Percent);
			}
			if (ProductIds != null && __isset.productIds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ProductIds: ");
				__sb.Append(ProductIds);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
