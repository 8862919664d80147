using UnityEngine;

/// <summary>
/// A rim's art, as its prefab in the resources holds it: the icon the customization screens and
/// the cart show.
/// </summary>
public class RimAsset : MonoBehaviour
{
	public Texture2D icon;
}
