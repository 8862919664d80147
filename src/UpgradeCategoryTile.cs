using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An upgrade category's toggle on the mechanic's category page.
/// </summary>
public class UpgradeCategoryTile : MonoBehaviour
{
	[SerializeField] private UpgradeCategory category;
	[SerializeField] private Toggle toggle;

	public UpgradeCategory Category => category;
	public Toggle Toggle => toggle;
}
