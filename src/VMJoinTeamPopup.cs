using System;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using Profile = EVTELIX.Profile;

/// <summary>
/// The popup that asks a player in no team to look for one, after enough won races. Searching
/// opens the team search; either way the callback runs once the popup has closed.
/// </summary>
public class VMJoinTeamPopup : ViewModelAbstract
{
	private Action onClosed;

	/// <summary>
	/// Opens the popup when the player, in no team and with teams unlocked, has won enough races
	/// since it last came (Config.JoinTeamPopupPerRaceCount); the count then starts again. False
	/// when it does not open, and onClosed is not called.
	/// </summary>
	public static bool ShowTeamJoinPopup(Settings settings, UIManager uiManager, Action onClosed)
	{
		Profile profile = settings.Profile;
		if (profile.IsInTeam || !profile.Locks.IsUnlocked(UnlockableContent.TEAM)
			|| profile.RacesWinForTeamPopup < settings.Config.JoinTeamPopupPerRaceCount)
		{
			return false;
		}
		profile.RacesWinForTeamPopup = 0;
		uiManager.Open<VMJoinTeamPopup>().Init(onClosed);
		return true;
	}

	public void Init(Action onClosed)
	{
		this.onClosed = onClosed;
	}

	public void OnSearchPressed()
	{
		Close(() => DependencyInjector.Resolve<UIManager>().Open<VMSearchTeam>());
	}

	public void OnLaterPressed()
	{
		Close(null);
	}

	protected override void OnBackEvent()
	{
		OnLaterPressed();
	}

	protected override void OnHardwareBackEvent()
	{
		OnLaterPressed();
	}

	private void Close(Action then)
	{
		if (InputLocked)
			return;
		Action callback = onClosed;
		onClosed = null;
		View.Close(vm =>
		{
			then.FireEvent();
			callback.FireEvent();
		});
	}
}
