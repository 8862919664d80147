/*
 * Builds the prize row of a rumble from its place prizes and keeps bank-based amounts in step with
 * the number of participants. Init stores the place prizes, whether the entry cost is premium, the
 * cost and the commission. It also destroys the rewards it spawned before and spawns one reward
 * per shown place. Places with a bank percent get a funds or premium funds prize computed from the
 * bank; others get their configured prize. UpdatePrizes later recomputes the bank amounts for a
 * new participant count on the rewards already spawned, matched by index.
 */
using System;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class RumbleRewards : MonoBehaviour
{
    [Inject]
    private RewardsManager rewardsManager;

    [SerializeField]
    private List<GameObject> prizesSlotsGO;

    [SerializeField]
    private List<RectTransform> prizesTransforms;

    private List<PlacePrize> placePrizes = new List<PlacePrize>();
    private bool isPremium;
    private int participationAmount;
    private int commission;
    /// <summary>
    /// Spawned rewards in place order; UpdatePrizes uses the same index for this list and for
    /// placePrizes.
    /// </summary>
    private List<AbstractRewardController> miniRewards = new List<AbstractRewardController>();

    public void Init(Rumble rumble, int numberOfParticipants, bool hideUnusedPrizesSlots = false)
    {
        this.Inject();
        ClearRewards();
        placePrizes = rumble.PlacePrizes;
        isPremium = rumble.ParticipationCost.PremiumAmount > 0;
        // A premium cost takes priority; otherwise the regular amount is used.
        participationAmount = isPremium ? rumble.ParticipationCost.PremiumAmount : rumble.ParticipationCost.Amount;
        commission = rumble.CommissionPercent;       
        CreatePrizes(numberOfParticipants, hideUnusedPrizesSlots);
    }

    public void UpdatePrizes(int numberOfParticipants)
    {
        // The bank is the total paid minus commission, rounded up, e.g. 20 players paying 50 with
        // 10 percent commission give 900.
        var bank = Mathf.Ceil(numberOfParticipants * participationAmount * (100 - commission) / 100f);

        for (int i = 0; i < miniRewards.Count; i++)
        {
            // Stops at the first place with no bank share, leaving that reward and all later ones
            // unchanged.
            if (placePrizes[i].BankDistributionPercent == 0)
            {
                return;
            }

            // A place's amount is its percent of the bank, rounded up, e.g. 50 percent of 900
            // gives 450 and 33 percent gives 297.
            int amount = Mathf.CeilToInt(placePrizes[i].BankDistributionPercent * bank / 100f);

            if (isPremium)
            {
                miniRewards[i].SetAward(
                    new EVTELIX.PrizeViewWrappers.PrizePremiumFunds
                        { amount = amount }
                );
            }
            else
            {
                miniRewards[i].SetAward(
                    new EVTELIX.PrizeViewWrappers.PrizeFunds
                        { amount = amount }
                );
            }
        }
    }

    private void ClearRewards()
    {
        foreach (var reward in miniRewards)
        {
            // Destroys the game objects of rewards from the previous Init before the list is
            // reset.
            Destroy(reward.gameObject);
        }
        miniRewards.Clear();
    }

    private void CreatePrizes(int numberOfParticipants, bool hideUnusedPrizesObjects)
    {
        // One pass per prize transform, so places beyond the transform count get no reward.
        for (int i = 0; i < prizesTransforms.Count; ++i)
        {
            // Slots with a place are shown. Those past the last place are hidden only when
            // requested and a matching slot object exists; otherwise they keep their state.
            if (i < placePrizes.Count)
            {
                if (prizesSlotsGO != null && i < prizesSlotsGO.Count)
                {
                    prizesSlotsGO[i].SetActive(true);
                }

                if (placePrizes[i].BankDistributionPercent > 0)
                {
                    // Same bank formula as UpdatePrizes, so a later update with the same count
                    // gives the same amounts.
                    var bank = Mathf.Ceil(numberOfParticipants * participationAmount * (100 - commission) / 100f);
                    int amount = Mathf.CeilToInt(placePrizes[i].BankDistributionPercent * bank / 100f);
                    // The funds type follows the entry cost: a premium cost gives premium funds,
                    // otherwise regular funds.
                    var prize = isPremium
                        ? new RewardPrize(null, null, false)
                        {
                            PrizeItem = new EVTELIX.PrizeViewWrappers.PrizePremiumFunds
                            {
                                amount = amount
                            }
                        }
                        : new RewardPrize(null, null, false)
                        {
                            PrizeItem = new EVTELIX.PrizeViewWrappers.PrizeFunds
                            {
                                amount = amount
                            }
                        };

                    miniRewards.Add(rewardsManager.SpawnReward<MiniRewardController>(prize, prizesTransforms[i]));
                }
                else
                {
                    // Places without a bank percent show their configured prize, grouped by
                    // default.
                    miniRewards.Add(rewardsManager.SpawnReward<MiniRewardController>(placePrizes[i].Prize, prizesTransforms[i], new PrizeExtention.ExtractPrizeConfig() {DefaultShouldGroup = true}));
                }
            }
            else if (prizesSlotsGO != null && i < prizesSlotsGO.Count && hideUnusedPrizesObjects)
            {
                // Slots past the last place are hidden only when hiding is requested and a
                // matching slot object exists.
                prizesSlotsGO[i].SetActive(false);
            }
        }
    }
}
