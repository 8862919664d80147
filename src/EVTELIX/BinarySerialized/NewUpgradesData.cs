/*
 * Tracks which upgrade blueprints in a profile's inventory are new to the player, and counts them
 * per car, category and unit. oldBlueprints holds the ids already seen and is the only state
 * written in binary or Thrift form. Update fills newBlueprints with each blueprint item whose id
 * is not in that set. Read restores the seen ids and then calls Update, and the mark, unmark and
 * wipe methods adjust single items.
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
	class BlueprintData
	{
		public UpgradeCategory Category;
		public UpgradeUnit Unit;
		public int InventoryItemId;
		public int CarId;

		public BlueprintData(InventoryItem item)
		{
			// Expects an item whose UpgradeBlueprint is set; the category, unit and car id are
			// copied from it.
			var blueprint = item.UpgradeBlueprint;
			Category = blueprint.Category;
			Unit = blueprint.Unit;
			InventoryItemId = item.Id;
			CarId = blueprint.CarId;
		}

		public bool Equals(InventoryItem item)
		{
			return item.Id == InventoryItemId && item.__isset.upgradeBlueprint;
		}

		public bool Equals(BlueprintData item)
		{
			return InventoryItemId == item.InventoryItemId;
		}

		public String ToString()
		{
			return "BlueprintData car:" + CarId + " : " + Category.ToString() + " " + Unit.ToString();
		}
	}

	public class NewUpgradesData : IBinarySerializable
	{
		private List<BlueprintData> newBlueprints;
		private HashSet<int> oldBlueprints;

		public NewUpgradesData()
		{
			newBlueprints = new List<BlueprintData>();
			oldBlueprints = new HashSet<int>();
		}

		public NewUpgradesData(Profile profile)
			: this()
		{
			Update(profile);
		}

		public void Read (BinaryReader reader, Profile profile)
		{
			// Null when the profile has no inventory list, so every stored id is kept; otherwise
			// ids of items no longer in the inventory are dropped.
			var curItemsIdsInInventory = profile.__isset.inventoryItems ? profile.InventoryItems.Select(it => it.Id).ToArray() : null;

			var count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				var itemId = reader.ReadInt32();
				// проверка для обратной совместимости
				if (curItemsIdsInInventory == null || curItemsIdsInInventory.Contains(itemId))
				{
					oldBlueprints.Add(itemId);
				}
			}
			Update(profile);
		}

		public void Read (List<int> newUpgrades, Profile profile)
		{
			var itemsIdsInInventory = newUpgrades;
			var curItemsIdsInInventory = profile.__isset.inventoryItems ? profile.InventoryItems.Select(it => it.Id).ToArray() : null;

			for (int i = 0; i < itemsIdsInInventory.Count; i++)
			{
				var itemId = itemsIdsInInventory[i];
				// проверка для обратной совместимости
				if (curItemsIdsInInventory == null || curItemsIdsInInventory.Contains(itemId))
				{
					oldBlueprints.Add(itemId);
				}
			}
			Update(profile);
		}

		public List<int> GetThriftData()
		{
			return oldBlueprints.ToList();
		}

		public void Update(Profile profile)
		{
			if (!profile.__isset.inventoryItems)
				return;
			
			// Unlike NewStorageItemsData.Update, this takes no baseline, so on a fresh object
			// every blueprint in the inventory becomes new.
			foreach (var item in profile.InventoryItems)
			{
				if (item.__isset.upgradeBlueprint && !oldBlueprints.Contains(item.Id) && !newBlueprints.Exists(it => it.Equals(item)))
				{
					newBlueprints.Add(new BlueprintData(item));
				}
			}
		}

		public void UnMarkBlueprint(InventoryItem item)
		{
			UnMarkBlueprint(item.Id);
		}

		public void UnMarkBlueprint(int inventoryItemId)
		{
			oldBlueprints.Add(inventoryItemId);
			// Matches by id alone, whatever kind of item it is.
			newBlueprints.RemoveAll(it => it.InventoryItemId.Equals(inventoryItemId));
		}

		public void WipeBlueprint(InventoryItem item)
		{
			// Removes the item from the new list without marking it as seen, so a later Update
			// adds it back while it is still in the inventory.
			newBlueprints.RemoveAll(it => it.Equals(item));
		}

		public void MarkBlueprintAsNew(InventoryItem item)
		{
			if (!oldBlueprints.Contains(item.Id))
				return;
			
			oldBlueprints.Remove(item.Id);
			newBlueprints.Add(new BlueprintData(item));
		}

		public int NewBlueprintsCount(int carId, UpgradeCategory category, UpgradeUnit unit)
		{
			return newBlueprints.Count(it => it.CarId == carId && it.Category == category && it.Unit == unit);
		}

		public bool IsNew(InventoryItem item)
		{
			// True for any item whose id is not in oldBlueprints, whether or not it is a
			// blueprint; newBlueprints is not consulted.
			return !oldBlueprints.Contains(item.Id);
		}

		public void GetBinaryData (BinaryWriter writer)
		{
			writer.Write(oldBlueprints.Count);
			foreach (var id in oldBlueprints)
			{
				writer.Write(id);
			}
		}

		public String ToString()
		{
			StringBuilder sb = new StringBuilder(newBlueprints.Count + 1);
			sb.AppendLine(oldBlueprints.ToString());
			foreach (var it in newBlueprints)
			{
				sb.AppendLine(it.ToString());
			}
			return sb.ToString();
		}
	}
}
