using System;

/// <summary>
/// The prize cards an underground challenge leaves the player: each opens once, on the server.
/// </summary>
public abstract partial class GameEventManager
{
    /// <summary>
    /// Opens the card; onOpened gets the id of the inventory item it gave (in the inventory, or
    /// pending when the storage is full). A failure goes to the error handler, which may retry.
    /// </summary>
    public void OpenPrizeCard(int cardId, Action<int> onOpened)
    {
        client.OpenPrizeCard(cardId, response => onOpened(response.InventoryItemId),
            exception => DependencyInjector.Resolve<ErrorHandler>().Handle(exception, () => OpenPrizeCard(cardId, onOpened)));
    }
}
