/// <summary>
/// Every subclass gets its [Inject] fields filled in the base constructor, so they are set before
/// the derived constructor body runs, but field initializers of the subclass run first.
/// </summary>
public abstract class InjectReceiver
{
	public InjectReceiver()
	{
		DependencyInjector.InjectObject(this);
	}
}
