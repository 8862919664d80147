using UnityEngine;

/// <summary>
/// Counts a label's number from one value to another over the tween, while the label swells by
/// scaleAmount at the middle of the count and goes from one scale to the other (a rating that
/// changes after a race).
/// </summary>
public class TweenLabelScaleAndDigits : UITweener
{
	public int fromNumber;
	public int toNumber;
	public float fromScale = 1f;
	public float toScale = 1f;
	public float scaleAmount;

	private UILabel label;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		if (label == null)
			label = GetComponent<UILabel>();
		label.text = Mathf.RoundToInt(Mathf.Lerp(fromNumber, toNumber, factor)).ToString();
		float scale = Mathf.Lerp(fromScale, toScale, factor) * (1f + scaleAmount * Mathf.Sin(Mathf.PI * factor));
		transform.localScale = new Vector3(scale, scale, 1f);
	}

	public static TweenLabelScaleAndDigits Begin(UILabel label, float duration, float scaleAmount, float fromScale, float toScale, int fromNumber, int toNumber)
	{
		TweenLabelScaleAndDigits comp = Begin<TweenLabelScaleAndDigits>(label.gameObject, duration);
		comp.label = label;
		comp.scaleAmount = scaleAmount;
		comp.fromScale = fromScale;
		comp.toScale = toScale;
		comp.fromNumber = fromNumber;
		comp.toNumber = toNumber;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}
