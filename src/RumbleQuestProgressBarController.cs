/*
 * Shows the progress of a rumble quest as a slider, a count text and a header, and animates it
 * toward a new value. All counts are kept relative to the quest's start progress. Init sets the
 * current and maximum values and spawns the quest prize. AnimateBarToTargetValue then starts a
 * fill that runs each frame in Update, and reaching the maximum plays the claim state. ShowHint
 * and ShowProgress play named animator states and pass their completion callbacks on.
 */
using System;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class RumbleQuestProgressBarController: MonoBehaviour
{
    [Inject]
    private RewardsManager rewardsManager;

    [SerializeField]
    private Slider progressBar;

    [SerializeField]
    private Text pointsText;

    [SerializeField]
    private float pointsAnimationSpeed = 0.25f;

    [SerializeField]
    private Planimator planimator;

    [SerializeField]
    private RectTransform rewardRoot;

    [SerializeField]
    private Text hintText;

    [SerializeField]
    private Text header;

    /// <summary>
    /// Progress above the start points, kept as a float so it can grow smoothly between frames.
    /// </summary>
    private float currentPoints;
    private int targetPoints;
    private int maxPoints;
    /// <summary>
    /// Last rounded value written to the text; -1 makes the first SetProgress always write.
    /// </summary>
    private int displayedPoints = -1;
    private int startPoints;
    private Action OnClaimReward;
    private bool isAnimating;
    private bool shouldShowTotalWinCount;

    public void Init(RumbleQuest quest)
    {
        this.Inject();
        isAnimating = false;
        startPoints = quest.StartProgress;
        // Example: start 10, current 13 and max 20 give current 3 and max 10, so the bar sits at
        // 0.3 and the text reads "3/10".
        currentPoints = quest.CurrentProgress - startPoints;
        header.text = "labelRumbleQuestTip".Localize();
        maxPoints = quest.MaxProgress - startPoints;
        // With earlier progress the header shows a total win count instead, e.g. 13 in the example
        // above.
        shouldShowTotalWinCount = startPoints > 0;
        SetProgress(currentPoints);
        rewardsManager.SpawnReward<MiniRewardController>(quest.Prize, rewardRoot, new PrizeExtention.ExtractPrizeConfig() {DefaultShouldGroup = true});
    }

    public void ClaimReward()
    {
        // Fires the callback given to AnimateBarToTargetValue; none is stored until that call.
        OnClaimReward.Fire();
    }

    public void ShowHint(string hintTextKey, Action onShown = null)
    {
        hintText.text = hintTextKey.Localize();
        planimator.Play("ShowHint", onShown);
    }
    
    public void ShowProgress(Action onShown)
    {
        planimator.Play("ShowProgress", onShown);
    }

    public void SetActive(bool isActive)
    {
        gameObject.SetActive(isActive);
    }

    private void ShowClaimButton()
    {
        planimator.Play("ShowClaim");
    }

    private void Update()
    {
        if (isAnimating)
        {
            AnimateBar();
        }
    }

    private void SetProgress(float currentPoints)
    {
        // The bar value is the fraction of the relative maximum.
        progressBar.value = currentPoints / (float)maxPoints;

        int totalWinCount = Mathf.RoundToInt(currentPoints);
        // Text and header are rewritten only when the rounded count changes, not on every animated
        // frame.
        if (displayedPoints == totalWinCount)
        {
            return;
        }

        pointsText.text = "{0}/{1}".F(totalWinCount, maxPoints);
        displayedPoints = totalWinCount;

        //if we have previous challenges check, we should display total wins, then wins inside current rumble starts from startPoint
        if (shouldShowTotalWinCount)
        {
            header.text = "labelWinsHuh".Localize() + " " + (displayedPoints + startPoints);
        }
    }

    public void AnimateBarToTargetValue(int targetValue, Action OnClaimReward = null)
    {
        this.OnClaimReward = OnClaimReward;
        // The target is converted to the same relative scale, e.g. 15 with start 10 gives 5.
        targetPoints = targetValue - startPoints;
        isAnimating = true;
    }

    private void AnimateBar()
    {
        // Each step is a fixed share of the full bar per second, so at speed 0.25 an empty bar
        // fills in 4 seconds whatever the target.
        currentPoints += maxPoints * Time.deltaTime * pointsAnimationSpeed;
        currentPoints = Mathf.Min(currentPoints, maxPoints);
        SetProgress(currentPoints);

        // The animation stops on the first frame at or past the target, which it may pass by up to
        // one step; the claim state plays only when the bar is full.
        if (currentPoints >= targetPoints)
        {
            if (currentPoints >= maxPoints)
            {
                isAnimating = false;
                ShowClaimButton();
            }
            else
            {
                isAnimating = false;
            }
        }
    }
}
