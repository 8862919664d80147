/// <summary>
/// Loading screen base: each subclass decides how to toggle and fill a progress bar.
/// </summary>
public abstract class VMLoadingScreenAbstract : ViewModelAbstract
{
	protected VMLoadingScreenAbstract()
	{
	}

	public abstract void SwitchProgressBar( bool value );

	public abstract void SetProgress( float progress );
}
