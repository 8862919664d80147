using System;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// OfflineClient's answers to the requests added after its first form: likes of other racers'
/// cars, prize boxes and seen tickers.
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
}
