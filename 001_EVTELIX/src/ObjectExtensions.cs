using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Helpers on engine objects: null checks that see destroyed objects, and searches through a
/// hierarchy.
/// </summary>
public static class ObjectExtensions
{
	/// <summary>
	/// True for a null reference and for an engine object that has been destroyed.
	/// </summary>
	public static bool IsNull(this Object obj)
	{
		return obj == null;
	}

	/// <summary>
	/// True when the behaviour is gone, or is not active and enabled in the scene.
	/// </summary>
	public static bool IsNullOrInactive(this Behaviour behaviour)
	{
		return behaviour == null || !behaviour.isActiveAndEnabled;
	}

	public static T[] GetRecoursivelyAllObjectsByType<T>(this GameObject gameObject, bool includeInactive = false, bool childrenOnly = false)
	{
		return SlowlyGetRecoursivelyAllObjectsByType<T>(gameObject, includeInactive, childrenOnly);
	}

	/// <summary>
	/// Every T on the object and below it; inactive branches only when includeInactive. With
	/// childrenOnly the object's own components are left out.
	/// </summary>
	public static T[] SlowlyGetRecoursivelyAllObjectsByType<T>(this GameObject gameObject, bool includeInactive = false, bool childrenOnly = false)
	{
		IEnumerable<T> found = gameObject.GetComponentsInChildren<T>(includeInactive);
		if (childrenOnly)
		{
			var own = new HashSet<object>(gameObject.GetComponents<T>().Cast<object>());
			found = found.Where(c => !own.Contains(c));
		}
		return found.ToArray();
	}

	/// <summary>
	/// The first object named name below gameObject, searched breadth first, or null.
	/// </summary>
	public static GameObject SlowlyGetFirstChildByName(this GameObject gameObject, string name)
	{
		var queue = new Queue<Transform>();
		queue.Enqueue(gameObject.transform);
		while (queue.Count > 0)
		{
			Transform t = queue.Dequeue();
			for (int i = 0; i < t.childCount; i++)
			{
				Transform child = t.GetChild(i);
				if (child.name == name)
					return child.gameObject;
				queue.Enqueue(child);
			}
		}
		return null;
	}

	public static T Instantiate<T>(T original, Transform parent) where T : Object
	{
		return Object.Instantiate(original, parent);
	}
}
