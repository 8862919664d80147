/// <summary>
/// Whether the view is animating in or out; screens ignore input meanwhile.
/// </summary>
public partial class UIViewAnimatorAbstract
{
	/// <summary>
	/// The base animator calls back at once, so it is never in transition.
	/// </summary>
	public virtual bool InTransition
	{
		get { return false; }
	}
}
