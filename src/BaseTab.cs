/*
 * Shared base for the storage screen's tabs: it holds injected services, a per-tab NDataStorage
 * context, and a Loading flag that notifies listeners on change. Subclasses override the empty
 * action, filter, section and item hooks, and reuse the protected helpers to copy a selected
 * market item's data into the context. Init must run before any other member, because it creates
 * the context and stores the view model that Activate and the section helpers read. The helpers
 * fill the context in layers: selection, base item data, blueprint parameters or improver data,
 * and producer icon flags.
 */
using System;
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class BaseTab : InjectTarget
{
    [Inject]
    protected Settings Settings;

    [Inject]
    protected Client Client;

    [Inject]
    protected ErrorHandler ErrorHandler;

    [Inject]
    protected MarketManager MarketManager;

    [Inject]
    private CarAssetManager carAssetManager;

    /// <summary>
    /// Copied from the view model in Init; subclasses use it to switch views, for example to open
    /// the filter screen.
    /// </summary>
    protected DeprecatedUIView View;
    protected VMNewStorage NewStorage;
    /// <summary>
    /// Listeners are told each time Loading is assigned, including when the new value equals the
    /// old one.
    /// </summary>
    public Action OnLoadingChanged;
    private bool loading;

    /// <summary>
    /// Replaced with a fresh instance on every Init, so bindings made to an earlier context stop
    /// receiving updates.
    /// </summary>
    public NDataStorage Context { get; protected set; }
    public bool Loading
    {
        get
        {
            return loading;
        }

        protected set
        {
            loading = value;
            OnLoadingChanged.FireEvent();
        }
    }

    /// <summary>
    /// Must be called before Activate or any helper, since every helper writes to Context and reads
    /// NewStorage.
    /// </summary>
    public virtual void Init(VMNewStorage vm)
    {
        View = vm.View;
        NewStorage = vm;
        Context = new NDataStorage();
    }

    /// <summary>
    /// Every section's lock message is reset to the same "no item in section" key each time the tab
    /// becomes active.
    /// </summary>
    public virtual void Activate()
    {
        NewStorage.NDataNewStorage.BlueprintsLockMessage = "labelThereIsNoItemInSection";
        NewStorage.NDataNewStorage.ReRollLockWarning = "labelThereIsNoItemInSection";
        NewStorage.NDataNewStorage.UpgradesLockMessage = "labelThereIsNoItemInSection";
    }

    public virtual void Action1()
    {
    }

    public virtual void Action2()
    {
    }

    public virtual void Action3()
    {
    }

    public virtual void Action4()
    {
    }

    public virtual void Action5()
    {
    }

    public virtual void Filter()
    {
    }

    public virtual void Section(InventorySectionType sectionType)
    {
    }

    protected virtual void ApplySection(InventorySectionType sectionType)
    {
    }

    public virtual void OnConsumable(string consumableName, string consumableLabelName)
    {
    }

    public virtual void OnBooster(string boosterName, string boosterLabelName, string boosterDesc, string boosterIcon)
    {
    }

    public virtual void InitMechanicFilter(bool isStartFromMechanic, bool showOnlyBlueprints, CrewMechanicWorkType workType, int carId, int improverId)
    {
    }

    /// <summary>
    /// Walks the whole list so each call also clears the selection on every other item. Only an
    /// item equal to marketItem whose slot type is UsedSlot is marked and selected; if marketItem
    /// has another slot type, all items end up unselected.
    /// </summary>
    protected void SetCurrent(NDataMarketItem marketItem)
    {
        for (int i = 0; i < Context.MarketItemList.ItemsCount; i++)
        {
            var item = Context.MarketItemList.GetItem(i);
            item.Selected = item.Equals(marketItem) && marketItem.SlotType == ItemSlotType.UsedSlot;

            if (item.Selected)
            {
                Context.MarketItemList.SelectItem(i);
            }
        }
    }

    /// <summary>
    /// Picks the first enabled section in the order Blueprints, ReRolls, Upgrades, stores it on the
    /// view model and applies it through the subclass override. If none of the three is enabled,
    /// nothing changes.
    /// </summary>
    protected void RestorePreviousSection()
    {
        if (NewStorage.NDataNewStorage.IsBlueprintsEnable)
        {
            InventorySectionType section = InventorySectionType.Blueprints;
            NewStorage.CurrentSectionType = section;
            ApplySection(section);
            return;
        }

        if (NewStorage.NDataNewStorage.IsReRollEnable)
        {
            InventorySectionType section = InventorySectionType.ReRolls;
            NewStorage.CurrentSectionType = section;
            ApplySection(section);
            return;
        }

        if (NewStorage.NDataNewStorage.IsUpgradesEnable)
        {
            InventorySectionType section = InventorySectionType.Upgrades;
            NewStorage.CurrentSectionType = section;
            ApplySection(section);
        }
    }

    /// <summary>
    /// Requires item.InventoryItem.UpgradeBlueprint to be present, because both the category and
    /// the grid pattern are read from it. The three parameter blocks are copied field by field, so
    /// each block fully replaces the previous item's values.
    /// </summary>
    protected void SetContextParams(NDataMarketItem item)
    {
        Context.BlueprintCategoryProperty.SetValue((int)item.InventoryItem.UpgradeBlueprint.Category);
        Context.PriceFundsProperty.SetValue(item.PriceFunds);
        Context.NeedConsumableProperty.SetValue(item.NeedConsumable);
        Context.NeedConsumableIconProperty.SetValue(item.NeedConsumableIcon);
        Context.NeedConsumableCountStringProperty.SetValue(item.NeedConsumableCountString);
        Context.ParametersCountProperty.SetValue(item.ParametersCount);
        Context.BlueprintTypeProperty.SetValue(item.BlueprintType);
        // For blueprints the grid pattern is the blueprint's plus points; IsBlueprintImprover
        // derives it differently for improver items.
        Context.GridPattern = item.InventoryItem.UpgradeBlueprint.PlusPoints;

        // Param1
        Context.Param1NameProperty.SetValue(item.Param1Name);
        Context.Param1BaseAffectProperty.SetValue(item.Param1BaseAffect);
        Context.Param1AffectProperty.SetValue(item.Param1Affect);
        Context.Param1AffectShortProperty.SetValue(item.Param1AffectShort);
        Context.Param1ValueWhiteProperty.SetValue(item.Param1ValueWhite);
        Context.Param1ValueColoredProperty.SetValue(item.Param1ValueColored);
        Context.Param1PositiveProperty.SetValue(item.Param1Positive);
        Context.Param1SignProperty.SetValue(item.Param1Sign);

        // Param2
        Context.Param2NameProperty.SetValue(item.Param2Name);
        Context.Param2BaseAffectProperty.SetValue(item.Param2BaseAffect);
        Context.Param2AffectProperty.SetValue(item.Param2Affect);
        Context.Param2AffectShortProperty.SetValue(item.Param2AffectShort);
        Context.Param2ValueWhiteProperty.SetValue(item.Param2ValueWhite);
        Context.Param2ValueColoredProperty.SetValue(item.Param2ValueColored);
        Context.Param2PositiveProperty.SetValue(item.Param2Positive);
        Context.Param2SignProperty.SetValue(item.Param2Sign);

        // Param3
        Context.Param3NameProperty.SetValue(item.Param3Name);
        Context.Param3BaseAffectProperty.SetValue(item.Param3BaseAffect);
        Context.Param3AffectProperty.SetValue(item.Param3Affect);
        Context.Param3AffectShortProperty.SetValue(item.Param3AffectShort);
        Context.Param3ValueWhiteProperty.SetValue(item.Param3ValueWhite);
        Context.Param3ValueColoredProperty.SetValue(item.Param3ValueColored);
        Context.Param3PositiveProperty.SetValue(item.Param3Positive);
        Context.Param3SignProperty.SetValue(item.Param3Sign);
    }

    protected void SetBaseParams(NDataMarketItem item, string brandName, bool isBlueprintImprover)
    {
        Context.NodeNameProperty.SetValue(item.NodeName);

        // When no logo is found, the property is left alone and keeps the previous item's logo.
        var brandTexture = carAssetManager.GetBrandLogo(brandName);
        if (brandTexture != null)
        {
            Context.BrandTextureProperty.SetValue(brandTexture);
        }

        Context.CarNameProperty.SetValue(item.CarName);
        Context.BlueprintIconProperty.SetValue(item.BlueprintIcon);

        Context.IsBlueprintImproverProperty.SetValue(isBlueprintImprover);
    }

    /// <summary>
    /// Fills the context for an improver item: it chooses an icon suffix and an action label from
    /// the improver type, then derives star counts and a grid pattern from that type's integer
    /// value.
    /// </summary>
    protected void IsBlueprintImprover(NDataMarketItem item)
    {
        string icon = "Bluprints_upgrades_info_";
        string improverString = Localization.Get("labelNewMechanicRerollBlueprint");
        // Offset added to the improver type to get GridPattern: +1 for the two upgrade types, -1
        // for every other type.
        int color = 1;

        switch (item.InventoryItem.UpgradeBlueprintImprover.Type)
        {
            case UpgradeBlueprintImproverType.UPGRADE_1:
                icon += "up1";
                improverString = Localization.Get("labelNewMechanicUpgadeToYellow");
                break;

            case UpgradeBlueprintImproverType.UPGRADE_2:
                icon += "up2";
                improverString = Localization.Get("labelNewMechanicUpgadeToBlack");
                break;
            // Any type other than the two upgrades keeps the reroll label. Only a type whose
            // integer value also exists in BlueprintModifierType gets the "modify" suffix;
            // otherwise the icon stays the bare prefix.
            default:
                var array = Enum.GetValues(typeof(BlueprintModifierType));
                foreach (BlueprintModifierType item1 in array)
                {
                    if ((int)item.InventoryItem.UpgradeBlueprintImprover.Type != (int)item1)
                    {
                        continue;
                    }

                    icon += "modify";
                    break;
                }
                
                color = -1;
                break;
        }

        Context.IsRedrawCard = VMNewStorage.IsRedrawCard(item.InventoryItem);
        Context.IsUpgradeCard = !Context.IsRedrawCard;
        if (Context.IsUpgradeCard)
        {
            // The star count is derived from the enum value. For a type whose integer value is 2,
            // the card upgrades from 3 stars to 4.
            Context.UpgradeFromStars = (int)item.InventoryItem.UpgradeBlueprintImprover.Type + 1;
            Context.UpgradeToStars = Context.UpgradeFromStars + 1;
        }
        Context.ImproverStarsCount = VMNewStorage.GetImproverStarsCount(item.InventoryItem);
        // Worked example: an upgrade type with value 1 gives pattern 2, while a non-upgrade type
        // with value 3 gives pattern 2 as well, because of the -1 offset.
        Context.GridPattern = (int)item.InventoryItem.UpgradeBlueprintImprover.Type + color;
        Context.ImproverCategory = (int)item.InventoryItem.UpgradeBlueprintImprover.Type;

        Context.BlueprintImproverIconProperty.SetValue(icon);
        Context.ImproverActionNameProperty.SetValue(improverString);
    }

    /// <summary>
    /// Maps the upgrade's primary attribute to one producer flag. Attributes not listed here leave
    /// all flags as the previous selection set them.
    /// </summary>
    protected void SetIcons(UpgradeAttribute primaryAttribute)
    {
        switch (primaryAttribute)
        {
            case UpgradeAttribute.POWER:
            case UpgradeAttribute.WEIGHT:
                SetProducerIcon(false, false, false, false, false, true);
                break;
            case UpgradeAttribute.GRIP:
                SetProducerIcon(false, false, false, false, true);
                break;
            case UpgradeAttribute.DURABILITY:
                SetProducerIcon(false, true, false, false, false);
                break;
            case UpgradeAttribute.TORQUE:
                SetProducerIcon(true);
                break;
            case UpgradeAttribute.NITRO_TORQUE:
            case UpgradeAttribute.NITRO_DURATION:
                SetProducerIcon(carbon: true);
                break;
            case UpgradeAttribute.SHIFT_TIME:
                SetProducerIcon(false, false, false, false, false, true);
                break;
        }
    }

    /// <summary>
    /// Writes all seven flags on every call, so flags that were set for a previously shown item are
    /// cleared.
    /// </summary>
    private void SetProducerIcon(bool antrieb = false, bool ep = false, bool dec = false, 
        bool gt = false, bool sca = false, bool tokyo = false, bool carbon = false)
    {
        Context.AntriebProperty.SetValue(antrieb);
        Context.DecProperty.SetValue(dec);
        Context.GtProperty.SetValue(gt);
        Context.ScaProperty.SetValue(sca);
        Context.TokyoProperty.SetValue(tokyo);
        Context.EpProperty.SetValue(ep);
        Context.CarbonProperty.SetValue(carbon);
    }
}
