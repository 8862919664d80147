/*
 * Holds one tint option as bindable data: the customization color value, the paint color it shows
 * and whether it is selected. Each plain property reads and writes through its EZData property
 * object, so views bound to that object follow changes. The constructor sets tint and paint color;
 * selection is left at the BoolProperty's starting value.
 */
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class NDataTint : EZData.Context
{
    public NDataTint(CustomizationColor tint, Color color)
    {
        Tint = tint;
        PaintColor = color;
    }

    /// <summary>
    /// Exposed as a property object so a view can bind to it; Selected reads and writes this same
    /// object.
    /// </summary>
    protected readonly EZData.BoolProperty privateSelectedProperty = new EZData.BoolProperty();
    public EZData.BoolProperty SelectedProperty
    {
        get
        {
            return privateSelectedProperty;
        }
    }

    public bool Selected
    {
        get
        {
            return this.SelectedProperty.GetValue();
        }
        set
        {
            this.SelectedProperty.SetValue(value);
        }
    }

	protected readonly EZData.Property<CustomizationColor> privateTintProperty = new EZData.Property<CustomizationColor>();
	public EZData.Property<CustomizationColor> TintProperty
	{
		get
		{
			return privateTintProperty;
		}
	}
	
	public CustomizationColor Tint
	{
		get
		{
			return this.TintProperty.GetValue();
		}
		set
		{
			this.TintProperty.SetValue(value);
		}
	}
	
	protected readonly EZData.Property<Color> privatePaintColorProperty = new EZData.Property<Color>();
	public EZData.Property<Color> PaintColorProperty
    {
        get
        {
            return privatePaintColorProperty;
        }
    }

    public Color PaintColor
    {
        get
        {
            return this.PaintColorProperty.GetValue();
        }
        set
        {
            this.PaintColorProperty.SetValue(value);
        }
    }
}
