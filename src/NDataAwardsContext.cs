/*
 * Holds the bindable state of the race awards screen. Each value lives in an EZData property,
 * exposed once as the property object for binding and once as a plain value accessor.
 * VMRaceAwardsScreen writes these values as the player moves between the consumables, boosters and
 * blueprint sections. Most value accessors are read-only, so writes go through the property's
 * SetValue; Consumables, UpgradeVisibility and the booster slot and show members also have
 * setters. SetCarBooster fills one slot's display fields from a booster type and count, and
 * SetBlueprint maps an index in Blueprints to its inventory item for the base class's SetBlueprint
 * overload.
 */
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

using UnityEngine;

/// <summary>
/// Binding context for the awards screen: section visibility, button visibility, the blueprint list
/// and four fixed booster slots.
/// </summary>
public class NDataAwardsContext : NDataBlueprint
{
    /// <summary>
    /// The screen writes these three only as a trio through SetAwardsScreenVisibility.
    /// OnBackPressed reads the consumables and boosters flags to decide which section to step back
    /// from.
    /// </summary>
    protected readonly EZData.BoolProperty privateConsumablesVisibilityProperty = new EZData.BoolProperty();
    protected readonly EZData.BoolProperty privateBlueprintsVisibilityProperty = new EZData.BoolProperty();
    protected readonly EZData.BoolProperty privateBoostersVisibilityProperty = new EZData.BoolProperty();
    /// <summary>
    /// Starts as an empty dictionary so Count checks work before any consumables are assigned.
    /// </summary>
    protected readonly EZData.Property<Dictionary<Consumable, int>> privateConsumablesProperty = new EZData.Property<Dictionary<Consumable, int>>(new Dictionary<Consumable, int>());
    /// <summary>
    /// On the consumables page, Next is shown when boosters or blueprints follow. On the boosters
    /// page it is shown only when blueprints follow.
    /// </summary>
    protected readonly EZData.BoolProperty privateConsumablesNextVisibilityProperty = new EZData.BoolProperty();
    protected readonly EZData.BoolProperty privateBoostersNextVisibilityProperty = new EZData.BoolProperty();
    /// <summary>
    /// Starts empty; the screen replaces the whole list rather than editing this instance.
    /// </summary>
    protected readonly EZData.Property<List<VMRaceAwardsScreen.Blueprint>> privateBlueprintsProperty = new EZData.Property<List<VMRaceAwardsScreen.Blueprint>>(new List<VMRaceAwardsScreen.Blueprint>());
    /// <summary>
    /// Holds localized text chosen per item: the no-free-slots label when the item needs a slot,
    /// otherwise the sell hint.
    /// </summary>
    protected readonly EZData.StringProperty privateSlotsLabelProperty = new EZData.StringProperty();
    /// <summary>
    /// Ok and Next are set together for each shown item. On the last item while it still needs a
    /// slot, neither is shown, which leaves Buy slot and Discard as the only ways forward.
    /// </summary>
    protected readonly EZData.BoolProperty privateBlueprintsOkVisibilityProperty = new EZData.BoolProperty();
    protected readonly EZData.BoolProperty privateBlueprintsNextVisibilityProperty = new EZData.BoolProperty();
    /// <summary>
    /// Buy slot and Discard both mirror the shown item's NeedSlot flag, so they appear and hide
    /// together.
    /// </summary>
    protected readonly EZData.BoolProperty privateBuySlotVisibilityProperty = new EZData.BoolProperty();
    protected readonly EZData.BoolProperty privateBlueprintsDiscardVisibilityProperty = new EZData.BoolProperty();
    /// <summary>
    /// Set for each shown item outside the underground mode, and forced off once by
    /// InitUndegroundResult.
    /// </summary>
    protected readonly EZData.BoolProperty privateUpgradeVisibilityProperty = new EZData.BoolProperty();

    /// <summary>
    /// Returns the same instance on every call, so bindings attached to it see later SetValue
    /// calls.
    /// </summary>
    public EZData.BoolProperty ConsumablesVisibilityProperty
    {
        get { return privateConsumablesVisibilityProperty; }
    }
    public bool ConsumablesVisibility
    {
        get { return ConsumablesVisibilityProperty.GetValue(); }
    }

    public EZData.BoolProperty BlueprintsVisibilityProperty
    {
        get { return privateBlueprintsVisibilityProperty; }
    }
    public bool BlueprintsVisibility
    {
        get { return BlueprintsVisibilityProperty.GetValue(); }
    }

    public EZData.BoolProperty BoostersVisibilityProperty
    {
        get { return privateBoostersVisibilityProperty; }
    }
    public bool BoostersVisibility
    {
        get { return BoostersVisibilityProperty.GetValue(); }
    }

    public EZData.Property<Dictionary<Consumable, int>> ConsumablesProperty
    {
        get { return privateConsumablesProperty; }
    }
    /// <summary>
    /// Unlike most value accessors here, this one can be assigned. The new dictionary replaces the
    /// old one, and the screen's Count checks then read the new one.
    /// </summary>
    public Dictionary<Consumable, int> Consumables
    {
        get
        {
            return ConsumablesProperty.GetValue();
        }

        set { ConsumablesProperty.SetValue(value); }
    }

    public EZData.BoolProperty ConsumablesNextVisibilityProperty
    {
        get { return privateConsumablesNextVisibilityProperty; }
    }
    public bool ConsumablesNextVisibility
    {
        get { return ConsumablesNextVisibilityProperty.GetValue(); }
    }

    public EZData.BoolProperty BoostersNextVisibilityProperty
    {
        get { return privateBoostersNextVisibilityProperty; }
    }
    public bool BoostersNextVisibility
    {
        get { return BoostersNextVisibilityProperty.GetValue(); }
    }

    /// <summary>
    /// The screen replaces the list through this property: from SetBlueprints after a race, or with
    /// a single entry from InitUndegroundResult.
    /// </summary>
    public EZData.Property<List<VMRaceAwardsScreen.Blueprint>> BlueprintsProperty {
        get { return privateBlueprintsProperty; }
    }
    /// <summary>
    /// Returns the stored list itself. The screen flips NeedSlot and Discarded on its entries in
    /// place rather than storing a new list.
    /// </summary>
    public List<VMRaceAwardsScreen.Blueprint> Blueprints
    {
        get { return BlueprintsProperty.GetValue(); }
    }

    public EZData.StringProperty SlotsLabelProperty
    {
        get { return privateSlotsLabelProperty; }
    }
    public string SlotsLabel
    {
        get { return SlotsLabelProperty.GetValue(); }
    }

    public EZData.BoolProperty BlueprintsOkVisibilityProperty
    {
        get { return privateBlueprintsOkVisibilityProperty; }
    }
    public bool BlueprintsOkVisibility
    {
        get { return BlueprintsOkVisibilityProperty.GetValue(); }
    }

    public EZData.BoolProperty BlueprintsNextVisibilityProperty
    {
        get { return privateBlueprintsNextVisibilityProperty; }
    }
    public bool BlueprintsNextVisibility
    {
        get { return BlueprintsNextVisibilityProperty.GetValue(); }
    }

    public EZData.BoolProperty BuySlotVisibilityProperty
    {
        get { return privateBuySlotVisibilityProperty; }
    }
    public bool BuySlotVisibility
    {
        get { return BuySlotVisibilityProperty.GetValue(); }
    }

    public EZData.BoolProperty BlueprintsDiscardVisibilityProperty
    {
        get { return privateBlueprintsDiscardVisibilityProperty; }
    }
    public bool BlueprintsDiscardVisibility
    {
        get { return BlueprintsDiscardVisibilityProperty.GetValue(); }
    }

    public EZData.BoolProperty UpgradeVisibilityProperty
    {
        get { return privateUpgradeVisibilityProperty; }
    }

    /// <summary>
    /// The only visibility flag with a setter; the screen assigns it per item instead of calling
    /// SetValue on the property.
    /// </summary>
    public bool UpgradeVisibility
    {
        get { return UpgradeVisibilityProperty.GetValue(); }
        set { UpgradeVisibilityProperty.SetValue(value); }
    }

    /// <summary>
    /// Throws for an index outside Blueprints; callers pass the screen's current index.
    /// </summary>
    public void SetBlueprint(EVTELIX.Settings settings, int currentBlueprint)
    {
        // Only the entry's InventoryItem is passed on; its NeedSlot and Discarded flags play no
        // part here.
        InventoryItem item = Blueprints[currentBlueprint].InventoryItem;
        SetBlueprint(settings, item);
    }

    /// <summary>
    /// Random test data: Random.Range with ints excludes the maximum, so 0 to 8 entries, keys cast
    /// from 1 up to the count, each amount 1 to 19. A roll of 3 gives keys 1, 2, 3.
    /// </summary>
    public Dictionary<Consumable, int> CreateConsumables()
    {
        Dictionary<Consumable, int> consumables = new Dictionary<Consumable, int>();
        // Zero is a possible roll, which yields an empty dictionary.
        var countPos = Random.Range(0, 9);
        for (int i = 0; i < countPos; i++)
        {
            // Keys are distinct because i only increases, so Add cannot hit a duplicate.
            consumables.Add((Consumable)(i + 1), Random.Range(1, 20));
        }
        return consumables;
    }

    /// <summary>
    /// Slot properties are created without an initial value. SetCarBoosters stores a new
    /// NDataCarBooster in a slot before filling it, so slots it does not reach keep what they held.
    /// </summary>
    protected readonly EZData.Property<NDataCarBooster> _privateBooster1Property = new EZData.Property<NDataCarBooster>();
    public EZData.Property<NDataCarBooster> Booster1Property
    {
        get { return _privateBooster1Property; }
    }
    /// <summary>
    /// Slot 1 gets the first entry of the collected boosters dictionary, slot 2 the second, and so
    /// on.
    /// </summary>
    public NDataCarBooster Booster1
    {
        get
        {
            return Booster1Property.GetValue();
        }

        set { Booster1Property.SetValue(value); }
    }

    protected readonly EZData.Property<NDataCarBooster> _privateBooster2Property = new EZData.Property<NDataCarBooster>();
    public EZData.Property<NDataCarBooster> Booster2Property
    {
        get { return _privateBooster2Property; }
    }
    public NDataCarBooster Booster2
    {
        get
        {
            return Booster2Property.GetValue();
        }

        set { Booster2Property.SetValue(value); }
    }

    protected readonly EZData.Property<NDataCarBooster> _privateBooster3Property = new EZData.Property<NDataCarBooster>();
    public EZData.Property<NDataCarBooster> Booster3Property
    {
        get { return _privateBooster3Property; }
    }
    public NDataCarBooster Booster3
    {
        get
        {
            return Booster3Property.GetValue();
        }

        set { Booster3Property.SetValue(value); }
    }

    protected readonly EZData.Property<NDataCarBooster> _privateBooster4Property = new EZData.Property<NDataCarBooster>();
    public EZData.Property<NDataCarBooster> Booster4Property
    {
        get { return _privateBooster4Property; }
    }
    public NDataCarBooster Booster4
    {
        get
        {
            return Booster4Property.GetValue();
        }

        set { Booster4Property.SetValue(value); }
    }

    /// <summary>
    /// Fills a slot's display fields. State is reset to NONE first so a reused slot loses an
    /// earlier AVAIABLE flag.
    /// </summary>
    public void SetCarBooster(NDataCarBooster booster, CarBooster type, int count)
    {
        // Fields are written onto the passed object directly; no SetValue is called on a slot
        // property here.
        booster.Type = type;
        booster.State = (int)NDataCarBooster.BoosterState.NONE;

        // A zero or negative count leaves the booster unavailable and AvailableString untouched;
        // count 3 gives "x3".
        if (count > 0)
        {
            // The available flag is added with OR on top of the reset state.
            booster.State |= (int)NDataCarBooster.BoosterState.AVAIABLE;
            booster.AvailableString = "x" + count;
        }

        // A type with no case here keeps its previous description, name and icon.
        switch (type)
        {
            // Each case writes description, name and icon together, so all three always describe
            // the same type.
            case CarBooster.GRIP_BOOST:
                booster.Description = "labelBoosterShortInfoGrip".Localize();
                booster.NameString = "labelBoosterName2".Localize();
                booster.IconSpriteName = "Underground-Booster-Grip";
                break;
            case CarBooster.NITRO_BOOST:
                booster.Description = "labelBoosterShortInfoN20".Localize();
                booster.NameString = "labelBoosterName3".Localize();
                booster.IconSpriteName = "Underground-Booster-Nitro";
                break;
            case CarBooster.PERFECT_RT_BOOST:
                booster.Description = "labelBoosterShortInfoDelayBox".Localize();
                booster.NameString = "labelBoosterName4".Localize();
                booster.IconSpriteName = "Underground-Booster-Perfect";
                break;
            case CarBooster.POWER_BOOST:
                booster.Description = "labelBoosterShortInfoFuel".Localize();
                booster.NameString = "labelBoosterName1".Localize();
                booster.IconSpriteName = "Underground-Booster-Power";
                break;
        }
    }

    /// <summary>
    /// Slots start hidden; SetCarBoosters turns on one per booster type received.
    /// </summary>
    protected readonly EZData.BoolProperty privateShowBooster1Property = new EZData.BoolProperty(false);
    /// <summary>
    /// Paired with Booster1Property; SetCarBoosters turns it on in the same step that fills slot 1.
    /// </summary>
    public EZData.BoolProperty ShowBooster1Property
    {
        get { return privateShowBooster1Property; }
    }
    public bool ShowBooster1
    {
        get
        {
            return ShowBooster1Property.GetValue();
        }

        set { ShowBooster1Property.SetValue(value); }
    }

    /// <summary>
    /// Turned on only when at least two booster types were collected.
    /// </summary>
    protected readonly EZData.BoolProperty privateShowBooster2Property = new EZData.BoolProperty(false);
    public EZData.BoolProperty ShowBooster2Property
    {
        get { return privateShowBooster2Property; }
    }
    public bool ShowBooster2
    {
        get
        {
            return ShowBooster2Property.GetValue();
        }

        set { ShowBooster2Property.SetValue(value); }
    }

    /// <summary>
    /// Turned on only when a third booster type was collected.
    /// </summary>
    protected readonly EZData.BoolProperty privateShowBooster3Property = new EZData.BoolProperty(false);
    public EZData.BoolProperty ShowBooster3Property
    {
        get { return privateShowBooster3Property; }
    }
    public bool ShowBooster3
    {
        get
        {
            return ShowBooster3Property.GetValue();
        }

        set { ShowBooster3Property.SetValue(value); }
    }

    /// <summary>
    /// Turned on only for a fourth booster type, the most the slots hold.
    /// </summary>
    protected readonly EZData.BoolProperty privateShowBooster4Property = new EZData.BoolProperty(false);
    public EZData.BoolProperty ShowBooster4Property
    {
        get { return privateShowBooster4Property; }
    }
    public bool ShowBooster4
    {
        get
        {
            return ShowBooster4Property.GetValue();
        }

        set { ShowBooster4Property.SetValue(value); }
    }
}
