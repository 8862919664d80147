using System;
using UnityEngine;

/// <summary>
/// A fade of the race camera's picture to fadeColor over fadeInTime seconds, and back.
/// onFadedCallback runs when a fade has reached its colour.
/// </summary>
public class ScreenFade : MonoBehaviour
{
	public float fadeInTime = 0.5f;

	public Color fadeColor = Color.black;

	public Action onFadedCallback;

	private float target;

	/// <summary>How far the picture is faded, 0 to 1.</summary>
	public float Amount { get; private set; }

	/// <summary>Fades to fadeColor; with isFadeToWhite false the picture starts covered and clears.</summary>
	public void StartEffect(bool isFadeToWhite)
	{
		if (!isFadeToWhite)
		{
			Amount = 1f;
			target = 0f;
			return;
		}
		target = 1f;
	}

	public void StartUnfadeEffect()
	{
		target = 0f;
	}

	private void Update()
	{
		if (Amount == target)
			return;
		float step = fadeInTime > 0f ? Time.unscaledDeltaTime / fadeInTime : 1f;
		Amount = Mathf.MoveTowards(Amount, target, step);
		if (Amount == 1f && onFadedCallback != null)
			onFadedCallback();
	}
}
