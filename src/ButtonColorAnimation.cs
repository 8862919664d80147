using UnityEngine;

/// <summary>
/// Makes a button pulse to draw the eye (the career's race button on the first stage): while
/// enabled, the button's widget swings between its own colour and pulseColor every period
/// seconds; disabling it gives the widget its colour back.
/// </summary>
public class ButtonColorAnimation : MonoBehaviour
{
	[SerializeField]
	private Color pulseColor = Color.yellow;

	[SerializeField]
	private float period = 1f;

	private UIWidget widget;
	private Color baseColor;
	private float elapsed;

	private void OnEnable()
	{
		widget = GetComponentInChildren<UIWidget>();
		if (widget != null)
		{
			baseColor = widget.color;
		}
		elapsed = 0f;
	}

	private void Update()
	{
		if (widget == null)
		{
			return;
		}
		elapsed += Time.unscaledDeltaTime;
		widget.color = Color.Lerp(baseColor, pulseColor, Mathf.PingPong(elapsed * 2f / period, 1f));
	}

	private void OnDisable()
	{
		if (widget != null)
		{
			widget.color = baseColor;
		}
	}
}
