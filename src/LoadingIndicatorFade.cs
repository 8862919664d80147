using System;
using UnityEngine;
using Car = EVTELIX.Cars.Car;

/// <summary>
/// The indicator a screen fades in while the garage loads a car, naming the car that loads, and
/// fades out once the car stands.
/// </summary>
public class LoadingIndicatorFade : MonoBehaviour
{
	[SerializeField]
	private UIWidget indicator;

	[SerializeField]
	private UILabel carNameLabel;

	[SerializeField]
	private float duration = UIViewAnimatorAbstract.N2O_ANIMATIONS_DEFAULT_DURATION;

	/// <summary>
	/// Fades the indicator in (fadeIn) or out, then runs onFinished. With show false nothing is
	/// shown and onFinished runs at once.
	/// </summary>
	public void Fade(bool show, bool fadeIn, Action onFinished, Car car)
	{
		if (!show)
		{
			onFinished.FireEvent();
			return;
		}
		if (fadeIn && car != null)
			carNameLabel.text = car.Name;
		indicator.gameObject.SetActive(true);
		TweenAlpha tween = TweenAlpha.Begin(indicator.gameObject, duration, fadeIn ? 1f : 0f);
		tween.SetOnFinished(() =>
		{
			if (!fadeIn)
				indicator.gameObject.SetActive(false);
			onFinished.FireEvent();
		});
	}
}
