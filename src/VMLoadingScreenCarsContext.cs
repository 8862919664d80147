/*
 * Bindable state for the car loading screen: whether the progress bar shows and its whole
 * percentage, whether hints show and their color, and the car's text, picture and brand logo. Each
 * value sits in an EZData property object created with an explicit starting value, and its plain
 * property reads and writes through that object, so bound views follow changes.
 * VMLoadingScreenCars writes these values as it picks and loads a car.
 */
using UnityEngine;

public class VMLoadingScreenCarsContext : EZData.Context
{
	/// <summary>
	/// Starts false, so no bar shows until SwitchProgressBar turns it on.
	/// </summary>
	protected readonly EZData.Property<bool> privateHaveProgressProperty = new EZData.Property<bool>(false);
	/// <summary>
	/// Holds 0 to 100 when written by SetProgress, which clamps and rounds first.
	/// </summary>
	protected readonly EZData.Property<int> privateProgressPercentsProperty = new EZData.Property<int>(0);
	protected readonly EZData.Property<bool> privateHintsShownProperty = new EZData.Property<bool>(false);
	
	/// <summary>
	/// White until a loaded car's background color is written.
	/// </summary>
	protected readonly EZData.Property<Color> privateHintsColorProperty = new EZData.Property<Color>(Color.white);
	
	protected readonly EZData.Property<string> privateCarInfoProperty = new EZData.Property<string>( string.Empty );
	/// <summary>
	/// Both textures start null, so bound views have no picture before a car is loaded.
	/// </summary>
	protected readonly EZData.Property<Texture2D> privateCarTextureProperty = new EZData.Property<Texture2D>( null );
	protected readonly EZData.Property<Texture2D> privateCarBrandTextureProperty = new EZData.Property<Texture2D>( null );

	public VMLoadingScreenCarsContext()
	{
	}

	public EZData.Property<bool> HaveProgressProperty
	{
		get
		{
			return this.privateHaveProgressProperty;
		}
	}

	public bool HaveProgress
	{
		get
		{
			return this.HaveProgressProperty.GetValue();
		}
		set
		{
			this.HaveProgressProperty.SetValue(value);
		}
	}

	public EZData.Property<int> ProgressPercentsProperty
	{
		get
		{
			return this.privateProgressPercentsProperty;
		}
	}

	public int ProgressPercents
	{
		get
		{
			return this.ProgressPercentsProperty.GetValue();
		}
		set
		{
			this.ProgressPercentsProperty.SetValue(value);
		}
	}

	public EZData.Property<bool> HintsShownProperty
	{
		get
		{
			return this.privateHintsShownProperty;
		}
	}

	public bool HintsShown
	{
		get
		{
			return this.HintsShownProperty.GetValue();
		}
		set
		{
			this.HintsShownProperty.SetValue(value);
		}
	}

	public EZData.Property<Color> HintsColorProperty
	{
		get
		{
			return this.privateHintsColorProperty;
		}
	}

	public Color HintsColor
	{
		get
		{
			return this.HintsColorProperty.GetValue();
		}
		set
		{
			this.HintsColorProperty.SetValue(value);
		}
	}
	public EZData.Property<string> CarInfoProperty
	{
		get
		{
			return this.privateCarInfoProperty;
		}
	}
	public string CarInfo
	{
		get
		{
			return this.CarInfoProperty.GetValue();
		}
		set
		{
			this.CarInfoProperty.SetValue(value);
		}
	}
	public EZData.Property<Texture2D> CarTextureProperty
	{
		get
		{
			return this.privateCarTextureProperty;
		}
	}
	public Texture2D CarTexture
	{
		get
		{
			return this.CarTextureProperty.GetValue();
		}
		set
		{
			this.CarTextureProperty.SetValue(value);
		}
	}
	public EZData.Property<Texture2D> CarBrandTextureProperty
	{
		get
		{
			return this.privateCarBrandTextureProperty;
		}
	}
	public Texture2D CarBrandTexture
	{
		get
		{
			return this.CarBrandTextureProperty.GetValue();
		}
		set
		{
			this.CarBrandTextureProperty.SetValue(value);
		}
	}
}
