using System;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// OfflineClient's part of the auction and the bank: the player's own lots and the pending items
/// that wait in the bank for a free storage slot.
/// </summary>
public partial class OfflineClient
{
	/// <summary>
	/// Claims pending items into free storage slots.
	/// </summary>
	public override void TakePendingItem(List<int> pendingItems, Action onSuccess, Action<Exception> onFailure)
	{
		EVTELIX.Profile profile = settings_.Profile;
		int claimed = pendingItems != null ? pendingItems.Count : 0;
		if (claimed > profile.FreeStorageSlotsCount)
		{
			onFailure.Fire(new ClientServerException(ResponseError.CLIENT_MISBEHAVE_ERROR));
			return;
		}
		EVTELIX.Network.Thrift.Model.Profile updatedProfile = profile.Thrift;
		updatedProfile.Version = profile.Version + 1;
		MovePendingItems(updatedProfile, pendingItems);
		UpdateProfile(profile, updatedProfile, null, null);
		onSuccess.Fire();
	}

	/// <summary>
	/// Moves the given pending items of the profile into its inventory.
	/// </summary>
	internal static void MovePendingItems(EVTELIX.Network.Thrift.Model.Profile profile, List<int> pendingItems)
	{
		if (pendingItems == null || profile.PendingInventoryItems == null)
		{
			return;
		}
		if (profile.InventoryItems == null)
		{
			profile.InventoryItems = new List<InventoryItem>();
		}
		foreach (InventoryItem item in profile.PendingInventoryItems.FindAll(pending => pendingItems.Contains(pending.Id)))
		{
			profile.PendingInventoryItems.Remove(item);
			profile.InventoryItems.Add(item);
		}
	}

	/// <summary>
	/// The item leaves the inventory and becomes one of the player's lots at the given price; a
	/// slot price, when given, buys the market slot the lot takes.
	/// </summary>
	private void PutOnSale(int inventoryId, Price price, Price slotPrice, Action onSuccess, Action<Exception> onFailure)
	{
		EVTELIX.Profile profile = settings_.Profile;
		InventoryItem item = profile.InventoryItems.Find(inventoryItem => inventoryItem.Id == inventoryId);
		if (item == null)
		{
			onFailure.Fire(new ClientServerException(ResponseError.CLIENT_MISBEHAVE_ERROR));
			return;
		}
		if (slotPrice != null)
		{
			profile.PremiumFunds -= slotPrice.PremiumAmount;
			profile.Funds -= slotPrice.Amount;
			profile.MarketPurchasedSlots += 1;
		}
		profile.InventoryItems.Remove(item);
		if (profile.MarketItemsOnSale == null)
		{
			profile.MarketItemsOnSale = new List<MarketItem>();
		}
		profile.MarketItemsOnSale.Add(new MarketItem { InventoryItem = item, Price = price, UserId = profile.Id, Username = profile.Username });
		EVTELIX.Network.Thrift.Model.Profile updatedProfile = profile.Thrift;
		updatedProfile.Version = profile.Version + 1;
		UpdateProfile(profile, updatedProfile, null, null);
		onSuccess.Fire();
	}
}
