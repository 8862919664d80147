using System;
using UnityEngine;

/// <summary>
/// The platform's achievements on Google Play Games: the player signs in to Play Games first.
/// </summary>
public class GoogleAchievements : AchievementsManager
{
	/// <summary>
	/// Signs in to Play Games; onDone tells whether the player is signed in.
	/// </summary>
	public void Activate(Action<bool> onDone)
	{
		Social.localUser.Authenticate(onDone);
	}
}
