/// <summary>
/// Lists the kinds of item an auction slot can hold.
/// </summary>
public enum AuctionItemType { SaleItem, EmptySlotItem, LockedItem, CommonItem };
