/// <summary>
/// Asks the player to confirm deleting the personal data the game keeps; the profile page opens
/// it.
/// </summary>
public class DeleteDataConfirmScreen : ScreenController
{
}
