/// <summary>
/// The car preview screen: the car's name as shared and its model name, whether sharing is
/// possible, and which parts show (quick info, brand) or hide while a screenshot is taken.
/// </summary>
public class NDataCarPreview : EZData.Context
{
	/// <summary>
	/// Each state lives in one readonly Property made here. Views bind to that object, so only its
	/// value changes and the object is never replaced. Flags start false and texts empty.
	/// </summary>
	private readonly EZData.Property<bool> privateSharingAvailableProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<string> privateCarNameProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privateCarModelNameProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<bool> privateQuickInfoVisibleProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<bool> privateBrandVisibleProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<bool> privatePrepareScreenshotProperty = new EZData.Property<bool>(false);

	public EZData.Property<bool> SharingAvailableProperty
	{
		get { return privateSharingAvailableProperty; }
	}

	/// <summary>
	/// The getter and setter go through SharingAvailableProperty, the same object views bind to, so
	/// there is only one stored value.
	/// </summary>
	public bool SharingAvailable
	{
		get { return SharingAvailableProperty.GetValue(); }
		set { SharingAvailableProperty.SetValue(value); }
	}

	public EZData.Property<string> CarNameProperty
	{
		get { return privateCarNameProperty; }
	}

	public string CarName
	{
		get { return CarNameProperty.GetValue(); }
		set { CarNameProperty.SetValue(value); }
	}

	public EZData.Property<string> CarModelNameProperty
	{
		get { return privateCarModelNameProperty; }
	}

	public string CarModelName
	{
		get { return CarModelNameProperty.GetValue(); }
		set { CarModelNameProperty.SetValue(value); }
	}

	public EZData.Property<bool> QuickInfoVisibleProperty
	{
		get { return privateQuickInfoVisibleProperty; }
	}

	public bool QuickInfoVisible
	{
		get { return QuickInfoVisibleProperty.GetValue(); }
		set { QuickInfoVisibleProperty.SetValue(value); }
	}

	public EZData.Property<bool> BrandVisibleProperty
	{
		get { return privateBrandVisibleProperty; }
	}

	public bool BrandVisible
	{
		get { return BrandVisibleProperty.GetValue(); }
		set { BrandVisibleProperty.SetValue(value); }
	}

	public EZData.Property<bool> PrepareScreenshotProperty
	{
		get { return privatePrepareScreenshotProperty; }
	}

	/// <summary>
	/// Nothing in this class clears it, so whoever sets it true must set it false again.
	/// </summary>
	public bool PrepareScreenshot
	{
		get { return PrepareScreenshotProperty.GetValue(); }
		set { PrepareScreenshotProperty.SetValue(value); }
	}
}
