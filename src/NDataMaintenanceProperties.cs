/// <summary>
/// Maintenance costs of the last race on the result screen: the total and up to six named parts,
/// each shown only once it is filled.
/// </summary>
public class NDataMaintenanceProperties : EZData.Context
{
	/// <summary>
	/// The total is a string, but part costs are stored as ints, so a part cost holds whole numbers
	/// only and a fraction must be rounded before it is set.
	/// </summary>
	private readonly EZData.Property<string> privateMaintenanceTotalMoneyProperty = new EZData.Property<string>(string.Empty);
	/// <summary>
	/// Each part N has three properties: visibility, cost and label. They start hidden, 0 and
	/// empty, so an unused part stays hidden.
	/// </summary>
	private readonly EZData.Property<bool> privateMaintenancePart1VisibilityProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<int> privateMaintenancePart1MoneyProperty = new EZData.Property<int>(0);
	private readonly EZData.Property<string> privateMaintenancePart1TextProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<bool> privateMaintenancePart2VisibilityProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<int> privateMaintenancePart2MoneyProperty = new EZData.Property<int>(0);
	private readonly EZData.Property<string> privateMaintenancePart2TextProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<bool> privateMaintenancePart3VisibilityProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<int> privateMaintenancePart3MoneyProperty = new EZData.Property<int>(0);
	private readonly EZData.Property<string> privateMaintenancePart3TextProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<bool> privateMaintenancePart4VisibilityProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<int> privateMaintenancePart4MoneyProperty = new EZData.Property<int>(0);
	private readonly EZData.Property<string> privateMaintenancePart4TextProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<bool> privateMaintenancePart5VisibilityProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<int> privateMaintenancePart5MoneyProperty = new EZData.Property<int>(0);
	private readonly EZData.Property<string> privateMaintenancePart5TextProperty = new EZData.Property<string>(string.Empty);
	/// <summary>
	/// Six slots at most, and a seventh part has nowhere to go.
	/// </summary>
	private readonly EZData.Property<bool> privateMaintenancePart6VisibilityProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<int> privateMaintenancePart6MoneyProperty = new EZData.Property<int>(0);
	private readonly EZData.Property<string> privateMaintenancePart6TextProperty = new EZData.Property<string>(string.Empty);

	/// <summary>
	/// The total maintenance cost as shown, or a not-available text.
	/// </summary>
	public EZData.Property<string> MaintenanceTotalMoneyProperty
	{
		// The only field that can carry a not-available text, since part costs are ints.
		get { return privateMaintenanceTotalMoneyProperty; }
	}

	/// <summary>
	/// There are no plain accessors, so callers read and write these Properties directly.
	/// </summary>
	public EZData.Property<bool> MaintenancePart1VisibilityProperty
	{
		get { return privateMaintenancePart1VisibilityProperty; }
	}

	/// <summary>
	/// Setting the cost does not make the part visible. MaintenancePart1VisibilityProperty has to
	/// be set true as well.
	/// </summary>
	public EZData.Property<int> MaintenancePart1MoneyProperty
	{
		get { return privateMaintenancePart1MoneyProperty; }
	}

	public EZData.Property<string> MaintenancePart1TextProperty
	{
		get { return privateMaintenancePart1TextProperty; }
	}

	public EZData.Property<bool> MaintenancePart2VisibilityProperty
	{
		get { return privateMaintenancePart2VisibilityProperty; }
	}

	public EZData.Property<int> MaintenancePart2MoneyProperty
	{
		get { return privateMaintenancePart2MoneyProperty; }
	}

	public EZData.Property<string> MaintenancePart2TextProperty
	{
		get { return privateMaintenancePart2TextProperty; }
	}

	public EZData.Property<bool> MaintenancePart3VisibilityProperty
	{
		get { return privateMaintenancePart3VisibilityProperty; }
	}

	public EZData.Property<int> MaintenancePart3MoneyProperty
	{
		get { return privateMaintenancePart3MoneyProperty; }
	}

	public EZData.Property<string> MaintenancePart3TextProperty
	{
		get { return privateMaintenancePart3TextProperty; }
	}

	public EZData.Property<bool> MaintenancePart4VisibilityProperty
	{
		get { return privateMaintenancePart4VisibilityProperty; }
	}

	public EZData.Property<int> MaintenancePart4MoneyProperty
	{
		get { return privateMaintenancePart4MoneyProperty; }
	}

	public EZData.Property<string> MaintenancePart4TextProperty
	{
		get { return privateMaintenancePart4TextProperty; }
	}

	public EZData.Property<bool> MaintenancePart5VisibilityProperty
	{
		get { return privateMaintenancePart5VisibilityProperty; }
	}

	public EZData.Property<int> MaintenancePart5MoneyProperty
	{
		get { return privateMaintenancePart5MoneyProperty; }
	}

	public EZData.Property<string> MaintenancePart5TextProperty
	{
		get { return privateMaintenancePart5TextProperty; }
	}

	public EZData.Property<bool> MaintenancePart6VisibilityProperty
	{
		get { return privateMaintenancePart6VisibilityProperty; }
	}

	public EZData.Property<int> MaintenancePart6MoneyProperty
	{
		get { return privateMaintenancePart6MoneyProperty; }
	}

	public EZData.Property<string> MaintenancePart6TextProperty
	{
		get { return privateMaintenancePart6TextProperty; }
	}
}
