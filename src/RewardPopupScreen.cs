/*
 * Presents a list of rewards one at a time in a popup and claims each one on a tap or on back.
 * Init sets the texts and splits prize boxes into single-box entries. AnimateShow spawns the first
 * reward. Each claim animation ends in OnClaimAnimated, which advances currentIndex and then opens
 * a prize box, opens the slot purchase screen, shows the next reward, or closes the screen. With
 * no rewards, the screen closes itself as soon as it is shown and holds an input lock until the
 * close completes.
 */
using System;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

public class RewardPopupScreen : PlanimatedScreen
{
    [Inject]
    private RewardsManager rewardsManager;

    [Inject]
    private PrizeBoxManager prizeBoxManager;

    [SerializeField]
    private GameObject rewardParent;

    [SerializeField]
    private Text headerText;

    [SerializeField]
    private Text bodyText;

    /// <summary>
    /// Controller of the reward currently spawned under rewardParent; LoadCurrentReward replaces it
    /// at each step.
    /// </summary>
    private BigRewardController rewardController;

    private List<RewardPrize> rewardsList;

    /// <summary>
    /// Index of the reward being shown; OnClaimAnimated advances it before acting, so afterwards it
    /// points at the next reward.
    /// </summary>
    private int currentIndex;

    public void Init(string header, string body, List<RewardPrize> rewards)
    {
        InitText(header, body);
        InitRewards(rewards);
    }

    public override void OnBackPressed()
    {
        ClaimReward();
    }

    public void OnClick()
    {
        ClaimReward();
    }

    protected override void AnimateShow(Action callback)
    {
        base.AnimateShow(callback);
        LoadCurrentReward();
    }

    private void InitText(string header, string body)
    {
        headerText.text = header;
        bodyText.text = body;
    }

    private void InitRewards(List<RewardPrize> rewards)
    {
        if (rewards == null || rewards.Count == 0)
        {
            // Input stays locked from here until the close completes, so nothing can be pressed on
            // the empty popup.
            UIManager.InputLock lockedInput = uiManager.LockInput();
            OnShown += () => CloseScreen(() => lockedInput.Unlock());
        }
        else
        {
            rewardsList = new List<RewardPrize>();
            for (int i = 0; i < rewards.Count; i++)
            {
                // A prize box entry with amount 3 becomes three entries of amount 1 with the same
                // Type, so each box is claimed and opened on its own; other prizes are kept as
                // they are.
                PrizePrizeBox prizeBox = rewards[i].PrizeItem as PrizePrizeBox;
                if (prizeBox != null)
                {
                    for (int j = 0; j < prizeBox.amount; j++)
                    {
                        rewardsList.Add(new RewardPrize(null, null)
                        {
                            PrizeItem = new PrizePrizeBox { amount = 1, Type = prizeBox.Type }
                        });
                    }
                }
                else
                {
                    rewardsList.Add(rewards[i]);
                }
            }
        }
    }

    private void ClaimReward()
    {
        rewardController.AnimateAwardState(BigRewardController.RewardState.CLAIM, OnClaimAnimated);
    }

    private void OnClaimAnimated()
    {
        if (rewardsList == null || currentIndex >= rewardsList.Count)
        {
            CloseScreen();
            return;
        }

        RewardPrize currentPrize = rewardsList[currentIndex];
        // Computed before the increment: with three rewards, claiming index 2 sets isLastIndex and
        // currentIndex becomes 3.
        bool isLastIndex = currentIndex == rewardsList.Count - 1;
        currentIndex++;
        if (currentPrize.PrizeItem is PrizePrizeBox)
        {
            // isLastIndex is passed on to the prize box manager, and this branch neither closes
            // the screen nor loads the next reward itself.
            prizeBoxManager.OpenFirstClosedPrizeBox(isLastIndex);
        }
        else if (currentPrize.IsPending)
        {
            Action openPuchaseCarSlotScreen = () => uiManager.Open<PurchaseSlotScreen>().Init(currentPrize.InventoryItem);
            if (isLastIndex)
            {
                // On the last reward the slot screen opens after this screen closes; otherwise it
                // opens while the popup stays for the remaining rewards.
                CloseScreen(openPuchaseCarSlotScreen);
            }
            else
            {
                openPuchaseCarSlotScreen();
            }
        }
        else if (!isLastIndex)
        {
            LoadCurrentReward();
            // Replays the show animation for the newly spawned reward without going through
            // AnimateShow again.
            Planimator.Play(showAnimation);
        }
        else
        {
            CloseScreen();
        }
    }

    private void LoadCurrentReward()
    {
        if (rewardsList == null || currentIndex >= rewardsList.Count)
        {
            return;
        }

        // Old reward objects are removed so that only the current reward sits under rewardParent.
        rewardParent.transform.DestroyChildren();
        rewardController = rewardsManager.SpawnReward<BigRewardController>(rewardsList[currentIndex], rewardParent.transform);
        rewardController.AnimateAwardState(BigRewardController.RewardState.PRESENTATION);
    }
}
