/*
 * Binds a fresh start-screen progress context at init; both progress methods are empty, so
 * progress is never written to it.
 */
using EVTELIX;

public class VMLoadingScreenStart : VMLoadingScreenAbstract
{	
	private VMLoadingScreenStartContext context;

	protected override void OnContextInitEvent ()
	{
		context = new VMLoadingScreenStartContext();
		RootContext.SetContext( context );
	}

	public override void SwitchProgressBar( bool value )
	{
	}

	public override void SetProgress( float progress )
	{
	}
}
