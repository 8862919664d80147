/// <summary>
/// The lobby's store page: its offer tiles count their purchases as made in the lobby.
/// </summary>
public class LobbyPageStore : LobbyPage
{
}
