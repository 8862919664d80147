/*
 * Holds the data for one upgrade entry: its price, unit, category, blueprint, inventory and car
 * links, and the per-attribute parameters that the parameter rows display.
 */
using System.Collections.Generic;

using EVTELIX.Network.Thrift.Model;


public class UpgradeItemDataModel
{
    public bool IsNew = false;

    public int StockCarId;
    public int PlayerCarUpgradeId = -1;
    public int PlusPoints;
    public int CarRankAffect;
    public short DefaultUpgradeSchema;

    public Price InstallPrice;

    public UpgradeUnit Unit;

    public UpgradeCategory Category;

    public UpgradeBlueprint Blueprint;

    public InventoryItem InventoryItem;

    public PlayerCarUpgrade PlayerCarUpgrade;

    public List<EVTELIX.Upgrade.Parameter> Parameters;
}
