/// <summary>
/// The race scenes' environment.
/// </summary>
public partial class EnvironmentManager
{
	/// <summary>
	/// The drag race scene's environment; null outside a race.
	/// </summary>
	public DragRaceEnvironment GetDragRaceEnvironment()
	{
		return GetEnvironment<DragRaceEnvironment>();
	}

	/// <summary>
	/// The race scene's environment (the drag strip's); null outside a race.
	/// </summary>
	public DragRaceEnvironment GetRaceEnvironment()
	{
		return GetDragRaceEnvironment();
	}
}
