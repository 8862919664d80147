using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The loading screen of a rumble race: the rumble group's name, while the race scene loads.
/// </summary>
public class LoadingRumble : LoadingScreenBaseController
{
	[SerializeField]
	protected UILabel rumbleNameLabel;

	public void Init(Rumble rumble)
	{
		rumbleNameLabel.text = rumble.LocalizedName.ParseServerLocalization();
	}
}
