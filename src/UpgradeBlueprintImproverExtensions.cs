using EVTELIX.Network.Thrift.Model;

public static class UpgradeBlueprintImproverExtensions
{
	/// <summary>
	/// The stars an improver card shows: an upgrade improver its type's value plus one (UPGRADE_1
	/// one, UPGRADE_2 two), a modify improver its value minus one (MODIFY_1 one to MODIFY_4 four),
	/// as VMNewStorage counts them.
	/// </summary>
	public static int GetImproverStars(this UpgradeBlueprintImprover improver)
	{
		if (improver.Type == UpgradeBlueprintImproverType.UPGRADE_1 || improver.Type == UpgradeBlueprintImproverType.UPGRADE_2)
		{
			return (int)improver.Type + 1;
		}
		return (int)improver.Type - 1;
	}
}
