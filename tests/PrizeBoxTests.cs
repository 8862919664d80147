using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Through the start's own wiring: a reward that holds a prize box opens the box when it
/// is claimed, and the box's own reward popup shows the blueprint it held; a new player's free
/// basic gift is claimed as such a box (no tile of the repository's shop offers it: nothing makes
/// the prize box page's tiles), and the next one opens after its time.
/// </summary>
public class PrizeBoxTests : StartedGame
{
	[Test]
	public void ClaimedRewardOpensTheWonPrizeBox()
	{
		var uiManager = NewPlayerInTheGarage();
		// The player won a basic box, which waits closed in his profile.
		Settings.Profile.Thrift.PrizeBoxes = new List<PrizeBox> { new PrizeBox { Id = 1, Type = PrizeBoxType.BASIC } };
		var won = new Prize { PrizeBoxes = new List<PrizePrizeBox> { new PrizePrizeBox { Type = PrizeBoxType.BASIC, amount = 1 } } };

		var reward = uiManager.Open<RewardPopupScreen>();
		reward.Init("won", string.Empty, won.ToRewardPrizes(null));
		Engine.Run(1f);
		reward.OnClick();
		Engine.Run(2f);

		Assert.IsEmpty(Settings.Profile.Thrift.PrizeBoxes);
		Assert.AreEqual(1, Settings.Profile.InventoryItems.Count);
		var boxReward = uiManager.GetScreen<RewardPopupScreen>();
		Assert.IsNotNull(boxReward);
		boxReward.OnClick();
		Engine.Run(2f);
		Assert.IsNull(uiManager.GetScreen<RewardPopupScreen>());
	}

	[Test]
	public void TheFreeGiftIsAPrizeBoxAndTheNextOneWaits()
	{
		var uiManager = NewPlayerInTheGarage();
		var gifts = DependencyInjector.Resolve<GiftsManager>();
		Assert.LessOrEqual(gifts.GetCooldown(PrizeBoxType.BASIC).Value, 0);
		Assert.Greater(gifts.GetCooldown(PrizeBoxType.PRO).Value, 0);
		Assert.IsFalse(gifts.TryClaimGiftPrizeBox(PrizeBoxType.PRO));

		Assert.IsTrue(gifts.TryClaimGiftPrizeBox(PrizeBoxType.BASIC));
		Engine.Run(1f);
		// The box opened at once into its blueprint, and the next basic gift waits its time.
		Assert.AreEqual(1, Settings.Profile.InventoryItems.Count);
		Assert.IsNotNull(uiManager.GetScreen<RewardPopupScreen>());
		Assert.AreEqual(EVTELIX.OfflineSettings.GIFT_COOLDOWNS[GiftType.BASIC_PRIZE_BOX], gifts.GetCooldown(PrizeBoxType.BASIC).Value, 5);
	}
}
