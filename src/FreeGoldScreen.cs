/// <summary>
/// The free gold offers of the currency shop (the free-gold tile opens it). Back closes it.
/// </summary>
public class FreeGoldScreen : ScreenController
{
	public override void OnBackPressed()
	{
		CloseScreen();
	}
}
