using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A unit's toggle on the mechanic's unit page: the unit it stands for, its picture and the
/// background coloured by the wild card's kind.
/// </summary>
public class UpgradeUnitTile : MonoBehaviour
{
	[SerializeField] private UpgradeUnit unit;
	[SerializeField] private Toggle toggle;
	[SerializeField] private Image image;
	[SerializeField] private Image background;

	public UpgradeUnit Unit => unit;
	public Toggle Toggle => toggle;
	public Image Background => background;

	/// <summary>
	/// The unit's picture.
	/// </summary>
	public Sprite Image
	{
		get { return image.sprite; }
		set { image.sprite = value; }
	}
}
