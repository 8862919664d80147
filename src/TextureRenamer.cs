/*
 * Component that only stores a texture name string on its GameObject.
 */
using UnityEngine;

public class TextureRenamer : MonoBehaviour
{
	public string TextureName { get; set; }
}
