/*
 * Draws a chart of engine RPM against road speed on an NGUI widget. Init subscribes to a property
 * holding RpmSpeed points and draws once. Later changes only set a flag, which Update turns into
 * one redraw per frame. UpdateChart finds the peak RPM and peak speed and rounds both up to fixed
 * axis steps. It then writes the axis labels, places each line between two consecutive points and
 * sets a red line at the real peak RPM. An optional callback can freeze the axis scale at the
 * values from the previous redraw.
 */
using EVTELIX;
using UnityEngine;

public class TuningChartController : MonoBehaviour
{
	/// <summary>
	/// Ceilings for the RPM (vertical) axis, tried in ascending order; the first one above the peak
	/// is used.
	/// </summary>
	private static readonly float[] maxRPMs = new[] { 6000f, 8000f, 10000f, 12000f, 14000f };

	/// <summary>
	/// Ceilings for the speed (horizontal) axis, in whichever unit Options.IsMetric selects.
	/// </summary>
	private static readonly float[] maxSpeeds = new[] { 300f, 400f, 500f, 600f, 700f, 800f, 900f, 1000f };

	[SerializeField]
	private UISprite backgroundWidget;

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

	private Rect rect;

	private float lastMaxRPM;

	private float lastMaxSpeed;

	/// <summary>
	/// While this returns true, UpdateChart reuses lastMaxRPM and lastMaxSpeed so the axes do not
	/// jump.
	/// </summary>
	private System.Func<bool> lockChartScale;

	[System.Serializable]
	public class ChartLine
	{
		public GameObject LineGO;

		public Transform Point1;

		public Transform Point2;
	}

	public void Init(EZData.Property<CarCalculator.RpmSpeed[]> chartData, System.Func<bool> checkLockChartScale = null)
	{
		this.lockChartScale = checkLockChartScale;

		this.propertyChartData = chartData;
		this.propertyChartData.OnChange += OnChange;

		Bounds bounds = this.backgroundWidget.CalculateBounds();
		// The rect is the background's bounds shifted by the background's local position; every
		// plotted point and the red line are placed inside it.
		this.rect = new Rect(bounds.center.x - (bounds.size.x / 2f) + this.backgroundWidget.transform.localPosition.x, bounds.center.y - (bounds.size.y / 2f) + this.backgroundWidget.transform.localPosition.y, bounds.size.x, bounds.size.y);

		this.UpdateChart(this.propertyChartData.GetValue());
	}

	private void OnDestroy()
	{
		if (this.propertyChartData != null)
		{
			this.propertyChartData.OnChange -= OnChange;
		}

		this.propertyChartData = null;
	}

	private void OnChange()
	{
		if (this.propertyChartData != null)
		{
			// Only flags a redraw, so several changes within one frame lead to a single
			// UpdateChart call in Update.
			this.updateChart = true;
		}
	}

	private void Update()
	{
		if (this.updateChart)
		{
			this.updateChart = false;
			this.UpdateChart(this.propertyChartData.GetValue());
		}
	}

	private void Clean()
	{
		foreach (var lineInfo in this.lines)
		{
			lineInfo.LineGO.SetActive(false);
		}

		this.redLineTransform.gameObject.SetActive(false);
		this.labelMaxSpeed.text = string.Empty;
		this.labelSpeed34.text = string.Empty;
		this.labelSpeed24.text = string.Empty;
		this.labelSpeed14.text = string.Empty;
		
		foreach (var labelRPM in this.labelsRPM)
		{
			labelRPM.text = string.Empty;
		}
	}

	private void UpdateChart(CarCalculator.RpmSpeed[] data)
	{
		this.labelSpeedPoints.text = Localization.Get(Options.IsMetric ? "labelKMH" : "labelMPH");

		if (data == null)
		{
			this.Clean();
			return;
		}

		float maxRPM = 0;
		float maxSpeed = 0;
		foreach (var rpmSpeed in data)
		{
			if (rpmSpeed.Rpm > maxRPM)
			{
				maxRPM = rpmSpeed.Rpm;
			}

			// Note: the data has both Mph and Kmh calculated
			if (Options.IsMetric)
			{
				if (rpmSpeed.SpeedKmh > maxSpeed)
				{
					maxSpeed = rpmSpeed.SpeedKmh;
				}
			}
			else
			{
				if (rpmSpeed.SpeedMph > maxSpeed)
				{
					maxSpeed = rpmSpeed.SpeedMph;
				}
			}
		}

		// Keeps the unrounded peak RPM, because maxRPM is rounded up next; the rev-limit label and
		// the red line use this value.
		var maxValue = maxRPM;

		this.labelRevLimit.text = Mathf.RoundToInt(maxValue).ToString("0");

		// Example: a peak of 7200 becomes 8000, while a peak of 14000 or more matches no step and
		// stays as it is.
		foreach (var fixedMaxRPM in TuningChartController.maxRPMs)
		{
			if (maxRPM < fixedMaxRPM)
			{
				maxRPM = fixedMaxRPM;
				break;
			}
		}

		// Example: a peak of 432 becomes 500, while 1000 or more stays unchanged.
		foreach (var fixedMaxSpeed in TuningChartController.maxSpeeds)
		{
			if (maxSpeed < fixedMaxSpeed)
			{
				maxSpeed = fixedMaxSpeed;
				break;
			}
		}

		if (this.lockChartScale != null && this.lockChartScale.Invoke())
		{
			maxRPM = this.lastMaxRPM;
			maxSpeed = this.lastMaxSpeed;
		}

		// Speed labels sit at 100, 75, 50 and 25 percent of the axis, e.g. 500, 375, 250 and 125.
		this.labelMaxSpeed.text = Mathf.RoundToInt(maxSpeed).ToString("0");
		this.labelSpeed34.text = Mathf.RoundToInt(maxSpeed * .75f).ToString("0");
		this.labelSpeed24.text = Mathf.RoundToInt(maxSpeed * .50f).ToString("0");
		this.labelSpeed14.text = Mathf.RoundToInt(maxSpeed * .25f).ToString("0");

		// RPM labels rise in eighths of the axis and show thousands: with maxRPM 12000 the first
		// reads 1.5 and the second 3.
		var counter = 1;
		foreach (var labelRPM in this.labelsRPM)
		{
			labelRPM.text = (Mathf.RoundToInt(maxRPM * (counter / 8f)) / 1000f).ToString("0.#");
			counter++;
		}

		for (var i = 0; i < this.lines.Length; i++)
		{
			var dataIndex1 = i * 2;
			var dataIndex2 = dataIndex1 + 1;

			if (dataIndex1 >= data.Length || dataIndex2 >= data.Length)
			{
				this.lines[i].LineGO.SetActive(false);
			}
			else
			{
				this.lines[i].LineGO.SetActive(true);
				this.lines[i].Point1.localPosition = this.CalculatePosition(data[dataIndex1], maxRPM, maxSpeed);
				this.lines[i].Point2.localPosition = this.CalculatePosition(data[dataIndex2], maxRPM, maxSpeed);
			}
		}

		this.redLineTransform.gameObject.SetActive(true);
		// The red line's height is the real peak as a fraction of the rounded axis, e.g. 7200 of
		// 8000 puts it at 90 percent of the rect height.
		this.redLineTransform.SetLocalYPos(this.rect.yMin + ((maxValue / maxRPM) * (this.rect.yMax - this.rect.yMin)));

		// Stored for the next redraw, in case the scale gets locked.
		this.lastMaxRPM = maxRPM;
		this.lastMaxSpeed = maxSpeed;
	}

	private Vector3 CalculatePosition(CarCalculator.RpmSpeed data, float maxRPM, float maxSpeed)
	{
		var result = new Vector3();

		// Speed maps to x and RPM to y, each as a fraction of its axis maximum; a speed of 250
		// against a maximum of 500 lands halfway across the rect.
		var rpmPercent = data.Rpm / maxRPM;
		var speedPercent = data.SpeedKmh / maxSpeed;
		if (!(Options.IsMetric))
		{
			speedPercent = data.SpeedMph / maxSpeed;
		}

		result.x = rect.xMin + (speedPercent * (this.rect.xMax - this.rect.xMin));
		result.y = rect.yMin + (rpmPercent * (this.rect.yMax - this.rect.yMin));

		return result;
	}
}
