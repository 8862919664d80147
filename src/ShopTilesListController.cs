/*
 * Builds a list of shop car tiles, one per stock car or custom build, and tracks which tile is
 * selected. Init injects dependencies, takes the filtered cars and calls RefillList, which creates
 * the lookup tables that StartSelect and TrySelectWithCustomId read, so it must run first.
 * Selecting goes through a tile's toggle turning on, then OnBtnSelected, which stores the tile and
 * its data, scrolls the list and fires OnCarSelected. StartSelect subscribes to thumbnail render
 * events that refresh the selected tile's logo, and OnClose removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Car = EVTELIX.Cars.Car;
using UnityEngine;
using UnityEngine.UI;

public class ShopTilesListController : MonoBehaviour
{
	[Inject]
	private CarPictureRenderer thumbnailRenderer;

	[Inject]
	private CarAssetManager carAssetManager;

	[Inject]
	private ShopFilter shopFilter;

	[SerializeField]
	private SnapList layout;

	[SerializeField]
	private CarTileShop tilePrefab;

	[Inject]
	private UIManager uiManager;

	[SerializeField]
	private ToggleGroup toggleGroup;

	public Action<CustomCar> OnCarSelected;

	private CarTileShop seletedTile;

	/// <summary>
	/// Maps each spawned tile back to the car data it shows, so a toggle event can be turned into a
	/// selection.
	/// </summary>
	private Dictionary<CarTileShop, CustomCar> btnToData;

	/// <summary>
	/// Keyed by car id plus custom build id, or null when there is no build, so lookups for a stock
	/// car match either way.
	/// </summary>
	private Dictionary<KeyValuePair<int, string>, CarTileShop> idsToBtns;

	public List<Car> Cars { get; private set; }

	public CustomCar SelectedData { get; private set; }

	public void Init()
	{
		DependencyInjector.Inject(this);
		Cars = shopFilter.GetFilteredCars();
		layout.Init();
		RefillList();
	}

	public void UpdateSelected()
	{
		if (seletedTile != null)
		{
			seletedTile.InitShop(SelectedData);
		}
	}

	public void StartSelect(Car currentCar)
	{
		thumbnailRenderer.OnCarRendered += OnCustomBuildCarRendered;
		if (RaceShopTestDrive.CustomPlayerCar != null)
		{
			string customBuildId = ((RaceShopTestDrive.CustomBuildCar != null) ? RaceShopTestDrive.CustomBuildCar.Id : string.Empty);
			TrySelectWithCustomId(RaceShopTestDrive.CustomPlayerCar.StockCar.Id, customBuildId);
		}
		else if (currentCar == null || Cars.All((Car it) => !ReferenceEquals(it, currentCar)))
		{
			SelectFirst();
		}
		else
		{
			TrySelectWithCustomId(currentCar.Id);
		}
	}

	public void OnClose()
	{
		thumbnailRenderer.OnCarRendered -= OnCustomBuildCarRendered;
	}

	public bool TrySelectWithCustomId(int id, string customBuildId = "")
	{
		KeyValuePair<int, string> key = CreateKey(id, customBuildId);
		CarTileShop value;
		if (idsToBtns.TryGetValue(key, out value))
		{
			layout.SnapToMinBound(value.Rect, SnapList.SelectType.SnapImmediate);
			// If the toggle was already on, setting isOn fires no event, so the explicit
			// OnBtnSelected below still selects it; if the event did fire, that call returns early
			// because the tile is already selected.
			value.Toggle.isOn = true;
			value.Toggle.Select();
			layout.SnapToMinBound(value.Rect, SnapList.SelectType.SnapImmediate);
			OnBtnSelected(true, value);
			return true;
		}
		return false;
	}

	public void SelectFirst()
	{
		if (layout.ContentRoot.childCount == 0)
		{
			return;
		}
		CarTileShop component = layout.ContentRoot.GetChild(0).GetComponent<CarTileShop>();
		layout.SnapToMinBound(component.Rect, SnapList.SelectType.SnapImmediate);
		// Only turns the toggle on and relies on its listener to run OnBtnSelected.
		component.Toggle.isOn = true;
	}

	public void RefillList()
	{
		layout.RemoveContent();
		btnToData = new Dictionary<CarTileShop, CustomCar>();
		idsToBtns = new Dictionary<KeyValuePair<int, string>, CarTileShop>();
		for (int i = 0; i < Cars.Count; i++)
		{
			Car car = Cars[i];
			CustomCar customCar = new CustomCar(car, null);
			// A stock tile appears only without an atelier value or without custom built cars;
			// each build from GetCustomBuilds then gets its own tile.
			if (!car.TuningAtelier.HasValue || LinqHelper.IsEmpty(car.CustomBuiltCars))
			{
				SpawnBtn(customCar);
			}
			car.GetCustomBuilds(true).ForEach(SpawnBtn);
		}
		layout.Align(false);
	}

	private void OnBtnSelected(bool selected, CarTileShop tile)
	{
		// Ignores toggles turning off and repeated selection of the current tile, so OnCarSelected
		// fires once per change.
		if (!selected || tile == seletedTile)
		{
			return;
		}
		CustomCar value = null;
		if (btnToData.TryGetValue(tile, out value))
		{
			seletedTile = tile;
			SelectedData = value;
			layout.SnapCenter(tile.Rect, SnapList.SelectType.RunAnimation, null);
			uiManager.ActiveScreen.UpdateGamepadSelected(tile.Toggle);
			OnCarSelected.Fire(value);
		}
	}

	private void SpawnBtn(CustomCar data)
	{
		CarTileShop tile = UnityEngine.Object.Instantiate(tilePrefab);
		tile.name = tilePrefab.name + "-" + layout.ContentRoot.childCount;
		tile.Rect.SetParent(layout.ContentRoot, false);
		// The lambda captures this tile, so each listener reports the tile it belongs to.
		tile.Toggle.onValueChanged.AddListener(delegate(bool val)
		{
			OnBtnSelected(val, tile);
		});
		tile.Toggle.group = toggleGroup;
		tile.InitShop(data);
		KeyValuePair<int, string> key = CreateKey(data);
		btnToData[tile] = data;
		// A later tile with the same key replaces the earlier one here, while both stay in
		// btnToData.
		idsToBtns[key] = tile;
	}

	private KeyValuePair<int, string> CreateKey(int carId, string customBuildId = null)
	{
		// Empty and null build ids both become null, so (5, "") and (5, null) give the same key.
		string value = (string.IsNullOrEmpty(customBuildId) ? null : customBuildId);
		return new KeyValuePair<int, string>(carId, value);
	}

	private KeyValuePair<int, string> CreateKey(CustomCar car)
	{
		return CreateKey(car.Car.Id, (car.CustomBuild != null) ? car.CustomBuild.Id : string.Empty);
	}

	private void OnCustomBuildCarRendered()
	{
		// Runs on every render event and refreshes only the selected tile.
		if (seletedTile != null)
		{
			seletedTile.RefreshLogo(SelectedData);
		}
	}
}
