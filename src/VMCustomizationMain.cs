using EZData;

/// <summary>
/// The first screen of the Customization scene: the car's customization hub, where its paint,
/// tint, rims and decal screens come back to. Back leaves the customization for the garage.
/// </summary>
public class VMCustomizationMain : VMCustomizationBase<Context>
{
	/// <summary>
	/// The loading view the garage opened before loading the scene goes once the hub starts.
	/// </summary>
	protected override void OnStartEvent()
	{
		uiManager.Loading.Hide();
	}

	public override void OnBackPressed()
	{
		uiManager.LoadScene<VMGarageMain>("Garage");
	}
}
