using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// The platform's achievements (Google Play Games, Game Center) beside the game's own: the
/// platform's list is loaded and cached, and the profile's completed achievements that the
/// platform lacks are reported to it. A platform achievement's id is the game achievement's
/// Prefix(), as CAR_FIRST_OF_BRAND-3. The platform's own form is bound at the start.
/// </summary>
public abstract class AchievementsManager
{
	[Inject]
	protected Settings settings;

	/// <summary>
	/// Ids of the achievements the platform has as completed, from the last load.
	/// </summary>
	private readonly HashSet<string> platformCompleted = new HashSet<string>();

	public bool Authenticated
	{
		get { return Social.localUser.authenticated; }
	}

	public void LoadPlatfromAndCache(Action onLoaded)
	{
		Social.LoadAchievements(achievements =>
		{
			platformCompleted.Clear();
			foreach (IAchievement achievement in achievements)
			{
				if (achievement.completed)
				{
					platformCompleted.Add(achievement.id);
				}
			}
			onLoaded.Fire();
		});
	}

	/// <summary>
	/// Reports each achievement of the profile that the platform takes (CanReport) and the cached
	/// platform list lacks; onSynced runs once all are sent.
	/// </summary>
	public void SyncAchievs(Action onSynced)
	{
		if (Authenticated && settings.Profile != null && settings.Profile.AllAchievements != null)
		{
			foreach (Achievement achievement in settings.Profile.AllAchievements.Where(SocialAchievementsHelper.CanReport))
			{
				string id = achievement.Prefix();
				if (!platformCompleted.Contains(id))
				{
					Social.ReportProgress(id, 100.0, reported =>
					{
						if (reported)
						{
							platformCompleted.Add(id);
						}
					});
				}
			}
		}
		onSynced.Fire();
	}

	public void ShowAchievementsUi()
	{
		Social.ShowAchievementsUI();
	}
}
