using System;
using EVTELIX;
using UnityEngine;

/// <summary>
/// Counts down on a label to a timestamp (server seconds) that a function gives each frame, so
/// the end may move while the label shows it; never below zero.
/// </summary>
public class TimeLeftTimestampApplier : MonoBehaviour
{
	[SerializeField]
	private UILabel label;

	private Settings settings;

	private Func<int> endTimestamp;

	public void Apply(Settings settings, Func<int> endTimestamp)
	{
		this.settings = settings;
		this.endTimestamp = endTimestamp;
		Refresh();
	}

	private void Update()
	{
		if (endTimestamp != null)
		{
			Refresh();
		}
	}

	private void Refresh()
	{
		label.text = DateUtils.GetTimeLeft(endTimestamp(), settings.CurrentServerTimestamp);
	}
}
