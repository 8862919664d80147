/*
 * Sets the game and localization language from a button name, then closes the screen.
 */
using UnityEngine;

public class VMLanguage : DeprecatedViewModelAbstract
{
	public VMLanguage()
	{
	}

	public void SetLanguage(string name)
	{
		// The third dash-separated part must name a Language member, so "a-b-X" yields X; fewer
		// than three parts or an unknown name throws.
		Options.Language = (EVTELIX.Network.Thrift.Model.Language)System.Enum.Parse(typeof(EVTELIX.Network.Thrift.Model.Language), name.Split('-')[2]);
		Localization.Language = Options.Language;

		Close();
	}

	public void Close()
	{
		CloseScreen(null);
	}

	public override void OnBackPressed()
	{
		Close();
	}
}
