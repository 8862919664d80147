using UnityEngine;

/// <summary>
/// Sets or shifts one coordinate of a transform's local position, keeping the others.
/// </summary>
public static class TransformExtensions
{
	public static void SetLocalXPos(this Transform transform, float x)
	{
		var position = transform.localPosition;
		position.x = x;
		transform.localPosition = position;
	}

	public static void SetLocalYPos(this Transform transform, float y)
	{
		var position = transform.localPosition;
		position.y = y;
		transform.localPosition = position;
	}

	/// <summary>
	/// Moves the transform along its local x axis by the given amount.
	/// </summary>
	public static void AdjustLocalXPos(this Transform transform, float dx)
	{
		transform.SetLocalXPos(transform.localPosition.x + dx);
	}
}
