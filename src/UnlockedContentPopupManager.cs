using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Tells the player what the profile has newly unlocked (Profile.Locks), one popup each, when the
/// map opens. What a profile had unlocked is kept in the player preferences; the first check of a
/// profile only notes it.
/// </summary>
public class UnlockedContentPopupManager
{
	private const string KnownKey = "UnlockedContentKnown_";

	[Inject]
	private EVTELIX.Settings settings;

	[Inject]
	private UIManager uiManager;

	/// <summary>
	/// Shows the popups of the content unlocked since the last check, then onDone.
	/// </summary>
	public void ProcessUnlocksAndShowPopups(Action onDone)
	{
		string key = KnownKey + settings.Profile.Id;
		var unlocked = settings.Profile.Locks != null && settings.Profile.Locks.UnlockedContent != null
			? settings.Profile.Locks.UnlockedContent.ToList()
			: new List<UnlockableContent>();
		bool firstCheck = !PlayerPrefs.HasKey(key);
		var known = firstCheck ? new List<string>() : PlayerPrefs.GetString(key).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
		var fresh = unlocked.Where(content => !known.Contains(content.ToString())).ToList();
		PlayerPrefs.SetString(key, string.Join(",", unlocked.Select(content => content.ToString()).ToArray()));
		PlayerPrefs.Save();
		ShowPopups(firstCheck ? new List<UnlockableContent>() : fresh, onDone);
	}

	private void ShowPopups(List<UnlockableContent> contents, Action onDone)
	{
		if (contents.Count == 0)
		{
			onDone.Fire();
			return;
		}
		UnlockableContent content = contents[0];
		contents.RemoveAt(0);
		Action next = () => ShowPopups(contents, onDone);
		uiManager.Open<GameEventsPopupScreen>().Init(new EventsPopupConfig
		{
			Title = "labelNewContentUnlocked".Localize(),
			PlainText = ("labelUnlockedContent_" + content).Localize(),
			Character = CharacterType.Promoter
		}, next, next);
	}
}
