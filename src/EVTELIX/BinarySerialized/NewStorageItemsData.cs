/*
 * Tracks which upgrade blueprint and blueprint improver items in a profile's inventory the player
 * has not yet seen. Ids already seen are kept in oldItems, and only that set is written to the
 * binary stream or the Thrift list. Update rebuilds newItems from the profile, adding each
 * qualifying item whose id is not in oldItems. The Read methods restore oldItems and then call
 * Update, while the mark and unmark methods move single items between the two sets.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using N2O.Util;

namespace EVTELIX.BinarySerialized
{
	using Profile = EVTELIX.Network.Thrift.Model.Profile;
	class StorageItemData
	{
		public int InventoryItemId;
		public int CarId;

		public StorageItemData(InventoryItem item)
		{
			InventoryItemId = item.Id;
			// Takes the car id from the blueprint when one is set and from the improver otherwise,
			// so the item must carry one of the two.
			CarId = item.__isset.upgradeBlueprint ? item.UpgradeBlueprint.CarId : item.UpgradeBlueprintImprover.CarId;
		}

		public bool Equals(InventoryItem item)
		{
			// Matches by id, and only for an item that is a blueprint or an improver.
			return item.Id == InventoryItemId && (item.__isset.upgradeBlueprint || item.__isset.upgradeBlueprintImprover);
		}

		public bool Equals(StorageItemData item)
		{
			return InventoryItemId == item.InventoryItemId;
		}

		public string ToString()
		{
			return "Storage item car:" + CarId + " : inventory id " + InventoryItemId;
		}
	}

	public class NewStorageItemsData : IBinarySerializable
	{
		private List<StorageItemData> newItems;
		private HashSet<int> oldItems;

		public NewStorageItemsData()
		{
			newItems = new List<StorageItemData>();
			oldItems = new HashSet<int>();
		}

		public NewStorageItemsData(Profile profile)
			: this()
		{
			Update(profile);
		}

		public void Read (BinaryReader reader, Profile profile)
		{
			// Null when the profile has no inventory list; every stored id is then kept, and
			// otherwise ids no longer in the inventory are dropped.
			var curItemsIdsInInventory = profile.__isset.inventoryItems ? profile.InventoryItems.Select(it => it.Id).ToArray() : null;

			var count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				var itemId = reader.ReadInt32();
				// проверка для обратной совместимости
				if (curItemsIdsInInventory == null || curItemsIdsInInventory.Contains(itemId))
				{
					oldItems.Add(itemId);
				}
			}
			Update(profile);
		}

		public void Read (List<int> newStorageItems, Profile profile)
		{
			var itemsIdsInInventory = newStorageItems;
			var curItemsIdsInInventory = profile.__isset.inventoryItems ? profile.InventoryItems.Select(it => it.Id).ToArray() : null;

			for (int i = 0; i < itemsIdsInInventory.Count; i++)
			{
				var itemId = itemsIdsInInventory[i];
				// проверка для обратной совместимости
				if (curItemsIdsInInventory == null || curItemsIdsInInventory.Contains(itemId))
				{
					oldItems.Add(itemId);
				}
			}
			Update(profile);
		}

		public List<int> GetThriftData()
		{
			return oldItems.ToList();
		}
					
		public void Update(Profile profile)
		{
			// When nothing is marked as seen yet, every current inventory item is taken as seen
			// first, so the first Update on a fresh object reports nothing as new.
			if (oldItems.Count == 0 && profile.InventoryItems != null)
			{
				foreach (var item in profile.InventoryItems)
				{
					oldItems.Add(item.Id);
				}
			}

			if (profile.__isset.inventoryItems)
			{
				foreach (var inventoryItem in profile.InventoryItems)
				{
					// проверяем только улушки
					if (inventoryItem.__isset.upgradeBlueprint || inventoryItem.__isset.upgradeBlueprintImprover)
					{
						// The Exists check stops repeated Update calls from adding the same id
						// twice.
						if (!oldItems.Contains(inventoryItem.Id) && !newItems.Exists(it => it.Equals(inventoryItem)))
						{
							newItems.Add(new StorageItemData(inventoryItem));
						}
					}
				}
			}
		}

		public void UnMarkStorageItem(InventoryItem item)
		{
			oldItems.Add(item.Id);
			newItems.RemoveAll(it => it.Equals(item));
		}

		public void MarkStorageItemAsNew(InventoryItem item)
		{
			if (!oldItems.Contains(item.Id))
				return;
			
			oldItems.Remove(item.Id);
			newItems.Add(new StorageItemData(item));
		}

		public int NewStorageItemsCount(int carId)
		{
			return newItems.Count(it => it.CarId == carId);
		}

		public bool IsNew(InventoryItem item)
		{
			// False while oldItems is empty.
			return oldItems.Count > 0 && newItems.Exists(it => it.Equals(item));
		}

		public void GetBinaryData (BinaryWriter writer)
		{
			// Writes a count followed by each seen id as 32-bit ints, the layout that
			// Read(BinaryReader, Profile) expects.
			writer.Write(oldItems.Count);
			foreach (var id in oldItems)
			{
				writer.Write(id);
			}
		}

		public String ToString()
		{
			StringBuilder sb = new StringBuilder(newItems.Count + 1);
			sb.AppendLine(oldItems.ToString());
			foreach (var it in newItems)
			{
				sb.AppendLine(it.ToString());
			}
			return sb.ToString();
		}
	}
}
