/*
 * Places the hue, saturation and brightness handles of a color picker from a bound HSBColor
 * property. Bind calls Awake to cache each bar's parent widget and updater, then subscribes
 * OnChange. OnChange sets each handle's local y to its parent widget's bottom plus the widget
 * height times the matching component, and calls that bar's updater right away. While this runs,
 * the paint color messager is switched off; the per-frame Update turns it back on with a reset and
 * also runs any refresh deferred while the view was hidden.
 */
using System;
using EZData;
using UnityEngine;

[Serializable]
public class ColorPickerSlidersSetFromHSBColorBinding : NguiBindingExtended
{
	private EZData.Property<HSBColor> colorProperty;

	[SerializeField]
	private Transform barHueTransform;

	private UIWidget barHueParentWidget;

	private GetWidgetColorFromTextureInPosition updaterHue;

	[SerializeField]
	private Transform barSaturationTransform;

	private UIWidget barSaturationParentWidget;

	private SetWidgetColorAsLerpBetween2Colors updaterSaturation;

	[SerializeField]
	private Transform barBrightnessTransform;

	private UIWidget barBrightnessParentWidget;

	private SetWidgetColorAsLerpBetween2Colors updaterBrightness;

	[SerializeField]
	private CustomPaintColorMessager customPaintColorMessager;

	private bool refreshOnShow;

	private bool refreshing;

	protected override void Unbind()
	{
		if (colorProperty != null)
		{
			colorProperty.OnChange -= OnChange;
		}
		colorProperty = null;
	}

	protected override void Bind()
	{
		// Awake runs here so the cached widgets and updaters exist even if binding happens before
		// Unity's own Awake; each field is filled only when still null.
		Awake();
		colorProperty = FindProperty<HSBColor>(Path, OnChange);
	}

	public override void Awake()
	{
		if (barHueParentWidget == null)
		{
			barHueParentWidget = barHueTransform.parent.GetComponent<UIWidget>();
		}
		if (updaterHue == null)
		{
			updaterHue = barHueTransform.GetComponent<GetWidgetColorFromTextureInPosition>();
		}
		if (barSaturationParentWidget == null)
		{
			barSaturationParentWidget = barSaturationTransform.parent.GetComponent<UIWidget>();
		}
		if (updaterSaturation == null)
		{
			updaterSaturation = barSaturationTransform.GetComponent<SetWidgetColorAsLerpBetween2Colors>();
		}
		if (barBrightnessParentWidget == null)
		{
			barBrightnessParentWidget = barBrightnessTransform.parent.GetComponent<UIWidget>();
		}
		if (updaterBrightness == null)
		{
			updaterBrightness = barBrightnessTransform.GetComponent<SetWidgetColorAsLerpBetween2Colors>();
		}
	}

	public void Refresh()
	{
		OnChange();
	}

	protected override void OnChange()
	{
		// The messager stays off until the next Update, which re-enables it and calls Reset, so it
		// only records the color left by this refresh instead of reporting it as a user change.
		if (customPaintColorMessager != null)
		{
			customPaintColorMessager.enabled = false;
		}
		if (colorProperty == null)
		{
			return;
		}
		// A hidden view is not laid out now; refreshOnShow makes Update repeat this call once the
		// view is shown.
		if (!View.Shown)
		{
			refreshOnShow = true;
			return;
		}
		refreshing = true;
		Rect rect = default(Rect);
		HSBColor value = colorProperty.GetValue();
		Bounds bounds = barHueParentWidget.CalculateBounds();
		// The rect starts at the bounds' bottom-left corner; with bounds center y 0 and height
		// 200, yMin is -100, so a hue of 0.25 puts the handle at y -50.
		rect.Set(bounds.center.x - bounds.size.x / 2f, bounds.center.y - bounds.size.y / 2f, bounds.size.x, bounds.size.y);
		Vector3 localPosition = barHueTransform.localPosition;
		localPosition.y = rect.yMin + rect.height * value.h;
		barHueTransform.localPosition = localPosition;
		// Each updater's Update is called directly, right after its handle moves.
		updaterHue.Update();
		bounds = barSaturationParentWidget.CalculateBounds();
		rect.Set(bounds.center.x - bounds.size.x / 2f, bounds.center.y - bounds.size.y / 2f, bounds.size.x, bounds.size.y);
		localPosition = barSaturationTransform.localPosition;
		localPosition.y = rect.yMin + rect.height * value.s;
		barSaturationTransform.localPosition = localPosition;
		updaterSaturation.Update();
		bounds = barBrightnessParentWidget.CalculateBounds();
		rect.Set(bounds.center.x - bounds.size.x / 2f, bounds.center.y - bounds.size.y / 2f, bounds.size.x, bounds.size.y);
		localPosition = barBrightnessTransform.localPosition;
		localPosition.y = rect.yMin + rect.height * value.b;
		barBrightnessTransform.localPosition = localPosition;
		updaterBrightness.Update();
		refreshing = false;
	}

	private void Update()
	{
		if (!refreshing)
		{
			if (customPaintColorMessager != null && !customPaintColorMessager.enabled)
			{
				customPaintColorMessager.enabled = true;
				customPaintColorMessager.Reset();
			}
			if (refreshOnShow && View.Shown)
			{
				refreshOnShow = false;
				OnChange();
			}
		}
	}
}
