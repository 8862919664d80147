/// <summary>
/// A UI test that races: it makes its cars, events and opponents with the offline mode's
/// factory (offlineModeManager).
/// </summary>
public abstract class UITestWithRaces : UITestWithRacesAbstract
{
	[Inject]
	protected OfflineModeManager offlineModeManager;

	protected virtual void Awake()
	{
		DependencyInjector.Inject(this);
	}
}
