/*
 * Button handlers that set the localization language and load the Shop scene; the German choice
 * also switches the options to metric units.
 */
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

public class StartArcadeController : NguiScreenController
{
	public void StartEnglish()
	{
		Localization.Language = Language.English;
		uiManager.LoadScene( "Shop" );
	}

	public void StartGerman()
	{
		Localization.Language = Language.German;
		Options.IsMetric = true;
		uiManager.LoadScene( "Shop" );
	}
}
