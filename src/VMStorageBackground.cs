/*
 * Turns the garage scene camera off while the storage background shows and on when it hides;
 * nothing happens without a garage environment.
 */
using UnityEngine;

public class VMStorageBackground : DeprecatedViewModelAbstract
{
	[Inject]
	private EnvironmentManager environmentManager;

	protected override void OnShow()
	{
		AbstractGarageEnvironment env = environmentManager.GetAbstractGarageEnvironment();
		if (env != null)
		{
			env.EnableSceneCamera(false);
		}
	}

	protected override void OnHide()
	{
		AbstractGarageEnvironment env = environmentManager.GetAbstractGarageEnvironment();
		if (env != null)
		{
			env.EnableSceneCamera(true);
		}
	}
}
