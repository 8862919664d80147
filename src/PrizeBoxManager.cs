using System;
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// Opens the prize boxes the player has won, one at a time: the server opens the first closed box
/// of the profile and the reward popup shows what it held.
/// </summary>
public class PrizeBoxManager
{
	[Inject]
	private Settings settings;

	[Inject]
	private Client client;

	[Inject]
	private UIManager uiManager;

	/// <summary>
	/// True from the moment a box is sent to be opened until its reward popup closes.
	/// </summary>
	public bool IsPrizeInProgress { get; private set; }

	/// <summary>
	/// The box type's own name, as the game's texts give it.
	/// </summary>
	public string GetPrizeBoxLabelLocalizedOriginal(PrizeBoxType type)
	{
		return Localization.Get("labelPrizeBox_" + type);
	}

	/// <summary>
	/// onDone runs when the popup of the opened box closes, or at once when there is no closed box
	/// or one is being opened already. With active, the screen open now is closed first, for a
	/// caller that has nothing more to show after the box.
	/// </summary>
	public void OpenFirstClosedPrizeBox(bool active, Action onDone = null)
	{
		var prizeBoxes = settings.Profile.Thrift.PrizeBoxes;
		if (IsPrizeInProgress || prizeBoxes == null || prizeBoxes.Count == 0)
		{
			onDone.Fire();
			return;
		}
		IsPrizeInProgress = true;
		PrizeBox prizeBox = prizeBoxes[0];
		client.OpenPrizeBox(prizeBox.Id, response =>
		{
			if (active && uiManager.ActiveScreen != null)
			{
				uiManager.ActiveScreen.CloseScreen();
			}
			var screen = uiManager.Open<RewardPopupScreen>();
			screen.Init(GetPrizeBoxLabelLocalizedOriginal(prizeBox.Type), string.Empty, response.AwardResult.CollectedPrize.ToRewardPrizes(null));
			screen.OnClosed += () =>
			{
				IsPrizeInProgress = false;
				onDone.Fire();
			};
		}, e =>
		{
			IsPrizeInProgress = false;
			onDone.Fire();
		});
	}
}
