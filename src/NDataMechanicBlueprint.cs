/*
 * Wraps an inventory item as a blueprint selling entry, adding nothing to NDataSellingItem.
 */
using EVTELIX.Network.Thrift.Model;

public class NDataMechanicBlueprint : NDataSellingItem {
	public NDataMechanicBlueprint(InventoryItem inventoryItem) : base(inventoryItem) {
	}
}
