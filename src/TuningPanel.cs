/*
 * Builds and drives the car tuning panel. Init creates slider rows for over-rev, final drive,
 * individual gear ratios and suspension, depending on which features TuningManager reports as
 * unlocked. Each slider callback writes its rounded value into TuningManager.TuningCurrent, opens
 * the footer's advanced input and raises ValuesUpdated. ApplyCurrentValues goes the other way and
 * pushes TuningCurrent back into the sliders after a reset or a save. The header buttons are
 * enabled by comparing TuningCurrent with the tuning at start and with the stock tuning. Init must
 * run before any other member, because it injects dependencies and creates the sliders that the
 * rest of the code reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using UnityEngine;
using UnityEngine.UI;

public class TuningPanel : MonoBehaviour
{
	[Inject]
	private TuningManager tuningManager;
	[Inject]
	private UIAssetManager assetManager;

	[SerializeField]
	private RectTransform engineCategoryRoot;
	[SerializeField]
	private RectTransform gearboxCategoryRoot;
	[SerializeField]
	private RectTransform suspensionCategoryRoot;
	[SerializeField]
	private TuningSlider sliderPrefab;
	[SerializeField]
	private TuningSliderSuspension suspensionSliderPrefab;
	[SerializeField]
	private SnapList snapList;

	public event Action ValuesUpdated;

	public event Action OnTunningApplied;

	[SerializeField]
	private ToggleGroup toggleGroup;
	[SerializeField]
	private TuningGamepadNavigation gamepadNavigation;

	[SerializeField]
	private Button saveButton;
	[SerializeField]
	private Button resetButton;
	[SerializeField]
	private Button resetFactoryButton;

	private TuningFooter footer;
	
	/// <summary>
	/// Null when over-rev is locked; ApplyCurrentValues and InitGamepad check for this.
	/// </summary>
	private TuningSlider overRevSlider;
	private TuningSlider finalDriveSlider;
	/// <summary>
	/// Indexed like TuningCurrent.Gears, so index 0 is gear 1. It stays null unless advanced tuning
	/// is unlocked.
	/// </summary>
	private List<TuningSlider> gearboxSliders;


    public void Init(TuningFooter footer)
	{
		DependencyInjector.Inject(this);
		this.footer = footer;
		// Closing the footer menu switches off every slider toggle, so no row stays highlighted.
		footer.OnBackToMenu += () => toggleGroup.SetAllTogglesOff();

		// Locked categories lose their header row. SpawnSliders checks the same flags, so it never
		// places sliders next to a destroyed header.
		if (!tuningManager.OverRevUnlocked)
			DestroyImmediate(engineCategoryRoot.gameObject);

		if (!tuningManager.SuspensionUnlocked)
			DestroyImmediate(suspensionCategoryRoot.gameObject);

        gearboxCategoryRoot.gameObject.SetActive(true);

        sliderPrefab.gameObject.SetActive(false);
        suspensionSliderPrefab.gameObject.SetActive(false);

		// The gamepad is set up after the sliders because InitGamepad collects them from the
		// fields that SpawnSliders fills.
		SpawnSliders();
		InitGamepad();

		saveButton.onClick.AddListener(OnSave);
		resetButton.onClick.AddListener(OnReset);
		resetFactoryButton.onClick.AddListener(OnResetToStock);

		UpdateHeaderButtons();
    }

	private void OnReset()
	{
		// Reverts to the values the panel opened with. Passing true keeps any row toggle from
		// being switched on.
		tuningManager.TuningCurrent = tuningManager.TuningOnStart;
		ApplyCurrentValues(true);
	}

	private void OnResetToStock()
	{
		tuningManager.TuningCurrent = tuningManager.TuningStock;
		ApplyCurrentValues(true);
	}

	private void OnSave()
	{
		// Sliders are synced to TuningCurrent before saving. Once the save callback runs, the
		// header buttons are refreshed against the new state and OnTunningApplied is raised.
		ApplyCurrentValues(true);
		tuningManager.Save(()=>
		{
			UpdateHeaderButtons();
			OnTunningApplied.Fire();
		});
	}

	/// <summary>
	/// Copies TuningCurrent into every slider. Each CurrentVal assignment is made with the slider's
	/// listeners detached, so none of the change callbacks run. The last slider whose rounded value
	/// differed is remembered, and its toggle is switched on unless the caller mutes activation.
	/// Example: if only gear 2 changed, gear 2's row is activated.
	/// </summary>
	public void ApplyCurrentValues(bool muteSlidersActivation = false)
	{
		TuningSlider toActivateSlider = null;

		if (overRevSlider != null)
		{
			if (Convert.ToInt32(overRevSlider.CurrentVal) != tuningManager.TuningCurrent.OverRevLimiter)    // NOTE: Sliders toggle themself on changed
				toActivateSlider = overRevSlider;
			overRevSlider.CurrentVal = tuningManager.TuningCurrent.OverRevLimiter;
		}

		// finalDriveSlider is created by SpawnSliders whatever is unlocked, so it is not
		// null-checked here.
		if (Convert.ToInt32(finalDriveSlider.CurrentVal) != tuningManager.TuningCurrent.FinalDrive) 
			toActivateSlider = finalDriveSlider;
		finalDriveSlider.CurrentVal = tuningManager.TuningCurrent.FinalDrive;

		if (gearboxSliders != null)
		{
			// The loop stops at whichever count is smaller, so a Gears list that differs in length
			// from the sliders does not index past either one.
			for (int i = 0; i < gearboxSliders.Count && i < tuningManager.TuningCurrent.Gears.Count; i++)
			{
				if (Convert.ToInt32(gearboxSliders[i].CurrentVal) != tuningManager.TuningCurrent.Gears[i]) 
					toActivateSlider = gearboxSliders[i];
				gearboxSliders[i].CurrentVal = tuningManager.TuningCurrent.Gears[i];
			}
		}

		if (!muteSlidersActivation && toActivateSlider != null)
			toActivateSlider.ActivateToggle();

		// The footer's advanced input is reset because the values it was editing may just have
		// been replaced.
		footer.AdvancedInput.OnReset();

		UpdateHeaderButtons();

		ValuesUpdated.Fire();
	}

	private void SpawnSliders()
	{
        var stockTuning = tuningManager.TuningStock;
        var curTuning = tuningManager.TuningCurrent;
        var gearboxColor = gearboxCategoryRoot.GetComponentInChildren<Image>().color;

        int min;
        int max;
		if (tuningManager.OverRevUnlocked)
		{
			// The over-rev range is the stock limit scaled by (1 + constant.FromPercent100()). For
			// example, a stock limit of 7000 with a factor of 0.2 gives max = RoundToInt(7000 *
			// 1.2) = 8400.
			min = Mathf.RoundToInt(stockTuning.OverRevLimiter * (1f + EVTELIX.Network.Thrift.Model.network_profileConstants.OVER_REV_LIMITER_MIN_VALUE.FromPercent100()));
			max = Mathf.RoundToInt(stockTuning.OverRevLimiter * (1f + EVTELIX.Network.Thrift.Model.network_profileConstants.OVER_REV_LIMITER_MAX_VALUE.FromPercent100()));

			var overRev = assetManager.InstantiatePrefab(sliderPrefab, engineCategoryRoot.parent.transform, "OverRev");
			overRev.transform.SetSiblingIndex(engineCategoryRoot.GetSiblingIndex() + 1);
			// A multiplier of 1 with format "0" shows the raw integer, so the footer steps of ±10,
			// ±100 and ±1000 are in the same units as the slider.
			overRev.Init("labelOverRev".Localize(), 1f, "0")
				.SetSliderValues(curTuning.OverRevLimiter, min, max)
				.SetTabColor(engineCategoryRoot.GetComponentInChildren<Image>().color)
				.SetToggleGroup(toggleGroup)
				.SetCallback(s =>
				{
					float?[] adjustments = new float?[] {-1000f, -100, -10f, 10f, 100f, 1000f};
					footer.AdvancedInput.UpdateAdjustmentBtns(adjustments);
				    tuningManager.TuningCurrent.OverRevLimiter = Convert.ToInt32(s.CurrentVal);
					OnSliderChanged(s);
				});
			overRevSlider = overRev;
		}

		min = EVTELIX.Network.Thrift.Model.network_profileConstants.GEARBOX_TUNING_FINAL_DRIVE_MIN_VALUE;
		max = EVTELIX.Network.Thrift.Model.network_profileConstants.GEARBOX_TUNING_FINAL_DRIVE_MAX_VALUE;
		var finalDrive = assetManager.InstantiatePrefab(sliderPrefab, gearboxCategoryRoot.parent.transform, "FinalDrive");
		// This slider is placed directly below the gearbox header. The gear rows below are
		// inserted at header+2, which puts them under it.
		finalDrive.transform.SetSiblingIndex(gearboxCategoryRoot.GetSiblingIndex() + 1);    // next sibling of Header
		// Final drive and gears are stored as integers in thousandths and shown through the 0.001
		// multiplier, so a raw 3550 is shown as 3.550. A footer step of 0.01 equals 10 raw units.
		finalDrive.Init("labelFinalDrive".Localize(), 0.001f)
			.SetSliderValues(curTuning.FinalDrive, min, max)
			.SetTabColor(gearboxColor)
			.SetToggleGroup(toggleGroup)
			.SetCallback(s =>
			{
				float?[] adjustments = new float?[] { -0.1f, -0.01f, -0.001f, 0.001f, 0.01f, 0.1f };
				footer.AdvancedInput.UpdateAdjustmentBtns(adjustments);
			    tuningManager.TuningCurrent.FinalDrive = Convert.ToInt32(s.CurrentVal);
				OnSliderChanged(s);
			});
		finalDriveSlider = finalDrive;

		if (tuningManager.AdvancedUnlocked)
		{
			min = EVTELIX.Network.Thrift.Model.network_profileConstants.GEARBOX_TUNING_GEAR_MIN_VALUE;
			max = EVTELIX.Network.Thrift.Model.network_profileConstants.GEARBOX_TUNING_GEAR_MAX_VALUE;
			gearboxSliders = new List<TuningSlider>(curTuning.Gears.Count);
			// Every gear is inserted at the same sibling index right under the final-drive row, so
			// each new row pushes the previous ones down. Going from the last gear to the first
			// therefore leaves gear 1 on top.
			for (var i = curTuning.Gears.Count - 1; i >= 0; i--)    // Inverted order so gear1 will be on top
			{
				var gearVal = curTuning.Gears[i];
				var slider = assetManager.InstantiatePrefab(sliderPrefab, gearboxCategoryRoot.parent.transform, "Gear-" + i);
				slider.transform.SetSiblingIndex(gearboxCategoryRoot.GetSiblingIndex() + 2);
				var text = "labelGear" + (i + 1);
				var label = text.Localize();
				slider.Init(label, 0.001f)
					.SetSliderValues(gearVal, min, max)
					.SetTabColor(gearboxColor)
					.SetToggleGroup(toggleGroup)
					.SetCallback(s =>
					{
						float?[] adjustments = new float?[] { -0.1f, -0.01f, -0.001f, 0.001f, 0.01f, 0.1f };
						footer.AdvancedInput.UpdateAdjustmentBtns(adjustments);
						UpdateGearbox(s);
						OnSliderChanged(s);
					});
				// Inserting at 0 while looping backwards leaves the list in gear order. With 5
				// gears, Gear-4 is added first and the list ends as [Gear-0 … Gear-4].
				gearboxSliders.Insert(0, slider);
			}
		}

		var suspensionSliders = SpawnSuspensionSliders();

		// The list is aligned and snapped to its top at once. The suspension sliders are resized
		// only after this, once the layout has settled.
		snapList.Align(false);
		snapList.SnapToMaxBound(snapList.ContentRoot, SnapList.SelectType.SnapImmediate); 
		//move to top instantly
		if (suspensionSliders != null)
			suspensionSliders.ForEach(s => s.ResizeSlider());
    }

	private List<TuningSliderSuspension> SpawnSuspensionSliders()
	{
		// When suspension is locked, Init has already destroyed its header, and callers treat null
		// as "no suspension rows".
		if (!tuningManager.SuspensionUnlocked)
			return null;

		var frontLock = assetManager.InstantiatePrefab(suspensionSliderPrefab, suspensionCategoryRoot.parent.transform, "FrontLock");
		// The arguments are full range (0–15000), available range (6000–10000) and stock (8000).
		// TuningSliderSuspension draws the movable slider over the available part only.
		frontLock.Init("front lock", 0, 15000, 6000, 10000, 8000 );

		var frontSpringLengt = assetManager.InstantiatePrefab(suspensionSliderPrefab, suspensionCategoryRoot.parent.transform, "MaxTest");
		frontSpringLengt.Init("front lock", 0, 15000, 0,15000, 10000);

		var suspensions = assetManager.InstantiatePrefab(suspensionSliderPrefab, suspensionCategoryRoot.parent.transform, "FrontSpringLength");
		suspensions.Init("FrontSpringLength", -500, 500, -500, 500, 0);

		return new List<TuningSliderSuspension>() {frontLock,frontSpringLengt, suspensions};
	}

	private void OnSliderChanged(TuningSlider slider)
	{
		footer.OpenAdvancedInput();
		footer.AdvancedInput.SetCurrentValue(slider);
		UpdateHeaderButtons();
        ValuesUpdated.Fire();
	}

	private void UpdateHeaderButtons()
	{
		// Save and reset are only clickable while TuningCurrent differs from the tuning at start.
		// Factory reset is only clickable while it differs from stock.
		var dif = !tuningManager.TuningOnStart.Equals(tuningManager.TuningCurrent);
		saveButton.interactable = dif;
		resetButton.interactable = dif;
		resetFactoryButton.interactable = !tuningManager.TuningStock.Equals(tuningManager.TuningCurrent);
    }

    // Gearbox General checking methods

    private void UpdateGearbox(TuningSlider slider)
    {
		// Keeps the gear values non-increasing from gear 1 upward. Lower gears are raised to at
		// least the new value, and higher gears are lowered to at most it. Example: with [3000,
		// 2000, 1500], setting gear 2 to 3200 raises gear 1 to 3200, while setting it to 1200
		// lowers gear 3 to 1200. The CurrentVal setter does not fire listeners, so these follow-on
		// changes do not call back into this method.
		var sliderId = gearboxSliders.FindIndex(s => s == slider);
		if (sliderId == -1)
	        return;

		var value = Convert.ToInt32(slider.CurrentVal);
		tuningManager.TuningCurrent.Gears[sliderId] = value;

		for (var i = sliderId - 1; i >= 0; i--)     // down
        {
			if (slider.CurrentVal > gearboxSliders[i].CurrentVal)
			{
                gearboxSliders[i].CurrentVal = slider.CurrentVal;
				tuningManager.TuningCurrent.Gears[i] = value;
			}
        }
		for (var i = sliderId + 1; i < gearboxSliders.Count; i++)       // up
        {
			if (slider.CurrentVal < gearboxSliders[i].CurrentVal)
			{
                gearboxSliders[i].CurrentVal = slider.CurrentVal;
				tuningManager.TuningCurrent.Gears[i] = value;
			}
        }
    }

    // GAMEPAD
    private void InitGamepad()
    {
        // Sliders are handed over in a fixed order: over-rev, final drive, then gears from gear 1
        // up. Features that are locked are left out.
        var sliders = new List<Slider>();
        if (overRevSlider != null)
            sliders.Add(overRevSlider.Slider);
        if (finalDriveSlider != null)
            sliders.Add(finalDriveSlider.Slider);
        if (gearboxSliders != null)
            sliders.AddRange(gearboxSliders.Select(g => g.Slider));

        this.gamepadNavigation.Init(sliders);
    }
}
