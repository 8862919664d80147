/// <summary>
/// Enumerates three luxury product modes with explicit values 0 to 2.
/// </summary>
public enum LuxuryProductMode
{
	UnlockAll = 0,
	Subscription = 1,
	VipStatusPurchase = 2
}
