using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class CrewMechanicReworkBlueprintResponse : TBase
	{
		/// <summary>
		/// Single optional InventoryItem struct under Thrift ID 1. A wrong wire type for it is
		/// skipped, leaving it unset.
		/// </summary>
		private InventoryItem _inventoryItem;

		public InventoryItem InventoryItem
		{
			get
			{
				return _inventoryItem;
			}
			set
			{
				__isset.inventoryItem = true;
				this._inventoryItem = value;
			}
		}

		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool inventoryItem;
		}

		public CrewMechanicReworkBlueprintResponse() {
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
							// A new instance is created on each read, so a repeated ID 1 keeps
							// only the last item.
							InventoryItem = new InventoryItem();
							InventoryItem.Read(iprot);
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
			TStruct struc = new TStruct("CrewMechanicReworkBlueprintResponse");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// A null item is not written even when flagged.
			if (InventoryItem != null && __isset.inventoryItem) {
				field.Name = "inventoryItem";
				field.Type = TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				InventoryItem.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override bool Equals(object that) {
			var other = that as CrewMechanicReworkBlueprintResponse;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// A flag mismatch alone makes two instances unequal. When both are flagged,
			// InventoryItem's own Equals decides.
			return ((__isset.inventoryItem == other.__isset.inventoryItem) && ((!__isset.inventoryItem) || (System.Object.Equals(InventoryItem, other.InventoryItem))));
		}

		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.inventoryItem) ? 0 : (InventoryItem == null ? 0 : InventoryItem.GetHashCode()));
			}
			return hashcode;
		}

		public override string ToString() {
			var __sb = new TStringBuilder("CrewMechanicReworkBlueprintResponse(");
			bool __first = true;
			if (InventoryItem != null && __isset.inventoryItem) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("InventoryItem: ");
				__sb.Append(InventoryItem);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
