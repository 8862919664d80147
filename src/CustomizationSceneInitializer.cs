/*
 * Scene initializer that reports VMCustomizationMain as its default first-screen type and calls
 * OpenFirstScreen once the scene is initialized.
 */
using UnityEngine;

public class CustomizationSceneInitializer : SceneInitializer
{
	#region IInjectableLite Implementation

	[Inject]
	private CarAssetManager carAssetManager;

	#endregion	
	
	protected override System.Type GetDefaultSceneFirstScreenType()
	{
		return typeof(VMCustomizationMain);
	}
	
	protected override void SceneInitialized()
	{	
		OpenFirstScreen();
	}
}
