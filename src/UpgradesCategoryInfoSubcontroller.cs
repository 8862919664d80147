using System;
using System.Collections;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

/// <summary>
/// The upgrades screen's head: the category's name, a node per unit (installed look and new
/// blueprint count) of which one may be selected, the selected unit's name and the car's rank.
/// unitNodes and unitNewCountLabels are indexed by unit, UNIT_1 first; a unit past their end has
/// no node.
/// </summary>
public class UpgradesCategoryInfoSubcontroller : MonoBehaviour
{
    [Inject] private Settings settings;

    [SerializeField] private UILabel categoryLabel;
    [SerializeField] private UILabel unitLabel;
    [SerializeField] private UILabel carRankLabel;
    [SerializeField] private UILabel carRankChangeLabel;
    [SerializeField] private CategoryNodeElement[] unitNodes;
    [SerializeField] private UILabel[] unitNewCountLabels;
    [SerializeField] private Transform selectionMark;
    [SerializeField] private float rankChangeSeconds = 1f;

    private UpgradeCategory category;

    /// <summary>
    /// While the tutorial runs, units cannot be selected by the player.
    /// </summary>
    public bool TutorialIsActive { get; set; }

    /// <summary>
    /// The player selected a unit.
    /// </summary>
    public event Action OnUnitSelected;

    public UpgradeUnit? SelectedUnit { get; private set; }

    private PlayerCar PlayerCar
    {
        get { return settings.Profile.PlayerCars.CurrentCar; }
    }

    /// <summary>
    /// Shows the category for the current car as it is now; the unit selection is kept.
    /// </summary>
    public void Init(UpgradeCategory category)
    {
        this.Inject();
        this.category = category;

        categoryLabel.text = Localization.Get("UpgradeCategory_" + category);

        foreach (UpgradeUnit unit in Enum.GetValues(typeof(UpgradeUnit)))
        {
            CategoryNodeElement node = Node(unit);
            if (node == null) continue;
            bool hasUnit = PlayerCar.StockCar.HasUpgrade(category, unit);
            node.gameObject.SetActive(hasUnit);
            if (hasUnit) node.Init(PlayerCar, category, unit);
        }

        UpdateUnitsNewCount();

        carRankLabel.text = PlayerCar.CarRank.ToString();
        carRankChangeLabel.SetVisibility(false);
    }

    /// <summary>
    /// As Init(category), naming the unit; the unit is selected too unless a list item keeps the
    /// selection (itemSelected).
    /// </summary>
    public void Init(UpgradeCategory category, UpgradeUnit unit, bool itemSelected)
    {
        Init(category);

        SelectUnitSilent(itemSelected ? (UpgradeUnit?)null : unit);
        UpdateUnitName(unit);
    }

    /// <summary>
    /// The command of a unit node's button.
    /// </summary>
    public void SelectUnit(UpgradeUnit unit)
    {
        if (TutorialIsActive) return;

        SelectUnitSilent(unit);
        UpdateUnitName(unit);

        OnUnitSelected.Fire();
    }

    /// <summary>
    /// Selects the unit (null: none) without telling.
    /// </summary>
    public void SelectUnitSilent(UpgradeUnit? unit = null)
    {
        SelectedUnit = unit;

        selectionMark.gameObject.SetActive(unit.HasValue);
        if (unit.HasValue && Node(unit.Value) != null) selectionMark.position = Node(unit.Value).transform.position;
    }

    public void UpdateUnitName(UpgradeUnit? unit)
    {
        unitLabel.text = unit.HasValue ? Localization.Get("Upgrade_" + category + "_" + unit.Value) : string.Empty;
    }

    /// <summary>
    /// Each unit's count of new blueprints; a unit with none shows no count.
    /// </summary>
    public void UpdateUnitsNewCount()
    {
        foreach (UpgradeUnit unit in Enum.GetValues(typeof(UpgradeUnit)))
        {
            if ((int)unit > unitNewCountLabels.Length) continue;
            int count = settings.Profile.NewUpgrades.NewBlueprintsCount(PlayerCar.StockCar.Id, category, unit);
            UILabel label = unitNewCountLabels[(int)unit - 1];
            label.text = count.ToString();
            label.SetVisibility(count > 0);
        }
    }

    public IEnumerator AnimateCarRankChange(UpgradeItemDataModel model)
    {
        return AnimateCarRankChange(model.Unit, model.CarRankAffect);
    }

    /// <summary>
    /// After the unit's upgrade changed: its node takes its new look, the change of the car's rank
    /// shows for rankChangeSeconds, and the rank as it is now stays.
    /// </summary>
    public IEnumerator AnimateCarRankChange(UpgradeUnit unit, int change)
    {
        if (Node(unit) != null) Node(unit).Init(PlayerCar, category, unit);

        carRankLabel.text = PlayerCar.CarRank.ToString();
        carRankChangeLabel.text = (change > 0 ? "+" : string.Empty) + change;
        carRankChangeLabel.SetVisibility(change != 0);

        yield return new WaitForSeconds(rankChangeSeconds);

        carRankChangeLabel.SetVisibility(false);
    }

    private CategoryNodeElement Node(UpgradeUnit unit)
    {
        return (int)unit <= unitNodes.Length ? unitNodes[(int)unit - 1] : null;
    }
}
