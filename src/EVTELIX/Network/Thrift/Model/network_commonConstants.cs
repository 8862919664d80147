using System.Collections.Generic;

namespace EVTELIX.Network.Thrift.Model
{
  public static class network_commonConstants
  {
    /// <summary>
    /// Looked up by tier, then by class. Only STREET and RACE, each with FUN and COMPACT_SPORTS,
    /// are listed, so any other pair has no entry and an indexer lookup throws
    /// KeyNotFoundException.
    /// </summary>
    public static Dictionary<Tier, Dictionary<CarClass, CarClassLevel>> CAR_CLASS_LEVELS = new Dictionary<Tier, Dictionary<CarClass, CarClassLevel>> { { Tier.STREET, new Dictionary<CarClass, CarClassLevel> { { CarClass.FUN, CarClassLevel.D }, { CarClass.COMPACT_SPORTS, CarClassLevel.C } } }, { Tier.RACE, new Dictionary<CarClass, CarClassLevel> { { CarClass.FUN, CarClassLevel.D_C }, { CarClass.COMPACT_SPORTS, CarClassLevel.B } } } };
    public static int FIXED_FLOAT_PRECISION = 1000;
    public static string DEFAULT_PLAYER_NAME_PREFIX = "Racer";
    /// <summary>
    /// 3 to 20 ASCII letters, digits, underscores, hyphens or dots, anchored at both ends.
    /// </summary>
    public static string PATTERN_PLAYER_NAME = "^[A-Za-z0-9_\\-\\.]{3,20}$";
    public static string PATTERN_PLAYER_EMAIL = "^[^@\\s]+@[^@\\s]+\\.[^@\\s]+$";
    /// <summary>
    /// The lookahead demands at least one letter or digit, so a name of only spaces, dots or dashes
    /// fails even at 3 to 30 characters.
    /// </summary>
    public static string PATTERN_PLAYER_CAR_NAME = "^(?=.*[\\p{L}\\p{N}])[\\p{L}\\p{N} _\\-\\.]{3,30}$";
    /// <summary>
    /// Price ids 1 to 9 are distinct keys, and none may be reused.
    /// </summary>
    public static int INVENTORY_ADDITIONAL_SLOT_PRICE_ID = 1;
    public static int MARKET_ADDITIONAL_SLOT_PRICE_ID = 2;
    public static int MARKET_RECALL_PRICE_ID = 3;
    public static int HIDE_PROFILE_PRICE_ID = 4;
    public static int UNHIDE_PROFILE_PRICE_ID = 5;
    public static int RESET_TEAM_JOIN_COOLDOWN_PRICE_ID = 6;
    public static int CREW_MANAGER_10_RACES_PRICE_ID = 7;
    public static int CREW_MANAGER_50_RACES_PRICE_ID = 8;
    public static int CREW_MANAGER_200_RACES_PRICE_ID = 9;
    public static string PRODUCT_ID_ACCESS_ALL = "access_all";
    public static string PRODUCT_ID_SUBSCRIPTION_GOLD_PASS_LIFETIME = "gold_pass_lifetime";
    public static string PRODUCT_ID_SUBSCRIPTION_GOLD_PASS_LIFETIME_DISCOUNT_MONTHLY = "gold_pass_lifetime_discount_monthly";
    public static string PRODUCT_ID_SUBSCRIPTION_GOLD_PASS_LIFETIME_DISCOUNT_YEARLY = "gold_pass_lifetime_discount_yearly";
  }
}
