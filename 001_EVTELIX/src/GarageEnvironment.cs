/// <summary>
/// The garage scene's podium, where the player's cars are shown.
/// </summary>
public class GarageEnvironment : AbstractGarageEnvironment
{
	/// <summary>
	/// Brings the garage back into view after a screen that covered it.
	/// </summary>
	public void Show()
	{
		gameObject.SetActive(true);
	}
}
