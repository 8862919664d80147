using System;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// OfflineClient's answers to the requests added after its first form: likes of other racers'
/// cars, prize boxes, seen tickers, VIP time bought for gold and claimed free gifts.
/// </summary>
public partial class OfflineClient
{
	/// <summary>
	/// Likes of each player car, as the server would count them.
	/// </summary>
	private readonly Dictionary<long, int> likes = new Dictionary<long, int>();

	public override void LikePlayerCar(long playerCarId, long userId, Action<int> onSuccess, Action<Exception> onFailure)
	{
		int count;
		likes.TryGetValue(playerCarId, out count);
		likes[playerCarId] = ++count;
		onSuccess(count);
	}

	/// <summary>
	/// Offline a prize box holds one blueprint for the current car, as a race award does. The box
	/// leaves the profile and the blueprint goes to its inventory.
	/// </summary>
	public override void OpenPrizeBox(int prizeBoxId, Action<PrizeBoxOpenResponse> onSuccess, Action<Exception> onFailure)
	{
		var profile = settings_.Profile;
		var boxes = profile.Thrift.PrizeBoxes;
		if (boxes == null || boxes.RemoveAll(box => box.Id == prizeBoxId) == 0)
		{
			onFailure(new ClientServerException(ResponseError.INVALID_EVENT_STATE));
			return;
		}
		var item = offlineModeManager.CreateBlueprintInventoryItem(profile.PlayerCars.CurrentCar);
		profile.InventoryItems.Add(item);
		var prize = new Prize { Blueprints = new List<UpgradeBlueprint> { item.UpgradeBlueprint } };
		UpdateProfile(profile, profile.Thrift, null, null);
		onSuccess(new PrizeBoxOpenResponse { AwardResult = new PrizeAwardResult { CollectedPrize = prize, FullPrize = prize } });
	}

	/// <summary>
	/// The seen tickers leave the profile's list, which is the server's copy here.
	/// </summary>
	public override void SuppressTickers(List<EVTELIX.Network.Thrift.Model.Ticker> tickers, Action onSuccess, Action<Exception> onFailure)
	{
		var kept = settings_.Profile.Thrift.Tickers;
		if (kept != null)
		{
			kept.RemoveAll(ticker => tickers.Exists(seen => seen.Key == ticker.Key));
		}
		onSuccess.Fire();
	}

	/// <summary>
	/// VIP time for gold: the package's gold is paid and its days run on from now, or from the end
	/// of the time still running.
	/// </summary>
	private PurchaseVipStatusResponse PurchaseVipStatus(PurchaseVipStatusRequest request)
	{
		var profile = settings_.Profile;
		VipStatusPurchase package = request.VipStatusPurchase;
		profile.PremiumFunds -= package.Gold;
		if (profile.Vip == null)
			profile.Vip = new Vip();
		if (profile.Vip.Status == null)
			profile.Vip.Status = new VipStatus();
		int now = settings_.CurrentServerTimestamp;
		UnixTimeInterval running = profile.Vip.Status.ActiveInterval;
		bool runs = running != null && running.Ends > now;
		profile.Vip.Status.ActiveInterval = new UnixTimeInterval { Starts = runs ? running.Starts : now, Ends = (runs ? running.Ends : now) + package.Days * 24 * 3600 };
		return new PurchaseVipStatusResponse();
	}

	/// <summary>
	/// A claimed free gift is a closed prize box of its kind in the profile, and the gift opens
	/// again after its time (the offline config's).
	/// </summary>
	private ClaimGiftResponse ClaimGift(ClaimGiftRequest request)
	{
		var profile = settings_.Profile;
		PrizeBoxType type = request.GiftType == GiftType.PRO_PRIZE_BOX ? PrizeBoxType.PRO : request.GiftType == GiftType.ELITE_PRIZE_BOX ? PrizeBoxType.ELITE : PrizeBoxType.BASIC;
		if (profile.Thrift.PrizeBoxes == null)
			profile.Thrift.PrizeBoxes = new List<PrizeBox>();
		profile.Thrift.PrizeBoxes.Add(new PrizeBox { Id = offlineModeManager.NextId, Type = type });
		profile.Gifts[request.GiftType] = new Gift { OpenTime = settings_.CurrentServerTimestamp + OfflineSettings.GIFT_COOLDOWNS[request.GiftType] };
		var prize = new Prize { PrizeBoxes = new List<PrizePrizeBox> { new PrizePrizeBox { Type = type, amount = 1 } } };
		return new ClaimGiftResponse { AwardResult = new PrizeAwardResult { CollectedPrize = prize, FullPrize = prize } };
	}
}
