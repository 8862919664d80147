using UnityEngine;

/// <summary>
/// The bar above the main screens: the current car, the funds and the buttons the screen below
/// asks for, bound to the shared NDataTopCarInfo context. One is open at a time.
/// </summary>
public class VMTopCarInfo : ViewModelAbstract
{
	[SerializeField]
	private UIWidget upgradesButtonWidget;

	[SerializeField]
	private UIGrid buttonsGrid;

	public NDataTopCarInfo Data
	{
		get { return N2ORootContext.GetContext<NDataTopCarInfo>(); }
	}

	/// <summary>
	/// Opens the bar, or returns it when it is open.
	/// </summary>
	public static VMTopCarInfo Open()
	{
		return UIRootManager.OpenView<VMTopCarInfo>();
	}

	/// <summary>
	/// Folds the quick car info panel.
	/// </summary>
	public void CloseCarInfo()
	{
		Data.QuickInfoVisibility = false;
	}

	/// <summary>
	/// Lays the buttons out again after the context changed which are shown.
	/// </summary>
	public void UpdateButtons()
	{
		if (buttonsGrid != null)
			buttonsGrid.Reposition();
	}

	/// <summary>
	/// Points the player at the upgrades button when new upgrades were unlocked.
	/// </summary>
	public void ShowUpgradesTooltip()
	{
		TooltipSubcontroller.ShowTooltip(upgradesButtonWidget, TooltipSubcontroller.TooltipSide.ResizableOneLine,
			"labelNewUpgradesTooltip".Localize(), 10, null, -1, 300);
	}
}
