using System;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The alert for a price the player cannot pay, in two forms: short of cash ("View-NotEnoughFunds"),
/// where OK pays the missing cash with gold, and short of gold ("View-NotEnoughPremium"), where OK
/// opens the currency shop. Back closes it and runs the cancel callback.
/// </summary>
public class VMNotEnoughFunds : ViewModelAbstract
{
	private VMNotEnoughContext context;
	private Action onOk;
	private Action onCancel;
	private bool premiumMissing;

	protected override void OnContextInitEvent()
	{
		if (context == null)
			context = new VMNotEnoughContext();
		RootContext.SetContext(context);
		// Opened by its name alone, the gold form holds no price and OK still leads to the shop.
		premiumMissing = premiumMissing || name.StartsWith("View-NotEnoughPremium");
	}

	/// <summary>
	/// price is what the item costs, its missing cash already turned into gold; priceToFund is the
	/// part turned (Price.SubtractMissingToPremiumIfRequired): the missing cash and the gold that
	/// pays for it, which OK (onConfirm) spends.
	/// </summary>
	public void InitNotEnoughFundsContext(Price priceToFund, Price price, Action onConfirm = null, Action onCancel = null)
	{
		if (context == null)
			context = new VMNotEnoughContext();
		premiumMissing = false;
		onOk = onConfirm;
		this.onCancel = onCancel;
		context.NeededMoney = priceToFund.Amount.ToString("0");
		context.Premium = priceToFund.PremiumAmount;
	}

	/// <summary>
	/// premiumRequired holds the gold that is missing. OK opens the currency shop, then onBuy runs.
	/// </summary>
	public void InitNotEnoughPremiumContext(Price premiumRequired, Action onBuy = null, Action onCancel = null)
	{
		if (context == null)
			context = new VMNotEnoughContext();
		premiumMissing = true;
		onOk = onBuy;
		this.onCancel = onCancel;
		context.NeededMoney = string.Empty;
		context.Premium = premiumRequired.PremiumAmount;
	}

	public void OnOkClicked()
	{
		if (InputLocked)
			return;
		Action callback = onOk;
		bool toShop = premiumMissing;
		onOk = null;
		onCancel = null;
		View.Close(vm =>
		{
			if (toShop)
				UIRootManager.OpenView("View-BuyCurrency");
			callback.FireEvent();
		});
	}

	protected override void OnBackEvent()
	{
		Action callback = onCancel;
		onOk = null;
		onCancel = null;
		View.Close(vm => callback.FireEvent());
	}

	protected override void OnHardwareBackEvent()
	{
		OnBackEvent();
	}
}
