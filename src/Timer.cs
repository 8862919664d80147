using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A countdown shown on the label it sits on (an NGUI label or a uGUI text): h:mm:ss left,
/// between a prefix and a suffix, every frame until it reaches zero; then onTimeOut is called once.
/// </summary>
public class Timer : MonoBehaviour
{
	private float endsAt;

	private Action onTimeOut;

	private string prefix = string.Empty;

	private string suffix = string.Empty;

	private bool running;

	public int SecondsLeft => running ? Mathf.Max(0, Mathf.CeilToInt(endsAt - Time.realtimeSinceStartup)) : 0;

	public void Init(int secondsLeft, Action onTimeOut = null, string prefix = "", string suffix = "")
	{
		endsAt = Time.realtimeSinceStartup + secondsLeft;
		this.onTimeOut = onTimeOut;
		this.prefix = prefix ?? string.Empty;
		this.suffix = suffix ?? string.Empty;
		running = true;
		Show();
	}

	/// <summary>Stops the countdown without calling onTimeOut and empties the label.</summary>
	public void StopAndClear()
	{
		running = false;
		onTimeOut = null;
		SetText(string.Empty);
	}

	private void Update()
	{
		if (!running)
			return;
		Show();
		if (SecondsLeft > 0)
			return;
		running = false;
		var callback = onTimeOut;
		onTimeOut = null;
		callback.Fire();
	}

	private void Show()
	{
		SetText(prefix + DateUtils.FormatTime(SecondsLeft) + suffix);
	}

	private void SetText(string text)
	{
		var label = GetComponent<UILabel>();
		if (label != null)
			label.text = text;
		var uiText = GetComponent<Text>();
		if (uiText != null)
			uiText.text = text;
	}
}
