using UnityEngine;

/// <summary>
/// The garage's car preview: the car on the podium up close, with its engine to start and rev
/// and a screenshot to share (the CarPreview on this screen does that). Back closes it; the
/// garage resets its car view once it has hidden.
/// </summary>
public class CarPreviewController : ScreenController
{
	[SerializeField]
	private CarPreview carPreview;

	protected override void OnStart()
	{
		carPreview.Init();
	}

	protected override void OnClose()
	{
		carPreview.NotReady();
	}

	/// <summary>
	/// Back waits while a screenshot is being taken.
	/// </summary>
	public override void OnBackPressed()
	{
		if (!InputLocked && !carPreview.ScreenshotInProgress)
			CloseScreen();
	}
}
