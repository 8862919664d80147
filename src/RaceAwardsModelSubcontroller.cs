/*
 * Shows the rewards of a race as a row of icons, and hides the whole row when there is no award
 * model or nothing to show. rewardCount records whether any icon was turned on: funds, team
 * points, consumables, blueprint or coupon. For numeric rewards, each block enables its icon,
 * writes the amount and re-lays out that icon. The row's horizontal fill layout is forced once at
 * the end, after every icon has been toggled.
 */
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using N2O.UI;
using NguiLayouts;
using UnityEngine;
using UnityEngine.UI;

public class RaceAwardsModelSubcontroller : MonoBehaviour {

	[SerializeField] private GameObject raceRewardFunds;
	[SerializeField] private GameObject raceRewardTeamPoints;
	[SerializeField] private GameObject raceRewardConsumableTransmission;
	[SerializeField] private GameObject raceRewardConsumableEngine;
	[SerializeField] private GameObject raceRewardConsumableWeight;
	[SerializeField] private GameObject raceRewardConsumableNitro;
	[SerializeField] private GameObject raceRewardConsumableTires;
	[SerializeField] private GameObject raceRewardConsumablesAll;
	[SerializeField] private GameObject raceRewardBlueprint;
	[SerializeField] private GameObject raceRewardCoupon;

	public void UpdateAwards(RaceAwardsModel awards) {
		// A null model hides the row and skips all icon updates.
		if (awards == null) {
			gameObject.SetActive(false);
		}
		else {
			gameObject.SetActive(true);
			var rewardCount = false;

			//Prizes
			var prize = awards.RacePrize;

			if (prize > 0) { rewardCount = true; }
			raceRewardFunds.SetActive(prize > 0);
			// The label and layout are updated even when the funds icon is hidden; the amount is
			// printed without decimals.
			raceRewardFunds.GetComponentInChildren<UILabel>().text = prize.ToString("0");
			raceRewardFunds.GetComponent<NguiLayoutResizeAndFillHorizontal>().ForceExecute();

			//Team points
			if (awards.HaveTeamPointsPrize) {
				rewardCount = true;
				raceRewardTeamPoints.SetActive(true);
				raceRewardTeamPoints.GetComponentInChildren<UILabel>().text = awards.TeamPointsPrize.ToString("0");
				raceRewardTeamPoints.GetComponent<NguiLayoutResizeAndFillHorizontal>().ForceExecute();
			}
			else {
				raceRewardTeamPoints.SetActive(false);
			}

			//Consumables
			var allConsumablesAvailable = awards.RewardConsumables.ContainsKey(Consumable.TRANSMISSION_UPGRADE_KIT) &&
										  awards.RewardConsumables.ContainsKey(Consumable.ENGINE_UPGRADE_KIT) &&
										  awards.RewardConsumables.ContainsKey(Consumable.WEIGHT_REDUCTION_KIT) &&
										  awards.RewardConsumables.ContainsKey(Consumable.NITROUS_KIT) &&
										  awards.RewardConsumables.ContainsKey(Consumable.TIRE_PREP);

			// When all five kits are awarded, one combined icon replaces the five separate ones.
			if (allConsumablesAvailable) {
				rewardCount = true;
				raceRewardConsumablesAll.SetActive(true);
				raceRewardConsumableTransmission.SetActive(false);
				raceRewardConsumableEngine.SetActive(false);
				raceRewardConsumableWeight.SetActive(false);
				raceRewardConsumableNitro.SetActive(false);
				raceRewardConsumableTires.SetActive(false);
			}
			else {
				raceRewardConsumablesAll.SetActive(false);
			
				raceRewardConsumableTransmission.SetActive(awards.RewardConsumables.ContainsKey(Consumable.TRANSMISSION_UPGRADE_KIT));
				raceRewardConsumableEngine.SetActive(awards.RewardConsumables.ContainsKey(Consumable.ENGINE_UPGRADE_KIT));
				raceRewardConsumableWeight.SetActive(awards.RewardConsumables.ContainsKey(Consumable.WEIGHT_REDUCTION_KIT));
				raceRewardConsumableNitro.SetActive(awards.RewardConsumables.ContainsKey(Consumable.NITROUS_KIT));
				raceRewardConsumableTires.SetActive(awards.RewardConsumables.ContainsKey(Consumable.TIRE_PREP));
			
				//Check if at least one item is available
				if (awards.RewardConsumables.ContainsKey(Consumable.TRANSMISSION_UPGRADE_KIT) ||
					awards.RewardConsumables.ContainsKey(Consumable.ENGINE_UPGRADE_KIT) ||
					awards.RewardConsumables.ContainsKey(Consumable.WEIGHT_REDUCTION_KIT) ||
					awards.RewardConsumables.ContainsKey(Consumable.NITROUS_KIT) ||
					awards.RewardConsumables.ContainsKey(Consumable.TIRE_PREP)) {
					rewardCount = true;
				}
			}

			//Extra awards
			raceRewardBlueprint.SetActive(awards.HaveBlueprintPrize);
			// The coupon icon is optional and is toggled only when assigned.
			if (raceRewardCoupon != null) { raceRewardCoupon.SetActive(awards.CustomizationCouponsPrize > 0); }
			if (awards.HaveBlueprintPrize || awards.CustomizationCouponsPrize > 0) { rewardCount = true; }
			
			// The layout is forced only after all icons are toggled, so it works on the final set
			// of active icons; with no reward the row is hidden instead.
			if (rewardCount) {
				GetComponent<NguiLayoutFillHorizontal>().ForceExecute();
			}
			else {
				gameObject.SetActive(false);
			}
		}
	}
}
