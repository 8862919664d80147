using System;
using UnityEngine;

/// <summary>
/// The renderer of the shop's custom-built car pictures, which the shop listens to for a new
/// picture. Nothing in the game renders those pictures yet, so OnCarRendered is not raised.
/// </summary>
public class CarPictureRenderer : MonoBehaviour
{
	public event Action OnCarRendered;
}
