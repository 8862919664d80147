using System.Collections.Generic;
using System.Linq;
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
	/// The bar's bindings show the shared context.
	/// </summary>
	protected override void OnContextInitEvent()
	{
		GetComponent<NguiDataContext>().SetContext(Data);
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
	/// The bar's garage button: the shown screens below take the press, a control message receiver
	/// as its garage message, an older screen as its top bar's garage press.
	/// </summary>
	public void Garage()
	{
		foreach (BaseScreenController screen in FindObjectsOfType<BaseScreenController>())
		{
			if (screen == this || !screen.ControlMessageReceiverActive)
				continue;
			if (screen is IControlGarageReceiver)
				((IControlGarageReceiver)screen).OnControlGarageReceived();
			else if (screen is VMHistoryAware)
				((VMHistoryAware)screen).OnGaragePressed();
		}
	}

	/// <summary>The shown screens below the bar, none shown over them: the topmost, which takes its presses.</summary>
	private IEnumerable<BaseScreenController> ShownBelow()
	{
		return FindObjectsOfType<BaseScreenController>().Where(screen => screen != this && screen.ControlMessageReceiverActive && !uiManager.ShownOver(screen));
	}

	/// <summary>
	/// The bar's back button: the topmost shown screen below takes it as its back button's press.
	/// </summary>
	public void Back()
	{
		foreach (BaseScreenController screen in ShownBelow())
		{
			if (screen is ScreenController)
				((ScreenController)screen).OnBackPressed();
			else if (screen is ViewModelAbstract)
				((ViewModelAbstract)screen).OnBackPressed();
		}
	}

	/// <summary>
	/// The bar's filter button, which the screen below turns on (IsButtonFilterAvailable): the
	/// topmost shown screen below takes it as its top bar's filter press.
	/// </summary>
	public void Filter()
	{
		foreach (BaseScreenController screen in ShownBelow())
		{
			if (screen is VMHistoryAware)
				((VMHistoryAware)screen).OnCarsFilterPressed();
			else if (screen is ViewModelAbstract)
				((ViewModelAbstract)screen).OnCarsFilterPressed();
		}
	}

	/// <summary>
	/// The bar's currency shop button: the shop opens over the shown screen, as a shortage of gold
	/// opens it, and its back returns there.
	/// </summary>
	public void PremiumShop()
	{
		UIRootManager.OpenView("View-BuyCurrency");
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
