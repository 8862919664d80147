using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class PrizeAwardResult : TBase
	{
		/// <summary>
		/// Wire struct with three optional fields: field 1 is the collected Prize, field 2 a list
		/// of InventoryItem, field 3 the full Prize. Only fields whose __isset flag is true are
		/// written, compared or hashed.
		/// </summary>
		private Prize _collectedPrize;
		private List<InventoryItem> _pendingInventoryItems;
		private Prize _fullPrize;

		public Prize CollectedPrize
		{
			get
			{
				return _collectedPrize;
			}
			// Assigning null still marks the field as set. Write and ToString then skip it, but
			// Equals still treats it as present.
			set
			{
				__isset.collectedPrize = true;
				this._collectedPrize = value;
			}
		}

		public List<InventoryItem> PendingInventoryItems
		{
			get
			{
				return _pendingInventoryItems;
			}
			set
			{
				__isset.pendingInventoryItems = true;
				this._pendingInventoryItems = value;
			}
		}

		public Prize FullPrize
		{
			get
			{
				return _fullPrize;
			}
			set
			{
				__isset.fullPrize = true;
				this._fullPrize = value;
			}
		}

		/// <summary>
		/// The flags start false and only the setters raise them, so a field skipped during Read
		/// stays unset.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool collectedPrize;
			public bool pendingInventoryItems;
			public bool fullPrize;
		}

		public PrizeAwardResult() {
		}

		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			// Reads until the stop marker. A field with an unknown ID or an unexpected wire type
			// is skipped instead of failing the read.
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
							CollectedPrize = new Prize();
							CollectedPrize.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.List) {
							{
								// A new list is created even when the wire count is zero, so an
								// empty list still counts as set and is written back with count 0.
								// A repeated field 2 replaces the earlier list.
								PendingInventoryItems = new List<InventoryItem>();
								TList _list75 = iprot.ReadListBegin();
								for( int _i75 = 0; _i75 < _list75.Count; ++_i75)
								{
									InventoryItem _elem75;
									_elem75 = new InventoryItem();
									_elem75.Read(iprot);
									PendingInventoryItems.Add(_elem75);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.Struct) {
							FullPrize = new Prize();
							FullPrize.Read(iprot);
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
			TStruct struc = new TStruct("PrizeAwardResult");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// Both checks are needed: the setter accepts null, and calling Write on a null Prize
			// would throw.
			if (CollectedPrize != null && __isset.collectedPrize) {
				field.Name = "collectedPrize";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				CollectedPrize.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (PendingInventoryItems != null && __isset.pendingInventoryItems) {
				field.Name = "pendingInventoryItems";
				field.Type = TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, PendingInventoryItems.Count));
					foreach (InventoryItem _iter76 in PendingInventoryItems)
					{
						_iter76.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (FullPrize != null && __isset.fullPrize) {
				field.Name = "fullPrize";
				field.Type = TType.Struct;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				FullPrize.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as PrizeAwardResult;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// An unset field only equals another unset field. The lists are compared through
			// TCollections rather than by reference.
			return ((__isset.collectedPrize == other.__isset.collectedPrize) && ((!__isset.collectedPrize) || (System.Object.Equals(CollectedPrize, other.CollectedPrize))))
				&& ((__isset.pendingInventoryItems == other.__isset.pendingInventoryItems) && ((!__isset.pendingInventoryItems) || (TCollections.Equals(PendingInventoryItems, other.PendingInventoryItems))))
				&& ((__isset.fullPrize == other.__isset.fullPrize) && ((!__isset.fullPrize) || (System.Object.Equals(FullPrize, other.FullPrize))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				// Each step multiplies by 397 and XORs in the next field. An unset or null field
				// adds 0, and overflow wraps inside unchecked.
				hashcode = (hashcode * 397) ^ ((!__isset.collectedPrize) ? 0 : (CollectedPrize == null ? 0 : CollectedPrize.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.pendingInventoryItems) ? 0 : TCollections.GetHashCode(PendingInventoryItems));
				hashcode = (hashcode * 397) ^ ((!__isset.fullPrize) ? 0 : (FullPrize == null ? 0 : FullPrize.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("PrizeAwardResult(");
			bool __first = true;
			if (CollectedPrize != null && __isset.collectedPrize) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CollectedPrize: ");
				__sb.Append(CollectedPrize);
			}
			if (PendingInventoryItems != null && __isset.pendingInventoryItems) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PendingInventoryItems: ");
				__sb.Append(PendingInventoryItems);
			}
			if (FullPrize != null && __isset.fullPrize) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("FullPrize: ");
				__sb.Append(FullPrize);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
