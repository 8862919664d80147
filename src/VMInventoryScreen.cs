/// <summary>
/// Inventory section kinds ending in None, followed by inventory tab kinds, each numbered from
/// zero.
/// </summary>
public enum InventorySectionType
{
	Blueprints,
	ReRolls,
	Upgrades,
	Consumables,
	Boosters,
	MechanicBlueprints,
	None
}
public enum InventoryTabType
{
	Market,
	Sale,
	Storage,
	Bank,
	Consumables,
	StorageBoosters,
	MarketBoosters,
	LoadingInfo
}
