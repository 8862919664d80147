/*
 * Draws a chart of engine RPM against speed from a bound array of RpmSpeed points. OnChange only
 * raises a flag, and the next Update redraws once with the current value, so several changes in a
 * frame cost one redraw. UpdateChart finds peak RPM and speed, rounds each up to a fixed axis
 * maximum, fills the axis labels, places line segments from pairs of points and puts the red line
 * at the real peak RPM. Null data hides every line and the red line and empties the labels.
 */
using System;
using UnityEngine;

public class TuningChartBinding : NguiBindingExtended
{
	[Serializable]
	public class ChartLine
	{
		public GameObject LineGO;

		public Transform Point1;

		public Transform Point2;
	}

	[SerializeField]
	private UIWidget backgroundWidget;

	[SerializeField]
	private ChartLine[] lines;

	[SerializeField]
	private Transform redLineTransform;

	[SerializeField]
	private UILabel labelRevLimit;

	[SerializeField]
	private UILabel labelSpeedPoints;

	[SerializeField]
	private UILabel labelMaxSpeed;

	[SerializeField]
	private UILabel labelSpeed34;

	[SerializeField]
	private UILabel labelSpeed24;

	[SerializeField]
	private UILabel labelSpeed14;

	[SerializeField]
	private UILabel[] labelsRPM;

	private EZData.Property<CarCalculator.RpmSpeed[]> propertyChartData;

	private bool updateChart;

	/// <summary>
	/// Axis maxima in ascending order; the first value strictly above the peak is used, so a peak
	/// of 7200 gives 8000 and a peak of exactly 8000 gives 10000. A peak at or above the last entry
	/// keeps its own value.
	/// </summary>
	private float[] maxRPMs = new float[5] { 6000f, 8000f, 10000f, 12000f, 14000f };

	private float[] maxSpeeds = new float[8] { 300f, 400f, 500f, 600f, 700f, 800f, 900f, 1000f };

	private Rect? rect;

	/// <summary>
	/// Computed once from the background widget's bounds, shifted by that widget's local position,
	/// then cached; it stays null while there is no background widget, and later size changes are
	/// not picked up.
	/// </summary>
	private Rect? WidgetRect
	{
		get
		{
			if (!rect.HasValue && backgroundWidget != null)
			{
				Bounds bounds = backgroundWidget.CalculateBounds();
				rect = new Rect(bounds.center.x - bounds.size.x / 2f + backgroundWidget.transform.localPosition.x, bounds.center.y - bounds.size.y / 2f + backgroundWidget.transform.localPosition.y, bounds.size.x, bounds.size.y);
			}
			return rect;
		}
	}

	protected override void Bind()
	{
		propertyChartData = FindProperty<CarCalculator.RpmSpeed[]>(Path, OnChange);
	}

	protected override void Unbind()
	{
		if (propertyChartData != null)
		{
			propertyChartData.OnChange -= OnChange;
		}
		propertyChartData = null;
	}

	protected override void OnChange()
	{
		if (propertyChartData != null)
		{
			updateChart = true;
		}
	}

	private void Update()
	{
		if (updateChart)
		{
			updateChart = false;
			UpdateChart(propertyChartData.GetValue());
		}
	}

	private void Clean()
	{
		for (int i = 0; i < lines.Length; i++)
		{
			lines[i].LineGO.SetActive(false);
		}
		redLineTransform.gameObject.SetActive(false);
		labelMaxSpeed.text = string.Empty;
		labelSpeed34.text = string.Empty;
		labelSpeed24.text = string.Empty;
		labelSpeed14.text = string.Empty;
		foreach (UILabel label in labelsRPM)
		{
			label.text = string.Empty;
		}
	}

	private void UpdateChart(CarCalculator.RpmSpeed[] data)
	{
		if (data == null)
		{
			Clean();
			return;
		}
		// Both peaks start at zero, so an empty array gives axis maxima of 6000 RPM and 300 speed
		// units.
		float maxRpm = 0f;
		float maxSpeed = 0f;
		foreach (CarCalculator.RpmSpeed rpmSpeed in data)
		{
			if (rpmSpeed.rpm > maxRpm)
			{
				maxRpm = rpmSpeed.rpm;
			}
			// Only the speed in the unit chosen by Options.IsMetric is considered for the peak.
			if (Options.IsMetric)
			{
				if (rpmSpeed.SpeedKmh > maxSpeed)
				{
					maxSpeed = rpmSpeed.SpeedKmh;
				}
			}
			else if (rpmSpeed.SpeedMph > maxSpeed)
			{
				maxSpeed = rpmSpeed.SpeedMph;
			}
		}
		// Keeps the real peak RPM before maxRpm is rounded up to an axis maximum, for the label and the
		// red line.
		float revLimit = maxRpm;
		labelRevLimit.text = Mathf.RoundToInt(revLimit).ToString("0");
		foreach (float step in maxRPMs)
		{
			if (maxRpm < step)
			{
				maxRpm = step;
				break;
			}
		}
		foreach (float step in maxSpeeds)
		{
			if (maxSpeed < step)
			{
				maxSpeed = step;
				break;
			}
		}
		labelSpeedPoints.text = Localization.Get(Options.IsMetric ? "labelKMH" : "labelMPH");
		labelMaxSpeed.text = Mathf.RoundToInt(maxSpeed).ToString("0");
		labelSpeed34.text = Mathf.RoundToInt(maxSpeed * 0.75f).ToString("0");
		labelSpeed24.text = Mathf.RoundToInt(maxSpeed * 0.5f).ToString("0");
		labelSpeed14.text = Mathf.RoundToInt(maxSpeed * 0.25f).ToString("0");
		int labelIndex = 1;
		foreach (UILabel label in labelsRPM)
		{
			// Labels mark eighths of the RPM axis in thousands; with a maximum of 12000 the first
			// label is 1500 / 1000, shown as "1.5".
			label.text = (Mathf.RoundToInt(maxRpm * ((float)labelIndex / 8f)) / 1000f).ToString("0.#");
			labelIndex++;
		}
		for (int j = 0; j < lines.Length; j++)
		{
			int startIndex = j * 2;
			int endIndex = startIndex + 1;
			if (startIndex >= data.Length || endIndex >= data.Length)
			{
				lines[j].LineGO.SetActive(false);
				continue;
			}
			lines[j].LineGO.SetActive(true);
			lines[j].Point1.localPosition = CalculatePosition(data[startIndex], maxRpm, maxSpeed);
			lines[j].Point2.localPosition = CalculatePosition(data[endIndex], maxRpm, maxSpeed);
		}
		if (WidgetRect.HasValue)
		{
			redLineTransform.gameObject.SetActive(true);
			// The red line sits at the real peak's share of the rounded axis; a peak of 7200 on an
			// 8000 axis puts it at 0.9 of the rect height.
			redLineTransform.SetLocalYPos(WidgetRect.Value.yMin + revLimit / maxRpm * (WidgetRect.Value.yMax - WidgetRect.Value.yMin));
		}
	}

	/// <summary>
	/// Speed share sets x and RPM share sets y inside the chart rect; without a rect the point
	/// stays at the zero vector.
	/// </summary>
	private Vector3 CalculatePosition(CarCalculator.RpmSpeed data, float maxRPM, float maxSpeed)
	{
		Vector3 result = default(Vector3);
		if (WidgetRect.HasValue)
		{
			float rpmShare = data.rpm / maxRPM;
			float speedShare = data.SpeedKmh / maxSpeed;
			if (!Options.IsMetric)
			{
				speedShare = data.SpeedMph / maxSpeed;
			}
			result.x = WidgetRect.Value.xMin + speedShare * (WidgetRect.Value.xMax - WidgetRect.Value.xMin);
			result.y = WidgetRect.Value.yMin + rpmShare * (WidgetRect.Value.yMax - WidgetRect.Value.yMin);
		}
		return result;
	}
}
