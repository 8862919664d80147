/*
 * Reports VMGarageMain as the default first screen; on initialization it gets the NDataTeams
 * context, opens the first screen and plays any attached GarageAmbience.
 */
using UnityEngine;
public class GarageSceneInitializer : SceneInitializer
{
	protected override System.Type GetDefaultSceneFirstScreenType()
	{
		return typeof(VMGarageMain);
	}

	protected override void SceneInitialized()
	{
		N2ORootContext.GetContext<NDataTeams>();
		OpenFirstScreen();
		GarageAmbience garageAmbience = GetComponent<GarageAmbience>();
		if (garageAmbience != null)
		{
			garageAmbience.Play();
		}
	}
}
