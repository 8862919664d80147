/*
 * Immutable records of single car customization changes, each tagged with an ActionType and a
 * Price by the shared base constructor. Each subclass adds the data for one kind of change: decal
 * layers, custom paint, custom parts, tint, rims, stock paint or underglow. Colors that arrive as
 * packed integers are turned into Unity colors with BaseTypesExtensions.IntToColor.
 */
using UnityEngine;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

public class CustomizationAction
{
  public readonly ActionType ActionType;
  public readonly Price      Price;

  public CustomizationAction(ActionType newType, Price price)
  {
    ActionType = newType;
    // A null price becomes an empty Price, so Price is never null after construction;
    // UnderglowAction relies on this for deletes.
    Price      = price ?? new Price();
  }
}

public class DecalsAction : CustomizationAction
{
  public readonly DecalView        Side;
  public readonly DecalLayer       DecalLayerNew;
  public readonly DecalLayer       DecalLayerOld;
  public readonly DecalsActionType DecalsActionType;

  public DecalsAction(Price price, DecalView side, DecalsActionType actionType,
                      DecalLayer decalLayerNew = null, DecalLayer decalLayerOld = null) : base(ActionType.Decals, price)
  {
    Side              = side;
    DecalLayerNew     = decalLayerNew;
    DecalLayerOld     = decalLayerOld;
    DecalsActionType = actionType;
  }

  /// <summary>
  /// True only for Add or Edit actions whose new layer has its Thrift color field set; for any
  /// other action type DecalLayerNew is not read, so it may be null there.
  /// </summary>
  public bool IsColored()
  {
    return (DecalsActionType == DecalsActionType.Add || DecalsActionType == DecalsActionType.Edit) && DecalLayerNew.__isset.color;
  }

  /// <summary>
  /// Returns null whenever IsColored is false, so callers can tell an uncolored decal from one that
  /// has a real color value.
  /// </summary>
  public Color? GetColor()
  {
    return IsColored() ? BaseTypesExtensions.IntToColor(DecalLayerNew.Color) : (Color?) null;
  }
}

public class CustomPaintAction : CustomizationAction
{
  public readonly CarPart         PaintDetail;
  public readonly PaintFinishType Material;
  public readonly Color           Color;

  public CustomPaintAction(Price price, CarPart detail, PaintFinishType material, Color color) : base(ActionType.CustomPaint, price)
  {
    PaintDetail = detail;
    Material    = material;
    Color       = color;
  }
}

public class CustomPartsAction : CustomizationAction
{
  public readonly System.Collections.Generic.Dictionary<CarPart, CarCustomizationData.CarPartInfo> Parts;

  public CustomPartsAction(Price price, System.Collections.Generic.Dictionary<CarPart, CarCustomizationData.CarPartInfo> parts) : base(ActionType.CustomParts, price)
  {
    Parts = parts;
  }
}

public class TintAction : CustomizationAction
{
  public readonly CustomizationColor Color;
  public readonly Color              UnityColor;

  public TintAction(Price price, CustomizationColor color) : base(ActionType.Tint, price)
  {
    Color      = color;
    // UnityColor is converted once, at construction, from the packed integer in Color.Color.
    UnityColor = BaseTypesExtensions.IntToColor(Color.Color);
  }
}

public class RimsAction : CustomizationAction
{
  public readonly Color? Color;

  public readonly string AssetName;

  public RimsAction(Price price, Color? color, string assetName) : base(ActionType.Rims, price)
  {
    Color     = color;
    AssetName = assetName;
  }
}

public class StockPaintAction : CustomizationAction
{
  public readonly Color UnityColor;

  public StockPaintAction(Price price, Color color) : base(ActionType.StockPaint, price)
  {
    UnityColor = color;
  }
}

public class UnderglowAction : CustomizationAction
{
  /// <summary>
  /// Delete passes a null price, which the base turns into an empty Price; other types use the
  /// asset's price, or an empty Price when asset is null.
  /// </summary>
  public UnderglowAction(UnderglowActionType actionType, UnderglowAsset asset) : base(ActionType.Underglow, actionType == UnderglowActionType.Delete ? null : (asset != null ? asset.Price : new Price()))
  {
    UnderglowActionType = actionType;
  }

  public UnderglowActionType UnderglowActionType { get; private set; }
}
