using EZData;

/// <summary>
/// The current car's records over the four race distances: 1/8, 1/4 and 1/2 mile and one mile.
/// </summary>
public class NDataContextCarRaceStats : Context
{
	/// <summary>
	/// Each distance gets its own NDataContextRaceRecord at construction, so the four records never
	/// share one object.
	/// </summary>
	private readonly VariableContext<NDataContextRaceRecord> privateRecord_1_8Property = new VariableContext<NDataContextRaceRecord>(new NDataContextRaceRecord());
	private readonly VariableContext<NDataContextRaceRecord> privateRecord_1_4Property = new VariableContext<NDataContextRaceRecord>(new NDataContextRaceRecord());
	private readonly VariableContext<NDataContextRaceRecord> privateRecord_1_2Property = new VariableContext<NDataContextRaceRecord>(new NDataContextRaceRecord());
	/// <summary>
	/// Record_1 is the one-mile record.
	/// </summary>
	private readonly VariableContext<NDataContextRaceRecord> privateRecord_1Property = new VariableContext<NDataContextRaceRecord>(new NDataContextRaceRecord());

	public VariableContext<NDataContextRaceRecord> Record_1_8Property
	{
		get { return privateRecord_1_8Property; }
	}

	/// <summary>
	/// There is no setter, so a record is updated through its own fields, and this getter only
	/// reads.
	/// </summary>
	public NDataContextRaceRecord Record_1_8
	{
		get { return Record_1_8Property.Value; }
	}

	public VariableContext<NDataContextRaceRecord> Record_1_4Property
	{
		get { return privateRecord_1_4Property; }
	}

	public NDataContextRaceRecord Record_1_4
	{
		get { return Record_1_4Property.Value; }
	}

	public VariableContext<NDataContextRaceRecord> Record_1_2Property
	{
		get { return privateRecord_1_2Property; }
	}

	public NDataContextRaceRecord Record_1_2
	{
		get { return Record_1_2Property.Value; }
	}

	public VariableContext<NDataContextRaceRecord> Record_1Property
	{
		get { return privateRecord_1Property; }
	}

	public NDataContextRaceRecord Record_1
	{
		get { return Record_1Property.Value; }
	}
}
