using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Filter dialog for the market's blueprint lots. It edits MarketManager's market filter in place
/// (the one the inventory screen's market tab and the market screen read); a snapshot taken on
/// open lets Back undo the edits. Closing goes back to the market screen it came from.
/// </summary>
public class VMFilterMarket : DeprecatedViewModelAbstract
{
	[Inject]
	private MarketManager marketManager;

	[SerializeField]
	private UIRect selectionFilterOneStarRect;

	[SerializeField]
	private UIRect selectionFilterTwoStarsRect;

	[SerializeField]
	private UIRect selectionFilterThreeStarsRect;

	[SerializeField]
	private UIRect[] selectionFilterCategoryRects;

	/// <summary>
	/// The screen closing returns to: the inventory screen unless the market screen opened the
	/// dialog.
	/// </summary>
	public static Type ReturnTo = typeof(VMNewStorage);

	private BlueprintFilter previousFilter;

	private BlueprintFilter Filter
	{
		get { return marketManager.MarketFilter; }
	}

	protected override void OnStart()
	{
		previousFilter = new BlueprintFilter(Filter);
		UpdateSelectionRects();
	}

	private void UpdateSelectionRects()
	{
		selectionFilterOneStarRect.SetVisibility(Filter.GetFilterPlusPoints().Contains(1));
		selectionFilterTwoStarsRect.SetVisibility(Filter.GetFilterPlusPoints().Contains(2));
		selectionFilterThreeStarsRect.SetVisibility(Filter.GetFilterPlusPoints().Contains(3));
		if (selectionFilterCategoryRects == null)
		{
			return;
		}
		// One rect per category, in the enum's order.
		for (int i = 0; i < selectionFilterCategoryRects.Length; i++)
		{
			selectionFilterCategoryRects[i].SetVisibility(Filter.GetFilterCategories().Contains((UpgradeCategory)i));
		}
	}

	public void ButtonFilterStars(int plusPoints)
	{
		if (!Filter.GetFilterPlusPoints().Remove(plusPoints))
		{
			Filter.AddPlusPointToFilter(plusPoints);
		}
		UpdateSelectionRects();
	}

	public void ButtonFilterOneStar()
	{
		ButtonFilterStars(1);
	}

	public void ButtonFilterTwoStars()
	{
		ButtonFilterStars(2);
	}

	public void ButtonFilterThreeStars()
	{
		ButtonFilterStars(3);
	}

	public void ButtonFilterCategory(UpgradeCategory category)
	{
		if (!Filter.GetFilterCategories().Remove(category))
		{
			Filter.AddCategoryToFilter(category);
		}
		UpdateSelectionRects();
	}

	public void ButtonResetFilters()
	{
		Filter.ClearFilter();
		UpdateSelectionRects();
	}

	public void ButtonOk()
	{
		Return();
	}

	/// <summary>
	/// Back drops the edits made since the dialog opened.
	/// </summary>
	public override void OnBackPressed()
	{
		Filter.ClearFilter();
		foreach (UpgradeCategory category in previousFilter.GetFilterCategories())
		{
			Filter.AddCategoryToFilter(category);
		}
		foreach (int plusPoints in previousFilter.GetFilterPlusPoints())
		{
			Filter.AddPlusPointToFilter(plusPoints);
		}
		Return();
	}

	private void Return()
	{
		Type returnTo = ReturnTo;
		ReturnTo = typeof(VMNewStorage);
		CloseScreen(() => uiManager.OpenViewOrScreen(returnTo));
	}
}
