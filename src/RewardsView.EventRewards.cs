/*
 * Fills an event's rewards panel: the title, three icons, and one amount label per reward type in
 * the event's order, plus the sale marker under the title. How each amount is written depends on
 * the event's RecordsFound value, which picks one of three static formatters that differ only in
 * how zero and negative amounts are shown.
 */
using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using System.Collections.Generic;

public partial class RewardsView : MonoBehaviour 
{
    [SerializeField]
    private UISprite rewardIcon;

    [SerializeField]
    private UISprite riskIcon;
    [SerializeField]
    private UISprite chanceIcon;
    
    [SerializeField]
    private UILabel titleLabel;
    [SerializeField]
    private UILabel[] amountLabels;

    [SerializeField]
    private Color colorNormal;
    [SerializeField]
    private Color colorSale;

    [SerializeField]
    private GameObject gemMask;
    [SerializeField]
    private GameObject xpMask;

    /// <summary>
    /// Indexed by RecordsFound cast to int, so 0, 1 and 2 pick the zero, empty and hide formatter,
    /// and any other value falls outside the list.
    /// </summary>
    private static readonly List<Func<RewardsModel, long, string>> FormatersList = new List<Func<RewardsModel, long, string>>()
    {
        GetAmountValueOrZero,
        GetAmountValueOrEmpty,
        GetAmountValueOrHide
    };

    /// <summary>
    /// Sale rewards use colorSale. Reward types not listed in the switch throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    private void SetLabelForReward( UILabel label, RewardsModel reward, RewardType type, Func<RewardsModel, long, string> formater)
    {
        label.color = reward.OnSale ? colorSale : colorNormal;
        
        switch (type)
        {
            case RewardType.REWARD_CASH:
                label.text = formater(reward, reward.RewardCash);
                break;
            case RewardType.REWARD_GOLD:
                label.text = formater(reward, reward.RewardGold);
                break;
            case RewardType.REWARD_XP:
                label.text = formater(reward, reward.RewardExperience);
                break;
            case RewardType.RISK_CASH:
                label.text = formater(reward, reward.RiskCash);
                break;
            case RewardType.RISK_GOLD:
                label.text = formater(reward, reward.RiskGold);
                break;
            default:
                throw new ArgumentOutOfRangeException("type", type, null);
        }
    }
    
    public void Apply(GameEventModel gameEvent)
    {
        titleLabel.text = gameEvent.RewardTitle;
        rewardIcon.spriteName = gameEvent.RewardIconName;
        riskIcon.spriteName = gameEvent.IconName;
        chanceIcon.spriteName = gameEvent.RewardIconName;

        // Labels are filled in the order of OrderedRewardTypes, so amountLabels needs at least as
        // many entries as there are reward types.
        int index = 0;
        foreach (RewardType rewardType in gameEvent.OrderedRewardTypes)
        {
            // The gem and XP masks are shown when the matching reward amount is zero.
            if (rewardType == RewardType.REWARD_GOLD)
                gemMask.SetActive(gameEvent.Reward.RewardGold == 0);
            if (rewardType == RewardType.REWARD_XP)
                xpMask.SetActive(gameEvent.Reward.RewardExperience == 0);

            SetLabelForReward(amountLabels[index], gameEvent.Reward, rewardType, FormatersList[(int)gameEvent.Reward.RecordsFound]);
            
            // Every child of the amount label is set to 0.7 scale each time Apply runs.
            for (var i = 0; i < amountLabels[index].gameObject.transform.childCount; i++)
                amountLabels[index].gameObject.transform.GetChild(i).localScale = new Vector3(0.7f, 0.7f, 0.7f);
            
            index ++;
        }

        bool isSale = gameEvent.Reward.OnSale;
        // The child index is the base-2 logarithm of SaleType, so SaleType values 1, 2 and 8
        // select children 0, 1 and 3. That child is active only when the reward is on sale, and
        // every other child is turned off.
        int saleIndex = (int) Math.Log((int)gameEvent.SaleType, 2);
        titleLabel.gameObject.transform.GetChild(saleIndex).gameObject.SetActive(isSale);

        for (var i = 0; i < titleLabel.gameObject.transform.childCount; i ++)
            if (i != saleIndex)
                titleLabel.gameObject.transform.GetChild(i).gameObject.SetActive(false);
    }
    
    /// <summary>
    /// Example: 250 gives "250", while 0 and -5 give "0".
    /// </summary>
    public static string GetAmountValueOrZero(RewardsModel data, long modelValue)
    {
        return modelValue <= 0 ? "0" : modelValue.ToString();
    }

    /// <summary>
    /// Example: 250 gives "250", 0 gives an empty string, and -5 gives "0".
    /// </summary>
    public static string GetAmountValueOrEmpty(RewardsModel data, long modelValue)
    {
        return modelValue < 0 ? "0" : modelValue == 0 ? string.Empty : modelValue.ToString();
    }

    /// <summary>
    /// Example: 250 gives "250", while 0 and -5 give an empty string.
    /// </summary>
    public static string GetAmountValueOrHide(RewardsModel data, long modelValue)
    {
        return modelValue <= 0 ? string.Empty : modelValue.ToString();
    }

}
