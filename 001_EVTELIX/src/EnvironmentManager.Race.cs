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
}
