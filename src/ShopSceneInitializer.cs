/*
 * Reports VMShopMain as the default first-screen type and calls OpenFirstScreen once the scene is
 * initialized.
 */
using UnityEngine;

public class ShopSceneInitializer : SceneInitializer
{
	#region IInjectableLite Implementation
	
	[Inject]
	private CarAssetManager carAssetManager;
	
	#endregion

	protected override System.Type GetDefaultSceneFirstScreenType()
	{
		return typeof(VMShopMain);
	}
	
	protected override void SceneInitialized()
	{	
		OpenFirstScreen();
	}
}
