using System;
using UnityEngine;

/// <summary>
/// A hint bubble pointing at a widget. ShowTooltip puts one from the "Tooltip" prefab beside the
/// widget; it closes by itself after its duration (a negative one keeps it until Close).
/// </summary>
public class TooltipSubcontroller : MonoBehaviour
{
	/// <summary>
	/// Where the bubble stands against its widget; ResizableOneLine is a single line that grows
	/// with its text up to the width given.
	/// </summary>
	public enum TooltipSide
	{
		TopLeft,
		ResizableOneLine
	}

	[SerializeField]
	private UILabel label;

	[SerializeField]
	private UIWidget background;

	private Action onClosed;

	public TooltipSide Side { get; private set; }

	public string Text
	{
		get { return label.text; }
	}

	/// <summary>
	/// Shows text beside the widget. A depth of -1 puts the bubble just above the widget; width is
	/// the bubble's width, or its widest for ResizableOneLine.
	/// </summary>
	public static TooltipSubcontroller ShowTooltip(UIWidget widget, TooltipSide side, string text, float duration, Action onClosed, int depth, int width)
	{
		GameObject prefab = DependencyInjector.Resolve<UIAssetManager>().GetPrefab("Tooltip");
		if (prefab == null)
			return null;
		GameObject obj = prefab.Instantiate(widget.transform);
		TooltipSubcontroller tooltip = obj.GetComponent<TooltipSubcontroller>() ?? obj.AddComponent<TooltipSubcontroller>();
		tooltip.Init(side, text, duration, onClosed, depth < 0 ? widget.depth + 1 : depth, width);
		return tooltip;
	}

	private void Init(TooltipSide side, string text, float duration, Action onClosed, int depth, int width)
	{
		Side = side;
		this.onClosed = onClosed;
		label.text = text;
		label.depth = depth + 1;
		background.depth = depth;
		if (side == TooltipSide.ResizableOneLine)
		{
			label.overflowMethod = UILabel.Overflow.ResizeFreely;
			label.maxLineCount = 1;
			background.width = Mathf.Min(label.width, width);
		}
		else
		{
			label.overflowMethod = UILabel.Overflow.ResizeHeight;
			label.width = width;
			background.width = width;
		}
		if (duration > 0)
			Invoke("Close", duration);
	}

	public void Close()
	{
		CancelInvoke();
		Destroy(gameObject);
		Action callback = onClosed;
		onClosed = null;
		callback.FireEvent();
	}
}
