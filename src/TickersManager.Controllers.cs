using System;

/// <summary>
/// The notices that are screens of their own (AbstractTickerController): they open beside the
/// queued banner, close themselves, and tell the caller through TickerData.OnTickerHidden.
/// </summary>
public partial class TickersManager
{
	public partial struct TickerData
	{
		public Action OnTickerHidden;

		/// <summary>A league rank notice's stars: the rank's level, 0 for none.</summary>
		public int StarsCount;
	}

	/// <summary>
	/// The small notice of a car's likes, over the garage and the car list.
	/// </summary>
	public void ShowCarLikesSmall(int likesCount, Action onTickerHidden)
	{
		uiManager.TryCloseScreen<CarLikesSmallTickerController>();
		CarLikesSmallTickerController controller = uiManager.InstantiateScreen<CarLikesSmallTickerController>();
		controller.Init(new TickerData
		{
			Type = TickerDataType.CarLikes,
			Message = likesCount.ToString("0"),
			OnTickerHidden = onTickerHidden
		});
	}
}
