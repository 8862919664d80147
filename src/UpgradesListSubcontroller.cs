using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

/// <summary>
/// The upgrades screen's list for one category of the current car. Per unit it holds the stock
/// part (only while the car has bought nothing for the unit), the bought upgrades that are not
/// installed, then the unlocked blueprints, new ones first; the installed upgrade stands by its
/// unit, not here. Rows are named Element-0000, Element-0001, ... in list order.
/// </summary>
public class UpgradesListSubcontroller : MonoBehaviour
{
    [Inject] private Settings settings;

    [SerializeField] private UpgradeItemSubcontroller itemPrefab;
    [SerializeField] private UIGrid grid;
    [SerializeField] private UIScrollView scrollView;

    private readonly List<UpgradeItemSubcontroller> items = new List<UpgradeItemSubcontroller>();

    private UpgradeCategory category;

    /// <summary>
    /// A row was tapped, or selected with silent false.
    /// </summary>
    public event Action OnElementSelected;

    /// <summary>
    /// A new blueprint was selected and so is no longer new.
    /// </summary>
    public event Action OnElementMarkedAsNewSelected;

    public UpgradeItemSubcontroller SelectedUpgradeSubcontroller { get; private set; }

    public UpgradeItemSubcontroller FirstUpgradeSubcontroller
    {
        get { return items.FirstOrDefault(); }
    }

    private PlayerCar PlayerCar
    {
        get { return settings.Profile.PlayerCars.CurrentCar; }
    }

    public void Init(UpgradeCategory category)
    {
        this.Inject();
        this.category = category;

        Clear();

        foreach (UpgradeUnit unit in Enum.GetValues(typeof(UpgradeUnit)))
        {
            if (!PlayerCar.StockCar.HasUpgrade(category, unit)) continue;

            Dictionary<int, PlayerCarUpgrade> purchased = PlayerCar.GetPurchasedUpgrades(category, unit);
            if (purchased.Count == 0)
            {
                Insert(items.Count, CreateDefault(unit));
            }

            int activeId = PlayerCar.GetActiveUpgradeId(category, unit);
            foreach (KeyValuePair<int, PlayerCarUpgrade> upgrade in purchased)
            {
                if (upgrade.Key != activeId)
                {
                    Insert(items.Count, CreateFromPlayerCarUpgrade(unit, upgrade.Key, upgrade.Value));
                }
            }

            IEnumerable<InventoryItem> blueprints = settings.Profile.GetBlueprints(PlayerCar.StockCar.Id, category, unit)
                .Where(item => !item.Locked)
                .OrderBy(item => settings.Profile.NewUpgrades.IsNew(item) ? 0 : 1);
            foreach (InventoryItem blueprint in blueprints)
            {
                Insert(items.Count, CreateFromBlueprint(blueprint));
            }
        }

        Reposition();
    }

    public void Clear()
    {
        foreach (UpgradeItemSubcontroller item in items.ToList())
        {
            Remove(item);
        }
    }

    /// <summary>
    /// Recomputes every row against the car's upgrades as they are now (prices, parameters, rank).
    /// </summary>
    public void UpdateDataModels()
    {
        foreach (UpgradeItemSubcontroller item in items)
        {
            UpgradeItemDataModel model = item.DataModel;
            if (model.InventoryItem != null)
                item.Init(CreateFromBlueprint(model.InventoryItem));
            else if (model.PlayerCarUpgrade != null)
                item.Init(CreateFromPlayerCarUpgrade(model.Unit, model.PlayerCarUpgradeId, model.PlayerCarUpgrade));
            else
                item.Init(CreateDefault(model.Unit));
        }
    }

    public UpgradeItemDataModel CreateFromPlayerCarUpgrade(UpgradeUnit unit, int playerCarUpgradeId, PlayerCarUpgrade upgrade)
    {
        int rank;
        List<EVTELIX.Upgrade.Parameter> parameters = EVTELIX.Upgrade.GetAffections(PlayerCar, category, unit, upgrade.Schema, out rank);
        return new UpgradeItemDataModel
        {
            StockCarId = PlayerCar.StockCar.Id,
            PlayerCarUpgradeId = playerCarUpgradeId,
            PlayerCarUpgrade = upgrade,
            PlusPoints = upgrade.PlusPoints,
            CarRankAffect = rank,
            // A bought upgrade is installed again for free.
            InstallPrice = new Price(),
            Unit = unit,
            Category = category,
            Parameters = parameters
        };
    }

    private UpgradeItemDataModel CreateDefault(UpgradeUnit unit)
    {
        short schema = PlayerCar.StockCar.GetDefaultUpgradeSchema(category, unit).Value;
        int rank;
        List<EVTELIX.Upgrade.Parameter> parameters = EVTELIX.Upgrade.GetAffections(PlayerCar, category, unit, schema, out rank);
        return new UpgradeItemDataModel
        {
            StockCarId = PlayerCar.StockCar.Id,
            DefaultUpgradeSchema = schema,
            CarRankAffect = rank,
            InstallPrice = EVTELIX.Upgrade.GetUpgradePrice(PlayerCar.StockCar, category, unit, 0),
            Unit = unit,
            Category = category,
            Parameters = parameters
        };
    }

    private UpgradeItemDataModel CreateFromBlueprint(InventoryItem item)
    {
        UpgradeBlueprint blueprint = item.UpgradeBlueprint;
        int rank;
        List<EVTELIX.Upgrade.Parameter> parameters = EVTELIX.Upgrade.GetAffections(settings, blueprint, out rank);
        return new UpgradeItemDataModel
        {
            IsNew = settings.Profile.NewUpgrades.IsNew(item),
            StockCarId = blueprint.CarId,
            PlusPoints = blueprint.PlusPoints,
            CarRankAffect = rank,
            InstallPrice = EVTELIX.Upgrade.GetUpgradePrice(PlayerCar.StockCar, blueprint.Category, blueprint.Unit, blueprint.PlusPoints),
            Unit = blueprint.Unit,
            Category = blueprint.Category,
            Blueprint = blueprint,
            InventoryItem = item,
            Parameters = parameters
        };
    }

    public void SetSelectionNone()
    {
        Select(null);
    }

    /// <summary>
    /// Selects the unit's first row, scrolled into view if scroll; null when the unit has none.
    /// </summary>
    public UpgradeItemSubcontroller SelectElement(UpgradeUnit unit, bool silent, bool scroll)
    {
        UpgradeItemSubcontroller item = items.FirstOrDefault(i => i.DataModel.Unit == unit);
        if (item != null)
        {
            if (scroll) ScrollTo(item);
            SelectElement(item, silent);
        }
        return item;
    }

    /// <summary>
    /// Selects the row of this blueprint (inventory item id), if the list has it.
    /// </summary>
    public void SelectElement(int inventoryItemId, bool silent)
    {
        UpgradeItemSubcontroller item = Find(inventoryItemId);
        if (item != null) SelectElement(item, silent);
    }

    public void SelectElement(UpgradeItemSubcontroller item, bool silent = true)
    {
        Select(item);
        if (!silent) OnElementSelected.Fire();
    }

    /// <summary>
    /// Selects the row of this blueprint (inventory item id) without telling; null when the list
    /// does not have it.
    /// </summary>
    public UpgradeItemSubcontroller SetSelectionSilent(int inventoryItemId)
    {
        UpgradeItemSubcontroller item = Find(inventoryItemId);
        if (item != null) Select(item);
        return item;
    }

    public void ScrollToUnit(UpgradeUnit unit)
    {
        UpgradeItemSubcontroller item = items.FirstOrDefault(i => i.DataModel.Unit == unit);
        if (item != null) ScrollTo(item);
    }

    /// <summary>
    /// How many rows the unit has, not counting except.
    /// </summary>
    public int CountForUnit(UpgradeUnit unit, UpgradeItemSubcontroller except)
    {
        return items.Count(i => i != except && i.DataModel.Unit == unit);
    }

    /// <summary>
    /// Adds the bought upgrade after the rows of its unit.
    /// </summary>
    public IEnumerator AddNewItem(UpgradeUnit unit, int playerCarUpgradeId, PlayerCarUpgrade upgrade)
    {
        return AddItem(CreateFromPlayerCarUpgrade(unit, playerCarUpgradeId, upgrade));
    }

    public IEnumerator AddNewItem(InventoryItem item)
    {
        return AddItem(CreateFromBlueprint(item));
    }

    /// <summary>
    /// The bought upgrade with this id (of the selected row's unit) takes the selected row's place
    /// and the selection.
    /// </summary>
    public IEnumerator ReplaceSelectedItemWithNew(int playerCarUpgradeId)
    {
        UpgradeUnit unit = SelectedUpgradeSubcontroller.DataModel.Unit;
        PlayerCarUpgrade upgrade = PlayerCar.GetPurchasedUpgrades(category, unit)[playerCarUpgradeId];
        return ReplaceSelected(CreateFromPlayerCarUpgrade(unit, playerCarUpgradeId, upgrade));
    }

    public IEnumerator ReplaceSelectedItemWithNew(InventoryItem item)
    {
        return ReplaceSelected(CreateFromBlueprint(item));
    }

    public IEnumerator ReplaceSelectedItemWithDefault()
    {
        return ReplaceSelected(CreateDefault(SelectedUpgradeSubcontroller.DataModel.Unit));
    }

    /// <summary>
    /// Takes the selected row out and closes the gap; nothing is selected afterwards.
    /// </summary>
    public IEnumerator RemoveSelectedItemAndCollapse()
    {
        Remove(SelectedUpgradeSubcontroller);
        Reposition();
        yield return null;
    }

    private IEnumerator AddItem(UpgradeItemDataModel model)
    {
        Insert(items.FindLastIndex(i => i.DataModel.Unit <= model.Unit) + 1, model);
        Reposition();
        yield return null;
    }

    private IEnumerator ReplaceSelected(UpgradeItemDataModel model)
    {
        UpgradeItemSubcontroller replaced = SelectedUpgradeSubcontroller;
        UpgradeItemSubcontroller item = Insert(items.IndexOf(replaced), model);
        Remove(replaced);
        Select(item);
        Reposition();
        yield return null;
    }

    private UpgradeItemSubcontroller Find(int inventoryItemId)
    {
        return items.FirstOrDefault(i => i.DataModel.InventoryItem != null && i.DataModel.InventoryItem.Id == inventoryItemId);
    }

    private UpgradeItemSubcontroller Insert(int index, UpgradeItemDataModel model)
    {
        UpgradeItemSubcontroller item = Instantiate(itemPrefab, grid.transform);
        item.gameObject.SetActive(true);
        item.Init(model);
        item.OnPressed += OnItemPressed;
        items.Insert(index, item);
        return item;
    }

    private void Remove(UpgradeItemSubcontroller item)
    {
        if (item == SelectedUpgradeSubcontroller) Select(null);
        items.Remove(item);
        // Hidden at once so the grid leaves it out before it is destroyed.
        item.gameObject.SetActive(false);
        Destroy(item.gameObject);
    }

    /// <summary>
    /// Names the rows by their place and lays them out in list order.
    /// </summary>
    private void Reposition()
    {
        for (int i = 0; i < items.Count; i++)
        {
            items[i].gameObject.name = "Element-" + i.ToString("0000");
            items[i].transform.SetAsLastSibling();
        }
        grid.Reposition();
    }

    private void ScrollTo(UpgradeItemSubcontroller item)
    {
        Vector3 position = item.transform.localPosition;
        scrollView.ResetPosition();
        scrollView.MoveRelative(new Vector3(scrollView.canMoveHorizontally ? -position.x : 0f,
                                            scrollView.canMoveVertically ? -position.y : 0f, 0f));
        scrollView.RestrictWithinBounds(true);
    }

    /// <summary>
    /// A blueprint stops being new once selected.
    /// </summary>
    private void Select(UpgradeItemSubcontroller item)
    {
        if (SelectedUpgradeSubcontroller != null) SelectedUpgradeSubcontroller.SetSelected(false);
        SelectedUpgradeSubcontroller = item;
        if (item == null) return;

        item.SetSelected(true);
        if (item.DataModel.IsNew && item.DataModel.InventoryItem != null)
        {
            settings.Profile.NewUpgrades.UnMarkBlueprint(item.DataModel.InventoryItem);
            item.DataModel.IsNew = false;
            item.Init(item.DataModel);
            OnElementMarkedAsNewSelected.Fire();
        }
    }

    private void OnItemPressed(UpgradeItemSubcontroller item)
    {
        SelectElement(item, false);
    }
}
