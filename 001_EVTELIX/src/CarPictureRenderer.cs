using System;
using UnityEngine;

/// <summary>
/// Renders the pictures of the shop's custom-built cars, and tells the shop when one is ready.
/// </summary>
public class CarPictureRenderer : MonoBehaviour
{
	public event Action OnCarRendered;
}
