using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A countdown shown as a ring that empties and the time left as minutes and seconds.
/// </summary>
public class RadialTimer : MonoBehaviour
{
	[SerializeField]
	private Image fill;

	[SerializeField]
	private Text timeLabel;

	private float endTime;
	private float totalSeconds;

	/// <summary>
	/// Starts the countdown: secondsLeft of totalSeconds remain. The ring is full at totalSeconds.
	/// </summary>
	public void Init(float secondsLeft, float totalSeconds)
	{
		endTime = Time.unscaledTime + secondsLeft;
		this.totalSeconds = totalSeconds;
		Refresh();
	}

	private void Update()
	{
		Refresh();
	}

	private void Refresh()
	{
		float left = Mathf.Max(0f, endTime - Time.unscaledTime);
		fill.fillAmount = totalSeconds > 0f ? left / totalSeconds : 0f;
		timeLabel.text = TimeSpan.FromSeconds(Mathf.CeilToInt(left)).ToString(@"m\:ss");
	}
}
