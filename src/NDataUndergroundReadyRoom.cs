using EZData;

/// <summary>
/// The underground challenge's ready room: the distance, stage count and attempts, the strip of
/// stages (completed ones, the current one, those still to come), the four rival slots and the
/// rival chosen (-1 while none is).
/// </summary>
public class NDataUndergroundReadyRoom : Context
{
	/// <summary>
	/// The text properties start as empty strings, not null, and the flags and counts start at
	/// false and 0 until they are set.
	/// </summary>
	private readonly Property<string> privateDistanceProperty = new Property<string>(string.Empty);
	private readonly Property<string> privateNumRacesLeftProperty = new Property<string>(string.Empty);
	private readonly Property<bool> privateTriesEnabledProperty = new Property<bool>(false);
	private readonly Property<int> privateAttemptsLeftProperty = new Property<int>(0);
	/// <summary>
	/// Starts at -1, so no rival shows as chosen until one is picked.
	/// </summary>
	private readonly Property<int> privateSelectedProperty = new Property<int>(-1);
	/// <summary>
	/// The current stage and the four rival slots start with empty objects, so CurrentStage and
	/// Opponent1 to Opponent4 are not null before any data is set.
	/// </summary>
	private readonly VariableContext<NDataUndergroundStage> privateCurrentStageProperty = new VariableContext<NDataUndergroundStage>(new NDataUndergroundStage());
	private readonly Collection<NDataUndergroundStage> privateCompleted = new Collection<NDataUndergroundStage>(false);
	private readonly Collection<NDataUndergroundStage> privateStages = new Collection<NDataUndergroundStage>(false);
	private readonly VariableContext<NDataUndergroundOpponent> privateOpponent1Property = new VariableContext<NDataUndergroundOpponent>(new NDataUndergroundOpponent());
	private readonly VariableContext<NDataUndergroundOpponent> privateOpponent2Property = new VariableContext<NDataUndergroundOpponent>(new NDataUndergroundOpponent());
	private readonly VariableContext<NDataUndergroundOpponent> privateOpponent3Property = new VariableContext<NDataUndergroundOpponent>(new NDataUndergroundOpponent());
	private readonly VariableContext<NDataUndergroundOpponent> privateOpponent4Property = new VariableContext<NDataUndergroundOpponent>(new NDataUndergroundOpponent());

	public Property<string> DistanceProperty { get { return privateDistanceProperty; } }
	/// <summary>
	/// Distance, NumRacesLeft, TriesEnabled and AttemptsLeft have setters only; read their values
	/// back through the matching Property.
	/// </summary>
	public string Distance { set { DistanceProperty.SetValue(value); } }

	/// <summary>
	/// The current stage out of the stage count, as shown, e.g. "3/5".
	/// </summary>
	public Property<string> NumRacesLeftProperty { get { return privateNumRacesLeftProperty; } }
	public string NumRacesLeft { set { NumRacesLeftProperty.SetValue(value); } }

	public Property<bool> TriesEnabledProperty { get { return privateTriesEnabledProperty; } }
	public bool TriesEnabled { set { TriesEnabledProperty.SetValue(value); } }

	public Property<int> AttemptsLeftProperty { get { return privateAttemptsLeftProperty; } }
	public int AttemptsLeft { set { AttemptsLeftProperty.SetValue(value); } }

	public Property<int> SelectedProperty { get { return privateSelectedProperty; } }
	/// <summary>
	/// Selected is the only plain value here that can also be read, so code can check which rival
	/// is chosen.
	/// </summary>
	public int Selected
	{
		get { return SelectedProperty.GetValue(); }
		set { SelectedProperty.SetValue(value); }
	}

	public VariableContext<NDataUndergroundStage> CurrentStageProperty { get { return privateCurrentStageProperty; } }
	/// <summary>
	/// There is no setter: change the current stage in place or through CurrentStageProperty.
	/// </summary>
	public NDataUndergroundStage CurrentStage { get { return CurrentStageProperty.Value; } }

	public Collection<NDataUndergroundStage> Completed { get { return privateCompleted; } }
	public Collection<NDataUndergroundStage> Stages { get { return privateStages; } }

	public VariableContext<NDataUndergroundOpponent> Opponent1Property { get { return privateOpponent1Property; } }
	/// <summary>
	/// Each rival slot has only a getter, like CurrentStage; swap a rival through its
	/// OpponentNProperty.
	/// </summary>
	public NDataUndergroundOpponent Opponent1 { get { return Opponent1Property.Value; } }
	public VariableContext<NDataUndergroundOpponent> Opponent2Property { get { return privateOpponent2Property; } }
	public NDataUndergroundOpponent Opponent2 { get { return Opponent2Property.Value; } }
	public VariableContext<NDataUndergroundOpponent> Opponent3Property { get { return privateOpponent3Property; } }
	public NDataUndergroundOpponent Opponent3 { get { return Opponent3Property.Value; } }
	public VariableContext<NDataUndergroundOpponent> Opponent4Property { get { return privateOpponent4Property; } }
	public NDataUndergroundOpponent Opponent4 { get { return Opponent4Property.Value; } }
}
