using System;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The alert for a price whose credits or kits the player lacks: it shows the missing credits and
/// the gold that pays for them. OK closes it and runs the confirm callback (the caller checks the
/// gold again); back just closes it.
/// </summary>
public class VMNotEnoughFundsAndConsumables : ViewModelAbstract
{
	private VMNotEnoughFundsAndConsumablesContext context;
	private Action onOk;

	protected override void OnContextInitEvent()
	{
		if (context == null)
			context = new VMNotEnoughFundsAndConsumablesContext();
		RootContext.SetContext(context);
	}

	/// <summary>
	/// missing is the part turned into gold (Price.SubtractMissingToPremiumIfRequired); required
	/// the whole price, with that gold in it.
	/// </summary>
	public void InitContext(Price missing, Price required, Action onConfirm)
	{
		if (context == null)
			context = new VMNotEnoughFundsAndConsumablesContext();
		onOk = onConfirm;
		context.NeededMoney = missing.Amount.ToString("0");
		context.Premium = required.PremiumAmount;
	}

	public void OnOkClicked()
	{
		if (InputLocked)
			return;
		Action callback = onOk;
		onOk = null;
		View.Close(vm => callback.FireEvent());
	}

	protected override void OnBackEvent()
	{
		onOk = null;
		View.Close(null);
	}

	protected override void OnHardwareBackEvent()
	{
		OnBackEvent();
	}
}
