using UnityEngine;

/// <summary>
/// Lies in the start scene beside RuntimeTestExecutor and binds the game's abstract services to
/// the classes that serve them on this platform, before any Start injects them.
/// </summary>
public class ServiceBindings : MonoBehaviour
{
	private void Awake()
	{
		DependencyInjector.ReplaceComponent<SystemTools>(new EditorSystemTools());
	}
}
