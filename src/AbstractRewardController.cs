using EVTELIX.Network.Thrift.Model;
using Thrift.Protocol;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One prize on screen: its icon, its amount and a mark when it went to the pending items. The
/// icon is the prize kind's sprite in the "Rewards" atlas (consumables and improvers have their
/// own sprites).
/// </summary>
public abstract class AbstractRewardController : MonoBehaviour
{
	private const string Atlas = "Rewards";

	[Inject]
	protected UIAssetManager uiAssetManager;

	[Inject]
	protected SpriteManager spriteManager;

	[SerializeField]
	protected Image icon;

	[SerializeField]
	protected Text amountLabel;

	[SerializeField]
	protected GameObject pendingMark;

	public RewardPrize Reward { get; private set; }

	public void Init(RewardPrize reward)
	{
		Reward = reward;
		if (pendingMark != null)
			pendingMark.SetActive(reward.IsPending);
		SetAward(reward.PrizeItem);
	}

	public void SetAward(TBase prize)
	{
		DependencyInjector.Inject(this);
		icon.gameObject.SetActive(prize != null);
		if (prize == null)
		{
			amountLabel.text = string.Empty;
			return;
		}
		Sprite sprite;
		int amount = Amount(prize);
		if (prize is PrizeConsumable)
			sprite = spriteManager.GetConsumableIcon(((PrizeConsumable)prize).Consumable);
		else if (prize is UpgradeBlueprintImprover)
			sprite = spriteManager.GetImpoverSprite(((UpgradeBlueprintImprover)prize).Type);
		else
			sprite = uiAssetManager.LoadSpriteFromAtlas(IconName(prize), Atlas);
		icon.sprite = sprite;
		amountLabel.text = amount > 0 ? amount.ToString("#,0", Options.GameNumberFormatInfo) : string.Empty;
	}

	/// <summary>
	/// How many of the prize it stands for; 0 for single things (a car, a blueprint).
	/// </summary>
	public static int Amount(TBase prize)
	{
		if (prize is EVTELIX.PrizeViewWrappers.PrizeFunds) return ((EVTELIX.PrizeViewWrappers.PrizeFunds)prize).amount;
		if (prize is EVTELIX.PrizeViewWrappers.PrizePremiumFunds) return ((EVTELIX.PrizeViewWrappers.PrizePremiumFunds)prize).amount;
		if (prize is EVTELIX.PrizeViewWrappers.SeasonPoint) return ((EVTELIX.PrizeViewWrappers.SeasonPoint)prize).amount;
		if (prize is EVTELIX.PrizeViewWrappers.PrizeVipPoints) return ((EVTELIX.PrizeViewWrappers.PrizeVipPoints)prize).amount;
		if (prize is PrizeConsumable) return ((PrizeConsumable)prize).Amount;
		if (prize is PrizeCarBooster) return ((PrizeCarBooster)prize).Amount;
		if (prize is PrizeCoupon) return ((PrizeCoupon)prize).Amount;
		if (prize is PrizePrizeBox) return ((PrizePrizeBox)prize).amount;
		if (prize is WildCard) return ((WildCard)prize).amount;
		return 0;
	}

	/// <summary>
	/// The sprite name of the prize kind, e.g. "Reward-PrizeFunds", "Reward-PrizePrizeBox-PRO".
	/// </summary>
	public static string IconName(TBase prize)
	{
		string name = "Reward-" + prize.GetType().Name;
		if (prize is PrizeCarBooster) return name + "-" + ((PrizeCarBooster)prize).CarBooster;
		if (prize is PrizePrizeBox) return name + "-" + ((PrizePrizeBox)prize).Type;
		if (prize is WildCard) return name + "-" + ((WildCard)prize).Type;
		if (prize is PrizeCoupon) return name + "-" + ((PrizeCoupon)prize).Coupon;
		return name;
	}
}
