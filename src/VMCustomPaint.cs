using EVTELIX.Network.Thrift.Model;
using EZData;
using UnityEngine;

/// <summary>
/// The custom paint screen: the colour picked on its colour picker paints the chosen part of the
/// car (the whole body unless a part is chosen) in the chosen finish, as a change in the cart.
/// Back returns to the customization hub.
/// </summary>
public class VMCustomPaint : VMCustomizationBase<Context>
{
	[Inject]
	private CustomizationManager customizationManager;

	[Inject]
	private EnvironmentManager environmentManager;

	private CarPart part = CarPart.ALL;

	private PaintFinishType finish = PaintFinishType.GLOSS;

	protected override void OnInitEvent()
	{
		CustomizationEnvironment environment = environmentManager.GetEnvironment<CustomizationEnvironment>();
		customizationManager.Start(Settings.Profile.PlayerCars.CurrentCar, environment.CurrentCar.CustomizationApplier);
	}

	public void SelectPart(CarPart carPart)
	{
		part = carPart;
	}

	public void SelectFinish(PaintFinishType finishType)
	{
		finish = finishType;
	}

	/// <summary>
	/// The colour picker's colour changed.
	/// </summary>
	public void OnSelectedColorChange(Color color)
	{
		customizationManager.DoCustomPaint(part, finish, color);
	}

	protected override void OnBackEvent()
	{
		View.CloseAndOpenAnotherView<VMCustomizationMain>();
	}
}
