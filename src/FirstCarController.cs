using UnityEngine;

/// <summary>
/// The garage's first screen for a newly registered player: it presents the starter car the new
/// profile got, and its button goes on to the garage. The loading view the registration came
/// behind goes once it shows.
/// </summary>
public class FirstCarController : ScreenController
{
	[SerializeField]
	private UILabel carNameLabel;

	protected override void OnStart()
	{
		carNameLabel.text = Settings.Profile.PlayerCars.CurrentCar.VisualName;
		uiManager.Loading.Hide();
	}

	/// <summary>
	/// The screen's button: on to the garage with the new car.
	/// </summary>
	public void OnOkPressed()
	{
		CloseScreen(() => uiManager.Open<VMGarageMain>());
	}

	public override void OnBackPressed()
	{
		OnOkPressed();
	}
}
