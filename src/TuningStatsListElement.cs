/*
 * Fills one row of the tuning test results list from a TuningTestRaceData: rank, times to 60 and
 * to 100, top speed and three split times. Which splits are shown depends on the distance selected
 * in the owning VMTuningStats, matching the column headers that view sets.
 */
using EVTELIX;
using EVTELIX.BinarySerialized;
using EVTELIX.Network.Thrift.Model;
using NguiLayouts.Lists;
using System;
using UnityEngine;

public class TuningStatsListElement : NguiLayoutListsElement
{
	[SerializeField]
	private UIRect backgroundsRect;

	[SerializeField]
	private UILabel positionLabel;

	[SerializeField]
	private UILabel timeTo60Label;

	[SerializeField]
	private UILabel timeTo100Label;

	[SerializeField]
	private UILabel topSpeedLabel;

	[SerializeField]
	private UILabel quarterTimeLabel;

	[SerializeField]
	private UILabel halfTimeLabel;

	[SerializeField]
	private UILabel totalTimeLabel;

	private TuningTestRaceData data;

	/// <summary>
	/// Falls back to DISTANCE_1 when the view model is not a VMTuningStats.
	/// </summary>
	private Distance Distance
	{
		get
		{
			var toStatsViewModel = this.ViewModel as VMTuningStats;
			if (toStatsViewModel != null)
			{
				return toStatsViewModel.SelectedDistance;
			}
			return Distance.DISTANCE_1;
		}
	}

	public override void SetContext(int itemIndex, object obj)
	{
		this.Index = itemIndex;

		// The index is zero-padded, e.g. index 3 gives Element-0003.
		this.gameObject.name = "Element-" + this.Index.ToString("0000");

		this.data = obj as TuningTestRaceData;
		if (this.data == null)
		{
			throw new Exception("Wrong data type [" + obj.GetType() + "]");
		}

		// Backgrounds are shown on even indices only, which gives alternating row shading.
		UIRectVisibilityHelper.SetVisibility(this.backgroundsRect, this.Index % 2 == 0, false);
		// The rank is one-based: index 0 shows 1.
		this.positionLabel.text = (this.Index + 1).ToString("0");
		// A time of zero or below is shown as the localized labelNA text.
		this.timeTo60Label.text = this.data.time60 > 0 ? this.data.time60.ToLocalizedSec() : "labelNA".Localize();
		this.timeTo100Label.text = this.data.time100 > 0 ? this.data.time100.ToLocalizedSec() : "labelNA".Localize();
		this.topSpeedLabel.text = this.data.topSpeed.ToLocalizedSpeed();

		// The columns show the time at a quarter and at half of the selected distance, then at the
		// full distance; for DISTANCE_1_4 these are DISTANCE_330FT, DISTANCE_1_8 and DISTANCE_1_4.
		if (this.Distance == Distance.DISTANCE_1)
		{
			this.quarterTimeLabel.text = this.data.GetTime(Distance.DISTANCE_1_4).ToLocalizedSec();
			this.halfTimeLabel.text = this.data.GetTime(Distance.DISTANCE_1_2).ToLocalizedSec();
			this.totalTimeLabel.text = this.data.GetTime(Distance.DISTANCE_1).ToLocalizedSec();
		}
		else if (this.Distance == Distance.DISTANCE_1_2)
		{
			this.quarterTimeLabel.text = this.data.GetTime(Distance.DISTANCE_1_8).ToLocalizedSec();
			this.halfTimeLabel.text = this.data.GetTime(Distance.DISTANCE_1_4).ToLocalizedSec();
			this.totalTimeLabel.text = this.data.GetTime(Distance.DISTANCE_1_2).ToLocalizedSec();
		}
		else if (this.Distance == Distance.DISTANCE_1_4)
		{
			this.quarterTimeLabel.text = this.data.GetTime(Distance.DISTANCE_330FT).ToLocalizedSec();
			this.halfTimeLabel.text = this.data.GetTime(Distance.DISTANCE_1_8).ToLocalizedSec();
			this.totalTimeLabel.text = this.data.GetTime(Distance.DISTANCE_1_4).ToLocalizedSec();
		}
		else if (this.Distance == Distance.DISTANCE_1_8)
		{
			this.quarterTimeLabel.text = this.data.GetTime(Distance.DISTANCE_165FT).ToLocalizedSec();
			this.halfTimeLabel.text = this.data.GetTime(Distance.DISTANCE_330FT).ToLocalizedSec();
			this.totalTimeLabel.text = this.data.GetTime(Distance.DISTANCE_1_8).ToLocalizedSec();
		}
	}

	private void Select()
	{
	}
}
