/*
 * Runs the tuning screen around a shared NDataTuning context. OnStart reuses an existing context,
 * or creates one and fills it from the profile. It then hooks the chart to the context's
 * chart-data property and builds one slider row per slider item. The stats, test and presets
 * buttons leave the context in place, while BackToUpgradeCategories removes it, so a fresh context
 * is built only after that. Most actions are ignored while the context reports active input.
 */
using System;
using System.Collections.Generic;

public class TuningScreenController : NguiScreenController
{
	[Inject]
	private CarUpgradesManager carUpgradesManager;

	[Inject]
	private EnvironmentManager garageManager;

	[UnityEngine.SerializeField]
	private TuningChartController tuningChart;

	[UnityEngine.SerializeField]
	private UniversalList uList;

	private NDataTuning contextTuning;

	private List<TuningSettingController> sliders;

	protected override void OnStart()
	{
		// A leftover context is only removed in BackToUpgradeCategories; when one is found it is
		// reused as it is, keeping its pending edits.
		this.contextTuning = N2ORootContext.FindContext<NDataTuning>();
		if (this.contextTuning == null)
		{
			this.contextTuning = N2ORootContext.AddContext<NDataTuning>(false);
			var isOverRevEnabled = this.settings.Profile.Locks.IsUnlocked(EVTELIX.Network.Thrift.Model.UnlockableContent.OVERREV_LIMITER);
			var isAdvancedGearTuningEnabled = this.settings.Profile.Locks.IsUnlocked(EVTELIX.Network.Thrift.Model.UnlockableContent.GEARBOX_TUNING_ADVANCED);

			this.contextTuning.ReInit(isOverRevEnabled, isAdvancedGearTuningEnabled, this.settings.Profile.PlayerCars.CurrentCar, RaceTuning.testCarDetails);
			// The RaceTuning test values are cleared right after use, so they only feed this one
			// ReInit.
			RaceTuning.testCarDetails = null;
			RaceTuning.testOverRev = null;
			RaceTuning.testDistance = null;
			RaceTuning.testOpponentGame = null;
		}

		// CheckLockChartScale freezes the chart's axes while any slider is being dragged.
		this.tuningChart.Init(this.contextTuning.ChartDataCurrentProperty, this.CheckLockChartScale);

		var environment = this.garageManager.GetEnvironment<GarageEnvironment>();
		if (environment.CurrentPlayerCar == null)
		{
			environment.ShowPlayerCar(this.contextTuning.PlayerCar, null);
		}

		this.sliders = new List<TuningSettingController>();
		foreach (NDataTuningSlider element in this.contextTuning.SlidersList.Items)
		{
			this.uList.AddElement(
				true,
				element,
				(item) =>
				{
					var sliderController = item.ItemBehaviour.GetComponent<TuningSettingController>();
					sliderController.Init(item.CustomData as NDataTuningSlider);
					this.sliders.Add(sliderController);
				});
		}

		this.uList.ForceAlign();
	}

	/// <summary>
	/// Back button on Android was pressed or other return was made
	/// </summary>
	public override void OnBackPressed()
	{
		// Back first closes active input, then leaves directly when nothing changed, and otherwise
		// asks whether to apply the changes: yes saves through DoTuning, no leaves without saving.
		if (this.contextTuning.IsInputActive)
		{
			this.DisableInput();
		}
		else if (!this.contextTuning.IsAnyChanged)
		{
			this.BackToUpgradeCategories();
		}
		else
		{
			this.uiManager.Alert.Confirm("lblapplechanges", "labelYes", this.DoTuning, "labelNo", this.BackToUpgradeCategories);
		}
	}

	protected override void OnShow()
	{
		this.contextTuning.ResetToCurrent();
		// The top bar shows the car and just its back button, this screen's back (as VMTuning).
		VMTopCarInfo.Open();
		NDataTopCarInfo.SetButtonsJustBack().SetCar(this.settings.Profile.PlayerCars.CurrentCar);
		WindowHistory.Push(this.GetType());
		this.uiManager.HideLoading(null, true);
	}

	public void Stats()
	{
		if (this.contextTuning.IsInputActive)
		{
			return;
		}

		this.CloseScreen(() =>
		{
			this.uiManager.Open<VMTuningStats>(null, false);
		});
	}

	public void Reset()
	{
		if (this.contextTuning.IsInputActive)
		{
			return;
		}

		this.contextTuning.ResetToInit();
	}

	public void Test()
	{
		if (this.contextTuning.IsInputActive)
		{
			return;
		}

		this.CloseScreen(() =>
		{
			this.uiManager.Open<VMTuningTest>(null, false);
		});
	}

	public void Presets()
	{
		if (this.contextTuning.IsInputActive)
		{
			return;
		}

		this.CloseScreen(() =>
		{
			this.uiManager.Open<VMTuningPresets>(null, false);
		});
	}

	public void DisableInput()
	{
		this.contextTuning.DisableInput();
	}

	private void DoTuning()
	{
		if (this.contextTuning.IsInputActive)
		{
			return;
		}

		// Success and failure alike lead back to the upgrade categories.
		this.carUpgradesManager.SaveActiveTuning(this.contextTuning.PlayerCar, this.contextTuning.UpdateCurrentGearboxTuning(), this.OnTuningSuccess, this.OnTuningFail);
	}

	private void OnTuningSuccess()
	{
		this.BackToUpgradeCategories();
	}

	private void OnTuningFail(Exception exception)
	{
		this.BackToUpgradeCategories();
	}

	private void BackToUpgradeCategories()
	{
		if (this.IsNull())
		{
			return;
		}
		
		// Removing the context makes the next OnStart create and ReInit a new one.
		N2ORootContext.RemoveContext<NDataTuning>();

		this.CloseScreen(() =>
		{
			this.uiManager.Open<VMUpgradeCategories>(null, false);
		});
	}

	private bool CheckLockChartScale()
	{
		if (this.sliders != null)
		{
			// Returns true as soon as one slider reports Dragging, and false before the slider
			// list exists.
			foreach (var slider in this.sliders)
			{
				if (slider.Dragging)
				{
					return true;
				}
			}
		}

		return false;
	}
}
