using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The career's story: the messages its characters say along the career (VMCareerMessage), and the
/// race hints after losses. A career point is the stage and the race coming up, "S-R" (the stage
/// and race counted from 1, as the opponents' keys "S-R-opponent"); its messages are the
/// localization keys "S-R-NAME-character" (with "-message" and "-next"). Messages named "forced..."
/// show as soon as the point is reached (on the map, after the win that reached it); the others
/// show before its race. Each message shows once per profile.
/// </summary>
public class CareerManager
{
	/// <summary>
	/// Races in a row without a win before the map offers its upgrade hint.
	/// </summary>
	private const int LossesBeforeHint = 2;

	private const string ShownKey = "CareerMessageShown_";
	private const string LossCounterKey = "CareerLossCounter_";

	[Inject]
	private EVTELIX.Settings settings;

	[Inject]
	private UIManager uiManager;

	/// <summary>
	/// The map shows its upgrade hint once the player has lost enough races in a row.
	/// </summary>
	public bool IsEligibleForHint()
	{
		return PlayerPrefs.GetInt(LossCounterKey + settings.Profile.Id, 0) >= LossesBeforeHint;
	}

	/// <summary>
	/// A won race ends the losing streak.
	/// </summary>
	public void ResetLossCounter()
	{
		PlayerPrefs.SetInt(LossCounterKey + settings.Profile.Id, 0);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Before a race from the map: a career race counts as lost until its win resets the counter,
	/// and the coming race's messages show first; then the race runs.
	/// </summary>
	public void ProcessBeforeRace(GameEvent gameEvent, Action runRace)
	{
		if (gameEvent == null || gameEvent.Type != EventType.CAREER)
		{
			runRace.Fire();
			return;
		}
		string key = LossCounterKey + settings.Profile.Id;
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key, 0) + 1);
		PlayerPrefs.Save();
		ShowMessages(PendingMessages(gameEvent, false), runRace);
	}

	/// <summary>
	/// After a won race: the messages forced at the point the win reached, then onDone.
	/// </summary>
	public void ProcessRaceEnd(GameEvent gameEvent, Action onDone)
	{
		ShowMessages(PendingMessages(CareerEvent(gameEvent), true), onDone);
	}

	/// <summary>
	/// When the map opens: the forced messages of the current career point, then onDone.
	/// </summary>
	public void ForceMessages(Action onDone)
	{
		ShowMessages(PendingMessages(CareerEvent(null), true), onDone);
	}

	/// <summary>
	/// The hint for a lost race (RaceHintsHelper's id names the message).
	/// </summary>
	public void RaceHintMessage(EVTELIX.PlayerCars.PlayerCar car, RaceDetails raceDetails)
	{
		CareerMessage(new RaceHintsHelper().GetHintId(car, raceDetails));
	}

	/// <summary>
	/// Opens a message now; onClosed runs when its chain of messages closes.
	/// </summary>
	public void CareerMessage(string prefix, Action onClosed = null)
	{
		VMCareerMessage message = uiManager.Open<VMCareerMessage>();
		message.OnCloseCallback = onClosed;
		message.Init(prefix);
	}

	/// <summary>
	/// The point's messages of the kind asked that this profile has not seen, in key order.
	/// </summary>
	public List<string> PendingMessages(GameEvent careerEvent, bool forced)
	{
		var result = new List<string>();
		if (careerEvent == null || careerEvent.Type != EventType.CAREER)
			return result;
		string point = (settings.Profile.CareerStage + 1) + "-" + (careerEvent.Race + 1) + "-";
		const string suffix = "-character";
		foreach (string key in Localization.dictionary.Keys.OrderBy(k => k, StringComparer.Ordinal))
		{
			if (!key.StartsWith(point) || !key.EndsWith(suffix))
				continue;
			string prefix = key.Substring(0, key.Length - suffix.Length);
			string name = prefix.Substring(point.Length);
			if (name.StartsWith("forced") == forced && !PlayerPrefs.HasKey(ShownKey + settings.Profile.Id + "_" + prefix))
				result.Add(prefix);
		}
		return result;
	}

	private GameEvent CareerEvent(GameEvent gameEvent)
	{
		if (gameEvent != null && gameEvent.Type == EventType.CAREER)
			return gameEvent;
		return settings.Profile.PlayerCars.CurrentCar != null
			? settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.CAREER)
			: null;
	}

	/// <summary>
	/// Shows the messages one after another, each marked seen as it opens, then onDone.
	/// </summary>
	private void ShowMessages(List<string> prefixes, Action onDone)
	{
		if (prefixes.Count == 0)
		{
			onDone.Fire();
			return;
		}
		string prefix = prefixes[0];
		prefixes.RemoveAt(0);
		PlayerPrefs.SetString(ShownKey + settings.Profile.Id + "_" + prefix, "yes");
		PlayerPrefs.Save();
		CareerMessage(prefix, () => ShowMessages(prefixes, onDone));
	}
}
