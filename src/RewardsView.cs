/*
 * Fills a rewards panel from race award data: funds, team points, consumable icons and a blueprint
 * icon. It then forces the NGUI layouts to rebuild around whatever is now visible. Several fields
 * are optional and are checked before use, so a prefab can omit team points, consumables or the
 * blueprint. ApplyAwards is the single entry point, and DisableConsumables resets every consumable
 * icon before the current set is shown.
 */
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using NguiLayouts;
using UnityEngine;

public partial class RewardsView : MonoBehaviour
{
    [SerializeField]
    private UILocalize labelTitle;

    [SerializeField]
    private GameObject objectFunds;
    [SerializeField]
    private UILabel labelFunds;

    [SerializeField]
    private GameObject objectTeamPoints;
    [SerializeField]
    private UILabel labelTeamPoints;
    
    [SerializeField]
    private GameObject consumableIconALL;
    [SerializeField]
    private GameObject consumableIconEngineUpgradeKit;
    [SerializeField]
    private GameObject consumableIconForcedInductionKit;
    [SerializeField]
    private GameObject consumableIconChipTuning;
    [SerializeField]
    private GameObject consumableIconTransmissionUpgradeKit;
    [SerializeField]
    private GameObject consumableIconTirePrep;
    [SerializeField]
    private GameObject consumableIconChassisUpgradeKit;
    [SerializeField]
    private GameObject consumableIconNitrousKit;
    [SerializeField]
    private GameObject consumableIconWeightReductionKit;

    [SerializeField]
	private GameObject blueprintIcon;

    [SerializeField]
    private NguiLayout baseLayout;

    [SerializeField]
    private NguiLayout layoutTeamPoints;

    [SerializeField]
    private NguiLayout consumableLayout;

    /// <summary>
    /// Returns at once when the view is null or inactive. A null award hides funds and consumables
    /// and returns before team points, blueprint and layouts are touched, so those keep their
    /// previous state.
    /// </summary>
    public void ApplyAwards(RaceAwardsModel awardsData)
    {
        if (this.IsNullOrInactive())
        {
            return;
        }

        if (labelTitle != null)
        {
            // Refreshes the title's localized text on each call.
            labelTitle.OnLocalize();
        }
        if (awardsData == null)
        {
            objectFunds.SetActive(false);
            DisableConsumables();
            return;
        }
        // Funds are hidden when the prize is zero, but the label is written either way, formatted
        // without decimals.
        objectFunds.SetActive(awardsData.RacePrize > 0);
        labelFunds.text = awardsData.RacePrize.ToString("0");

        // This block depends only on objectTeamPoints, so a prefab that assigns it must also
        // assign labelTeamPoints and layoutTeamPoints.
        if (objectTeamPoints != null)
        {
            objectTeamPoints.SetActive(awardsData.HaveTeamPointsPrize);
            labelTeamPoints.text = awardsData.TeamPointsPrize.ToString("0");
            layoutTeamPoints.ForceExecute();
        }

        // Consumables are handled only when the ALL icon is assigned; all icons are cleared first
        // so icons from a previous call do not linger.
        if (consumableIconALL != null)
        {
            DisableConsumables();
            if (awardsData.RewardConsumables != null && awardsData.RewardConsumables.Count > 0)
            {
                // Five or more consumable kinds collapse into the single ALL icon instead of
                // individual icons.
                if (awardsData.RewardConsumables.Count >= 5)
                {
                    if(!consumableIconALL.IsNull())
                        consumableIconALL.SetActive(true);
                }
                else
                {
                    // With one to four kinds, each icon shows only if its kind is a key in the
                    // reward map, e.g. an engine kit and a nitrous kit turn on exactly those two
                    // icons; the forced induction, chip tuning and chassis icons stay off here.
                    if (!consumableIconEngineUpgradeKit.IsNull())
                        consumableIconEngineUpgradeKit.SetActive(awardsData.RewardConsumables.ContainsKey(Consumable.ENGINE_UPGRADE_KIT));
                    if (!consumableIconTransmissionUpgradeKit.IsNull())
                        consumableIconTransmissionUpgradeKit.SetActive(awardsData.RewardConsumables.ContainsKey(Consumable.TRANSMISSION_UPGRADE_KIT));
                    if (!consumableIconTirePrep.IsNull())
                        consumableIconTirePrep.SetActive(awardsData.RewardConsumables.ContainsKey(Consumable.TIRE_PREP));
                    if (!consumableIconNitrousKit.IsNull())
                        consumableIconNitrousKit.SetActive(awardsData.RewardConsumables.ContainsKey(Consumable.NITROUS_KIT));
                    if (!consumableIconWeightReductionKit.IsNull())
                        consumableIconWeightReductionKit.SetActive(awardsData.RewardConsumables.ContainsKey(Consumable.WEIGHT_REDUCTION_KIT));
                }
            }
        }

		// The blueprint icon follows the award flag only when the icon is assigned.
		if (blueprintIcon != null)
		{
			blueprintIcon.SetActive(awardsData.HaveBlueprintPrize);
		}

        // Layouts are rebuilt after every visibility change so they arrange only the icons now
        // active; the consumable layout runs before the base layout.
        if (consumableLayout != null)
        {
            consumableLayout.ForceExecute();
        }
        
        baseLayout.ForceExecute();
    }

    /// <summary>
    /// Turns off all nine consumable icons and skips any that are not assigned.
    /// </summary>
    private void DisableConsumables()
    {
        if (!consumableIconForcedInductionKit.IsNull())
            consumableIconForcedInductionKit.SetActive(false);
        if (!consumableIconChipTuning.IsNull())
            consumableIconChipTuning.SetActive(false);
        if (!consumableIconChassisUpgradeKit.IsNull())
            consumableIconChassisUpgradeKit.SetActive(false);
        if (!consumableIconALL.IsNull())
            consumableIconALL.SetActive(false);
        if (!consumableIconEngineUpgradeKit.IsNull())
            consumableIconEngineUpgradeKit.SetActive(false);
        if (!consumableIconTransmissionUpgradeKit.IsNull())
            consumableIconTransmissionUpgradeKit.SetActive(false);
        if (!consumableIconTirePrep.IsNull())
            consumableIconTirePrep.SetActive(false);
        if (!consumableIconNitrousKit.IsNull())
            consumableIconNitrousKit.SetActive(false);
        if (!consumableIconWeightReductionKit.IsNull())
            consumableIconWeightReductionKit.SetActive(false);
    }
}
