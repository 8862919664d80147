/// <summary>
/// A racer's shift markers on the results' gear line: the launch (Gear1), the shifts into gears 2
/// to 8 and the nitro, each with its own context, and whether the line centres itself on them.
/// </summary>
public class NDataPlayerGearShifts : EZData.Context
{
	/// <summary>
	/// Each marker is its own NDataGearShiftingStats made at construction, so the nine markers
	/// never share one object.
	/// </summary>
	private readonly EZData.VariableContext<NDataGearShiftingStats> privateGear1Property = new EZData.VariableContext<NDataGearShiftingStats>(new NDataGearShiftingStats());
	public EZData.VariableContext<NDataGearShiftingStats> Gear1Property
	{
		get { return privateGear1Property; }
	}

	/// <summary>
	/// There is no setter, so a marker is filled in place, and its Visibility decides whether it
	/// shows.
	/// </summary>
	public NDataGearShiftingStats Gear1
	{
		get { return Gear1Property.Value; }
	}

	private readonly EZData.VariableContext<NDataGearShiftingStats> privateGear2Property = new EZData.VariableContext<NDataGearShiftingStats>(new NDataGearShiftingStats());
	public EZData.VariableContext<NDataGearShiftingStats> Gear2Property
	{
		get { return privateGear2Property; }
	}

	public NDataGearShiftingStats Gear2
	{
		get { return Gear2Property.Value; }
	}

	private readonly EZData.VariableContext<NDataGearShiftingStats> privateGear3Property = new EZData.VariableContext<NDataGearShiftingStats>(new NDataGearShiftingStats());
	public EZData.VariableContext<NDataGearShiftingStats> Gear3Property
	{
		get { return privateGear3Property; }
	}

	public NDataGearShiftingStats Gear3
	{
		get { return Gear3Property.Value; }
	}

	private readonly EZData.VariableContext<NDataGearShiftingStats> privateGear4Property = new EZData.VariableContext<NDataGearShiftingStats>(new NDataGearShiftingStats());
	public EZData.VariableContext<NDataGearShiftingStats> Gear4Property
	{
		get { return privateGear4Property; }
	}

	public NDataGearShiftingStats Gear4
	{
		get { return Gear4Property.Value; }
	}

	private readonly EZData.VariableContext<NDataGearShiftingStats> privateGear5Property = new EZData.VariableContext<NDataGearShiftingStats>(new NDataGearShiftingStats());
	public EZData.VariableContext<NDataGearShiftingStats> Gear5Property
	{
		get { return privateGear5Property; }
	}

	public NDataGearShiftingStats Gear5
	{
		get { return Gear5Property.Value; }
	}

	private readonly EZData.VariableContext<NDataGearShiftingStats> privateGear6Property = new EZData.VariableContext<NDataGearShiftingStats>(new NDataGearShiftingStats());
	public EZData.VariableContext<NDataGearShiftingStats> Gear6Property
	{
		get { return privateGear6Property; }
	}

	public NDataGearShiftingStats Gear6
	{
		get { return Gear6Property.Value; }
	}

	private readonly EZData.VariableContext<NDataGearShiftingStats> privateGear7Property = new EZData.VariableContext<NDataGearShiftingStats>(new NDataGearShiftingStats());
	public EZData.VariableContext<NDataGearShiftingStats> Gear7Property
	{
		get { return privateGear7Property; }
	}

	public NDataGearShiftingStats Gear7
	{
		get { return Gear7Property.Value; }
	}

	private readonly EZData.VariableContext<NDataGearShiftingStats> privateGear8Property = new EZData.VariableContext<NDataGearShiftingStats>(new NDataGearShiftingStats());
	public EZData.VariableContext<NDataGearShiftingStats> Gear8Property
	{
		get { return privateGear8Property; }
	}

	public NDataGearShiftingStats Gear8
	{
		get { return Gear8Property.Value; }
	}

	/// <summary>
	/// Nitro here is a whole marker context. Its own Nitro field is only the bar's scale.
	/// </summary>
	private readonly EZData.VariableContext<NDataGearShiftingStats> privateNitroProperty = new EZData.VariableContext<NDataGearShiftingStats>(new NDataGearShiftingStats());
	public EZData.VariableContext<NDataGearShiftingStats> NitroProperty
	{
		get { return privateNitroProperty; }
	}

	public NDataGearShiftingStats Nitro
	{
		get { return NitroProperty.Value; }
	}

	/// <summary>
	/// Starts false, and with no plain accessor it is set only through EnableAutoCenterProperty.
	/// </summary>
	private readonly EZData.Property<bool> privateEnableAutoCenterProperty = new EZData.Property<bool>(false);
	public EZData.Property<bool> EnableAutoCenterProperty
	{
		get { return privateEnableAutoCenterProperty; }
	}
}
