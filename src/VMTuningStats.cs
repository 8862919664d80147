/*
 * Runs the tuning stats screen and acts as the data provider for its list. The selected distance
 * decides which recorded test races for the current car go into items. SetUpElement then hands
 * each row its entry. SelectDistance takes an enum name as a string, and the choice also sets the
 * button highlight and the split column headers.
 */
using System;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.BinarySerialized;
using EVTELIX.Network.Thrift.Model;
using NguiLayouts.Lists;
using UnityEngine;

public class VMTuningStats : DeprecatedViewModelAbstract, INguiLayoutListDataProvider
{
	[SerializeField]
	private GameObject[] distanceButtonSelectionGOs;

	[SerializeField]
	private UILabel headerHalfDistanceLabel;

	[SerializeField]
	private UILabel headerQuarterDistanceLabel;

	[SerializeField]
	private NguiLayoutListAbstract list;

	private CarTuningTestRaces tuningTestRaces;

	private List<TuningTestRaceData> items = new List<TuningTestRaceData>(0);
	
	public event Action OnSelectionChange;

	public int FocusIndex
	{
		get
		{
			return 0;
		}
	}

	public int Count
	{
		get 
		{ 
			return this.items.Count; 
		}
	}

	/// <summary>
	/// Read by each TuningStatsListElement to choose its split columns.
	/// </summary>
	public Distance SelectedDistance { get; private set; }

	public bool Ready
	{
		get
		{
			return this.tuningTestRaces != null;
		}
	}

	public void SelectIndex(int index)
	{
	}

	/// <summary>
	/// Returns false and leaves the row unset when the races are not loaded, the index is outside
	/// items, or the entry is null.
	/// </summary>
	public bool SetUpElement(NguiLayoutListsElement element)
	{
		if (!this.Ready)
		{
			return false;
		}

		var index = element.Index;
		if (index < 0 || index >= this.Count)
		{
			return false;
		}

		var itemData = this.items[index];
		if (itemData == null)
		{
			return false;
		}

		element.SetContext(index, itemData);

		return true;
	}

	protected override void OnStart()
	{
		// Loads items for the last used distance before binding the list to this provider.
		this.DoSelectDistance(this.settings.Profile.CrossSessionData.LastDistance);
		this.list.SetUpDataProvider(this, false);
	}

	/// <summary>
	/// Back button on Android was pressed or other return was made
	/// </summary>
	public override void OnBackPressed()
	{
		this.CloseScreen(() =>
		{
			this.uiManager.Open<TuningScreenController>(null, false);
		});
	}

	public void SelectDistance(string distanceString)
	{
		// Enum.Parse throws on a name that is not a Distance member.
		var distance = (Distance)Enum.Parse(typeof(Distance), distanceString);
		this.DoSelectDistance(distance);
	}

	private void DoSelectDistance(Distance distance)
	{
		// Values outside 0..3 fall back to DISTANCE_1; the button objects are indexed by the
		// enum's integer value, so their order must follow it.
		if ((int)distance < 0 || (int)distance > 3)
		{
			distance = Distance.DISTANCE_1;
		}

		// Set before the list refresh below, because elements read SelectedDistance while filling
		// themselves.
		this.SelectedDistance = distance;
		for (var i = 0; i < this.distanceButtonSelectionGOs.Length; i++)
		{
			this.distanceButtonSelectionGOs[i].SetActive(i == (int)distance);
		}

		if (this.tuningTestRaces == null)
		{
			// Race data is loaded once, for the car that is current at the first selection, and
			// reused for later distance changes.
			this.tuningTestRaces = this.settings.Profile.GetTuningTestRaces(this.settings.Profile.PlayerCars.CurrentCar.Id);
		}

		this.items = this.tuningTestRaces.GetRacesList(distance);
		this.list.SetElementsDataInvalidAndUpdate();
		
		// The headers use the same quarter and half splits as TuningStatsListElement.
		switch (distance)
		{
		case Distance.DISTANCE_1:
			this.headerQuarterDistanceLabel.text = Distance.DISTANCE_1_4.Localize();
			this.headerHalfDistanceLabel.text = Distance.DISTANCE_1_2.Localize();
			break;
		case Distance.DISTANCE_1_2:
			this.headerQuarterDistanceLabel.text = Distance.DISTANCE_1_8.Localize();
			this.headerHalfDistanceLabel.text = Distance.DISTANCE_1_4.Localize();
			break;
		case Distance.DISTANCE_1_4:
			this.headerQuarterDistanceLabel.text = Distance.DISTANCE_330FT.Localize();
			this.headerHalfDistanceLabel.text = Distance.DISTANCE_1_8.Localize();
			break;
		case Distance.DISTANCE_1_8:
			this.headerQuarterDistanceLabel.text = Distance.DISTANCE_165FT.Localize();
			this.headerHalfDistanceLabel.text = Distance.DISTANCE_330FT.Localize();
			break;
		}
	}
}
