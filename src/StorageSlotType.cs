/// <summary>
/// Lists the states a storage slot can be in: empty, used or locked.
/// </summary>
public enum StorageSlotType { EmptySlot, UsedSlot, LockedSlot };
