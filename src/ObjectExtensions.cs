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
	/// True when the behaviour is gone, or is not active and enabled in the scene.
	/// </summary>
	public static bool IsNullOrInactive(this Behaviour behaviour)
	{
		return behaviour == null || !behaviour.isActiveAndEnabled;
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

	/// <summary>
	/// The first child below the object whose name contains part, breadth first like
	/// SlowlyGetFirstChildByName; null when there is none.
	/// </summary>
	public static GameObject SlowlyGetFirstChildByNamePart(this GameObject gameObject, string part)
	{
		return gameObject.SlowlyGetAllChildrenByNamePart(part).FirstOrDefault();
	}

	/// <summary>
	/// Every child below the object whose name contains part, breadth first.
	/// </summary>
	public static List<GameObject> SlowlyGetAllChildrenByNamePart(this GameObject gameObject, string part)
	{
		var found = new List<GameObject>();
		var queue = new Queue<Transform>();
		queue.Enqueue(gameObject.transform);
		while (queue.Count > 0)
		{
			Transform t = queue.Dequeue();
			for (int i = 0; i < t.childCount; i++)
			{
				Transform child = t.GetChild(i);
				if (child.name.Contains(part))
					found.Add(child.gameObject);
				queue.Enqueue(child);
			}
		}
		return found;
	}

	/// <summary>
	/// The first T on the object's parents, nearest first; the object itself is searched first
	/// with includeSelf. Null when there is none.
	/// </summary>
	public static T SlowlyGetFirstParentByType<T>(this GameObject gameObject, bool includeSelf) where T : class
	{
		Transform t = includeSelf ? gameObject.transform : gameObject.transform.parent;
		for (; t != null; t = t.parent)
		{
			T found = t.GetComponent<T>();
			if (found != null)
				return found;
		}
		return null;
	}

	public static T GetFirstParentByType<T>(this GameObject gameObject, bool includeSelf = true) where T : class
	{
		return SlowlyGetFirstParentByType<T>(gameObject, includeSelf);
	}

	/// <summary>
	/// The object's path from the scene root, names joined by '/', for log messages.
	/// </summary>
	public static string GetFullName(this GameObject gameObject)
	{
		if (gameObject == null)
			return "null";
		string name = gameObject.name;
		for (Transform t = gameObject.transform.parent; t != null; t = t.parent)
			name = t.name + "/" + name;
		return name;
	}

	public static Vector3 GetWorldPosition(this Transform transform)
	{
		return transform.position;
	}

	/// <summary>
	/// Puts the transform under the parent (or at the root) with zero position and rotation and
	/// unit scale.
	/// </summary>
	public static Transform ResetTransform(this Transform transform, Transform parent = null)
	{
		transform.gameObject.ResetTransform(parent);
		return transform;
	}

	public static bool Contains<T>(T[] array, T value)
	{
		return array != null && System.Array.IndexOf(array, value) >= 0;
	}

	public static T Instantiate<T>(T original, Transform parent) where T : Object
	{
		return Object.Instantiate(original, parent);
	}
}
