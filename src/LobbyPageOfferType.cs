/// <summary>
/// Offer kinds a lobby page can present, including NO_ITEM for no offer.
/// </summary>
public enum LobbyPageOfferType
{
    GOLD,
    CASH,
    PRIZE_BOX,
    SUBSCRIPTION,
    MORE,
    FREE_GOLD,
    GIFT,
    UNLOCK,
    SUBSCRIPTION_SELECT,
    VIP_STATUS_PURCHASE,
    NO_ITEM,
}
