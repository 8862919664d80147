using System;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The game's achievements on the social platform for the screens before the profile card: which
/// achievements go to the platform, and signing in to it (Play Games) with a sync of them.
/// </summary>
public class SocialAchievementsHelper
{
	[Inject]
	private AchievementsManager achievementsManager;

	/// <summary>
	/// The platform takes completed achievements only.
	/// </summary>
	public static bool CanReport(Achievement achievement)
	{
		return achievement.MaxProgress > 0 && achievement.Progress >= achievement.MaxProgress;
	}

	/// <summary>
	/// Signs in to the platform; once signed in, with syncAchievements the platform's list is
	/// loaded and the profile's completed achievements are reported. onDone tells whether the
	/// player is signed in.
	/// </summary>
	public void Activate(Action<bool> onDone, bool syncAchievements)
	{
		var gpgs = (GoogleAchievements)achievementsManager;
		gpgs.Activate(signedIn =>
		{
			if (signedIn && syncAchievements)
			{
				achievementsManager.LoadPlatfromAndCache(() => achievementsManager.SyncAchievs(null));
			}
			onDone.Fire(signedIn);
		});
	}
}
