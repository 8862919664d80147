using UnityEngine;

public static class ComponentExtensions
{
	/// <summary>
	/// A copy of the prefab's object under the parent, reset to the parent's origin; the copy's
	/// component of the prefab's type.
	/// </summary>
	public static T Instantiate<T>(this T prefab, Transform parent) where T : Component
	{
		GameObject obj = prefab.gameObject.Instantiate(parent);
		return obj.GetComponent<T>();
	}
}
