using EZData;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

/// <summary>
/// Bindable state for the tint screen: the list of stock tints and the flag that controls camera
/// placement.
/// </summary>
public class VMTintContext : EZData.Context
{
    #region Properties

    protected readonly Collection<NDataTint> privateTintsListProperty = new Collection<NDataTint>(false);
    protected readonly Property<bool> privatePlaceCameraProperty = new Property<bool>();

    #endregion

    public VMTintContext()
    {
        // The constructor keeps each item's Selected flag in step with the list's selection, so
        // the view can highlight one item.
        TintsList.OnSelectionChange += OnTintSelectionChange;
    }

    private void OnTintSelectionChange()
    {
        // Every item is rewritten on each change. When SelectedIndex is -1, all items end up
        // deselected.
        for (int i = 0; i < TintsList.ItemsCount; i++)
        {
            NDataTint tint = TintsList.GetItem(i);
            tint.Selected = (i == TintsList.SelectedIndex);
        }
    }

    public void SetColorsList(PlayerCar playerCar)
    {

        var colors = playerCar.StockCar.Customizations.StockTints;
        // Clearing first means repeated calls replace the list instead of appending to it.
        TintsList.Clear();
        foreach (var color in colors)
        {
            TintsList.Add(new NDataTint(color, CarCustomizationData.ToColor(color.Color)));
        }
    }

    public void SelectByColor(CustomizationColor tint)
    {
        for (int i = 0; i < TintsList.ItemsCount; i++)
        {
            NDataTint item = TintsList.GetItem(i);

            // Matching compares the Color values, not object identity, so an equal color from a
            // different object still matches.
            if (item.Tint.Color == tint.Color)
            {
                TintsList.SelectItem(i);
                return;
            }
        }

        // When no item has the color, -1 clears the selection instead of leaving a stale one.
        TintsList.SelectItem(-1);
    }

    #region Properties Accessors
    /// <summary>
    /// Gets the tints list property.
    /// </summary>
    /// <value>
    /// The tints list property.
    /// </value>
    public Collection<NDataTint> TintsList
    {
        get
        {
            return this.privateTintsListProperty;
        }
    }
    /// <summary>
    /// Gets the place camera property.
    /// </summary>
    /// <value>
    /// The place camera property.
    /// </value>
    public Property<bool> PlaceCameraProperty
    {
        get
        {
            return this.privatePlaceCameraProperty;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [place camera].
    /// </summary>
    /// <value>
    /// <c>true</c> if [place camera]; otherwise, <c>false</c>.
    /// </value>
    public bool PlaceCamera
    {
        get
        {
            return this.PlaceCameraProperty.GetValue();
        }
        set
        {
            this.PlaceCameraProperty.SetValue(value, true);
        }
    }

    #endregion
}
