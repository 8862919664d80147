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

	public static void SetLocalZPos(this Transform transform, float z)
	{
		var position = transform.localPosition;
		position.z = z;
		transform.localPosition = position;
	}

	public static void SetWorldXPos(this Transform transform, float x)
	{
		var position = transform.position;
		position.x = x;
		transform.position = position;
	}

	public static void SetWorldXYPos(this Transform transform, float x, float y)
	{
		var position = transform.position;
		position.x = x;
		position.y = y;
		transform.position = position;
	}

	/// <summary>
	/// Moves the transform along its local x axis by the given amount.
	/// </summary>
	public static void AdjustLocalXPos(this Transform transform, float dx)
	{
		transform.SetLocalXPos(transform.localPosition.x + dx);
	}

	/// <summary>
	/// How many of the transform's children are active themselves (the shown items of a list).
	/// </summary>
	public static int GetActiveChildCount(this Transform transform)
	{
		int count = 0;
		foreach (Transform child in transform)
		{
			if (child.gameObject.activeSelf)
			{
				count++;
			}
		}
		return count;
	}
}
