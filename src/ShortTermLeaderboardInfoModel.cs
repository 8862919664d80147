/// <summary>
/// Plain data holder for a short-term leaderboard: car restrictions (CPR range, power, brand,
/// model, class) with per-restriction pass flags, opponent details, the player's best time and
/// position, and ids of player cars that match exactly or partly. Pass flags default to true,
/// restriction strings to empty and arrays to zero length. So a fresh instance fails no
/// restriction, lists no applicable cars, and the two Have properties read Length without meeting
/// null unless an array is later set to null.
/// </summary>
public class ShortTermLeaderboardInfoModel
{
    public bool MoreThanOneRestriction;
    public bool CarCPRRestricted;
    public int CarCPRMin;
    public int CarCPRMax;
    public bool CarPowerRestricted;
    public bool OpponentIsPlayer;
    public int OpponentCarId;
    public float NextOpponentRival;
    public float YourBestTime;
    public int YourPosition;
    public bool IsInTop;
    public bool CarBrandPassed = true;
    public string CarBrandRestriction = string.Empty;
    public int[] CarBrandsRequired = new int[0];
    public bool CarModelPassed = true;
    public string CarModelRestriction = string.Empty;
    public int[] CarModelsRequired = new int[0];
    public bool CarClassPassed = true;
    public EVTELIX.Network.Thrift.Model.CarClassTier[] CarClassesRequired = new EVTELIX.Network.Thrift.Model.CarClassTier[0];
    public bool CarCPRPassed = true;
    public bool CarPowerPassed = true;
    public string CarPowerRestriction = string.Empty;
    public long[] ExactApplicablePlayerCarIds = new long[0];
    public long[] PartialApplicablePlayerCarIds = new long[0];

    public ShortTermLeaderboardInfoModel()
    {
    }
    
    public bool HaveExactApplicablePlayerCars
    {
        get
        {
            return ExactApplicablePlayerCarIds.Length > 0;
        }
    }
    
    public bool HavePartialApplicablePlayerCars
    {
        get
        {
            return PartialApplicablePlayerCarIds.Length > 0;
        }
    }
}
