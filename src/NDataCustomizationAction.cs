using System;
using EZData;
using EVTELIX.Network;
using UnityEngine;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// View model for one entry in the customization cart. The constructor fills its bindable
/// properties from the wrapped action, choosing the fields by the action's runtime type.
/// </summary>
public class NDataCustomizationAction : EZData.Context
{
    #region Injects

    [Inject]
    private CarAssetManager carAssetManager;

    #endregion

    public readonly CustomizationAction Action;

    private System.Action<NDataCustomizationAction> onDelete;
    /// <summary>
    /// Stays -1 unless the action is a DecalsAction. It is assigned only in the constructor, so it
    /// is fixed for the life of the entry.
    /// </summary>
    public readonly int DecalId = -1;

    #region Properties

    protected readonly Property<string> privateActionTypeStringProperty = new Property<string>(string.Empty);
    protected readonly Property<string> privateActionNameProperty = new Property<string>(string.Empty);
    protected readonly Property<int> privateActionPremiumPriceProperty = new Property<int>(0);
    protected readonly Property<Texture2D> privateIconTextureProperty = new Property<Texture2D>(null);
    protected readonly Property<bool> privateIsColoredProperty = new Property<bool>(false);
    /// <summary>
    /// White is the fallback color when an action carries no paint, so a bound swatch still shows a
    /// neutral value.
    /// </summary>
    protected readonly Property<Color> privatePaintColorProperty = new Property<Color>(Color.white);
    protected readonly Property<string> privateActionDetailStringProperty = new Property<string>(string.Empty);
    protected readonly Property<string> privateActionMaterialStringProperty = new Property<string>(string.Empty);

    #endregion

    #region Constructors

    /// <summary>
    /// newOnDelete may be null, in which case DeleteAction does nothing.
    /// </summary>
    public NDataCustomizationAction(CustomizationAction action, System.Action<NDataCustomizationAction> newOnDelete)
    {
        // Injection must run before the fill steps, because TryFillRimsAction reads
        // carAssetManager.
        DependencyInjector.InjectObject(this);

        Action = action;
        onDelete = newOnDelete;

        ActionTypeStringProperty.SetValue(Action.ToString(), true);

        // Each TryFill step returns early unless the action is of its own type. Normally only one
        // step writes, but if an action matched more than one type, the later steps would
        // overwrite the name and color set by earlier ones.
        TryFillRimsAction();
        TryFillTintAction();
        TryFillStockPaintAction();
        TryFillCustomPaintAction();

        // Only the decals step returns a value. For every other action type it gives -1.
        DecalId = TryFillDecalsAction();

        // Action.Price must not be null here, since the premium amount is read for every action
        // type.
        ActionPremiumPriceProperty.SetValue(Action.Price.PremiumAmount, true);
    }

    #endregion
	
    /// <summary>
    /// Removal is handed to the owner's callback with this entry as the argument. The entry itself
    /// keeps no list to remove from.
    /// </summary>
    public void DeleteAction()
    {
        if (onDelete != null)
        {
            onDelete(this);
        }
    }

    private void TryFillRimsAction()
    {
        RimsAction rimsAction = Action as RimsAction;
        if (rimsAction == null)
        {
            return;
        }

        ActionNameProperty.SetValue(Localization.Get("Cart__Rims"), true);

        // GetRim must return a rim for AssetName, because .icon is read from it without a null
        // check.
        Texture2D icon = carAssetManager.GetRim(rimsAction.AssetName).icon;
        IconTextureProperty.SetValue(icon, true);

        // Rims may have no color. IsColored tells the view whether PaintColor is meaningful, and
        // PaintColor falls back to white.
        IsColoredProperty.SetValue(rimsAction.Color.HasValue, true);
        PaintColorProperty.SetValue(rimsAction.Color.HasValue ? rimsAction.Color.Value : Color.white, true);
    }

    private void TryFillTintAction()
    {
        TintAction tintAction = Action as TintAction;
        if (tintAction == null)
        {
            return;
        }

        ActionNameProperty.SetValue(Localization.Get("Cart__Tint"), true);
        PaintColorProperty.SetValue(tintAction.UnityColor, true);
    }

    private void TryFillStockPaintAction()
    {
        StockPaintAction stockPaintAction = Action as StockPaintAction;
        if (stockPaintAction == null)
        {
            return;
        }

        ActionNameProperty.SetValue(Localization.Get("Cart__StockPaint"), true);
        PaintColorProperty.SetValue(stockPaintAction.UnityColor, true);
    }

    private void TryFillCustomPaintAction()
    {
        CustomPaintAction customPaintAction = Action as CustomPaintAction;
        if (customPaintAction == null)
        {
            return;
        }

        // The localization key depends on the paint detail. For example, a detail value of Gloss
        // would look up "Cart__CustomPaint_Gloss".
        ActionNameProperty.SetValue(Localization.Get("Cart__CustomPaint_" + customPaintAction.PaintDetail), true);
        ActionDetailStringProperty.SetValue(customPaintAction.PaintDetail.ToString(), true);
        ActionMaterialStringProperty.SetValue(customPaintAction.Material.ToString(), true);
        PaintColorProperty.SetValue(customPaintAction.Color, true);
    }

    private int TryFillDecalsAction()
    {
        DecalsAction decalsAction = Action as DecalsAction;
        if (decalsAction == null)
        {
            return -1;
        }

        // The key is built from the decal action type, such as "Cart__Decal_Delete" for a delete.
        ActionNameProperty.SetValue(Localization.Get("Cart__Decal_" + decalsAction.DecalsActionType.ToString()), true);

        Color? paint = decalsAction.GetColor();
        IsColoredProperty.SetValue(paint.HasValue, true);
        PaintColorProperty.SetValue(paint.HasValue ? paint.Value : Color.white, true);

        // A delete has no new layer, so its id comes from the old layer. Every other decal action
        // type takes the id from the new layer, which must be non-null.
        return (decalsAction.DecalsActionType == DecalsActionType.Delete) ? decalsAction.DecalLayerOld.DecalId : decalsAction.DecalLayerNew.DecalId;
    }

    #region Properties Accessors

    /// <summary>
    /// Gets the action type string property.
    /// </summary>
    /// <value>
    /// The action type string property.
    /// </value>
    public Property<string> ActionTypeStringProperty
    {
        get
        {
            return this.privateActionTypeStringProperty;
        }
    }

    /// <summary>
    /// Gets the action classname.
    /// </summary>
    /// <value>
    /// The action type.
    /// </value>
    public string ActionTypeString
    {
        get
        {
            return this.ActionTypeStringProperty.GetValue();
        }
    }

    /// <summary>
    /// Gets the name of the action name property.
    /// </summary>
    /// <value>
    /// The name of the action name property.
    /// </value>
    public Property<string> ActionNameProperty
    {
        get
        {
            return this.privateActionNameProperty;
        }
    }

    /// <summary>
    /// Gets the name of the action.
    /// </summary>
    /// <value>
    /// The name of the action.
    /// </value>
    public string ActionName
    {
        get
        {
            return this.ActionNameProperty.GetValue();
        }
    }

    /// <summary>
    /// Gets the action premium price property.
    /// </summary>
    /// <value>
    /// The action premium price property.
    /// </value>
    public Property<int> ActionPremiumPriceProperty
    {
        get
        {
            return this.privateActionPremiumPriceProperty;
        }
    }

    /// <summary>
    /// Gets the action premium price.
    /// </summary>
    /// <value>
    /// The action premium price.
    /// </value>
    public int ActionPremiumPrice
    {
        get
        {
            return this.ActionPremiumPriceProperty.GetValue();
        }
    }

    /// <summary>
    /// Gets the icon texture property.
    /// </summary>
    /// <value>
    /// The icon texture property.
    /// </value>
    public Property<Texture2D> IconTextureProperty
    {
        get
        {
            return this.privateIconTextureProperty;
        }
    }

    /// <summary>
    /// Gets the icon texture.
    /// </summary>
    /// <value>
    /// The icon texture.
    /// </value>
    public Texture2D IconTexture
    {
        get
        {
            return this.IconTextureProperty.GetValue();
        }
    }

    /// <summary>
    /// Gets the is colored property.
    /// </summary>
    /// <value>
    /// The is colored property.
    /// </value>
    public Property<bool> IsColoredProperty
    {
        get
        {
            return this.privateIsColoredProperty;
        }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is colored.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is colored; otherwise, <c>false</c>.
    /// </value>
    public bool IsColored
    {
        get
        {
            return this.IsColoredProperty.GetValue();
        }
    }

    /// <summary>
    /// Gets the paint color property.
    /// </summary>
    /// <value>
    /// The paint color property.
    /// </value>
    public Property<Color> PaintColorProperty
    {
        get
        {
            return this.privatePaintColorProperty;
        }
    }

    /// <summary>
    /// Gets the color of the paint.
    /// </summary>
    /// <value>
    /// The color of the paint.
    /// </value>
    public Color PaintColor
    {
        get
        {
            return this.PaintColorProperty.GetValue();
        }
    }

    /// <summary>
    /// Gets the action detail string property.
    /// </summary>
    /// <value>
    /// The action detail string property.
    /// </value>
    public Property<string> ActionDetailStringProperty
    {
        get
        {
            return this.privateActionDetailStringProperty;
        }
    }

    /// <summary>
    /// Gets the action detail string.
    /// </summary>
    /// <value>
    /// The action detail.
    /// </value>
    public string ActionDetailString
    {
        get
        {
            return this.ActionDetailStringProperty.GetValue();
        }
    }

    /// <summary>
    /// Gets the action material string proeprty.
    /// </summary>
    /// <value>
    /// The action material string proeprty.
    /// </value>
    public Property<string> ActionMaterialStringProperty
    {
        get
        {
            return this.privateActionMaterialStringProperty;
        }
    }

    /// <summary>
    /// Gets the action material string.
    /// </summary>
    /// <value>
    /// The action material string.
    /// </value>
    public string ActionMaterialString
    {
        get
        {
            return this.ActionMaterialStringProperty.GetValue();
        }
    }

    #endregion

}
