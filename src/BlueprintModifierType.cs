using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The improvers that modify (re-roll) a blueprint, by the value of their UpgradeBlueprintImproverType.
/// </summary>
public enum BlueprintModifierType
{
	MODIFY_1 = (int)UpgradeBlueprintImproverType.MODIFY_1,
	MODIFY_2 = (int)UpgradeBlueprintImproverType.MODIFY_2,
	MODIFY_3 = (int)UpgradeBlueprintImproverType.MODIFY_3,
	MODIFY_4 = (int)UpgradeBlueprintImproverType.MODIFY_4
}
