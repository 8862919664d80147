using System;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The crew's mechanic: which of its jobs the screens are in, and telling the player once a job's
/// time is up.
/// </summary>
public class MechanicManager
{
	[Inject]
	protected Settings settings;

	[Inject]
	private UIManager uiManager;

	/// <summary>
	/// The mechanic as its last job left it, until the player has been told the job is done.
	/// </summary>
	private CrewMember workInProgress;

	/// <summary>
	/// The mechanic job the screens are in.
	/// </summary>
	public MechanicCommonState State { get; set; }

	/// <summary>
	/// Keeps the mechanic's job just given, so the screens shown once its time is up tell the
	/// player it is done.
	/// </summary>
	protected void CacheMechanic()
	{
		CrewMember mechanic = null;
		if (settings.Profile.Crew != null)
		{
			settings.Profile.Crew.TryGetValue(CrewSpeciality.MECHANIC, out mechanic);
		}
		workInProgress = mechanic;
	}

	/// <summary>
	/// Tells the player, once, that the mechanic's job is done, when its time is up. Screens call
	/// it as they are shown; the popup opens on the popup layer above them.
	/// </summary>
	public void ShowWorkCompletePopup(UIView shownView = null)
	{
		if (workInProgress == null || DateUtils.ToUnixTimestamp(DateTime.Now) < workInProgress.LastUseTime + workInProgress.CooldownInSeconds)
		{
			return;
		}
		workInProgress = null;
		uiManager.Alert.Message("labelCrewMechanicStatusBarWorkCompleted");
	}
}
