/*
 * Groups an inventory item, a lock flag and a car into one holder; the constructor sets all three,
 * each settable later.
 */
using UnityEngine;
using EVTELIX.Network.Thrift.Model;


public class StorageItem
{
	public StorageItem(InventoryItem inventoryItem, bool isLocked, EVTELIX.Cars.Car car)
	{
		InventoryItem = inventoryItem;
		IsLocked= isLocked;
		Car = car;
	}
	
	public InventoryItem InventoryItem {get; set;}
	public bool IsLocked {get; set;}
	public EVTELIX.Cars.Car Car {get; set;}
}
