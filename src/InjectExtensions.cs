/// <summary>
/// Lets a view fill its [Inject] fields itself: this.Inject().
/// </summary>
public static class InjectExtensions
{
	public static void Inject(this UnityEngine.MonoBehaviour target)
	{
		DependencyInjector.Inject(target);
	}
}
