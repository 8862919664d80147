using System;

/// <summary>
/// A view model that records itself in the window history when its layer is shown, so a later
/// screen can go back to it. The device's back key reaches it as the protected
/// OnHardwareBackPressed, which does what the back button does unless overridden.
/// </summary>
public abstract class VMHistoryAware : DeprecatedViewModelAbstract
{
	/// <summary>
	/// The screens' access to the shared window history.
	/// </summary>
	public sealed class History
	{
		public void Push(Type screenType)
		{
			global::WindowHistory.Push(screenType);
		}

		public Type PopFromHistory(int depth = 1)
		{
			return global::WindowHistory.PopFromHistory(depth);
		}

		public bool PeekEquals(Type screenType)
		{
			return global::WindowHistory.PeekEquals(screenType);
		}
	}

	private static readonly History history = new History();

	protected History WindowHistory
	{
		get { return history; }
	}

	protected new virtual void OnHardwareBackPressed()
	{
		OnBackPressed();
	}

	internal sealed override void HardwareBackPressed()
	{
		OnHardwareBackPressed();
	}
}
