using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hierarchy helpers for game objects and components: lookups through all children, placing a
/// child under a parent with a reset transform, and checks for destroyed objects.
/// </summary>
public static class GameObjectExtensions
{
	/// <summary>
	/// True for a null reference and for an object the engine has destroyed.
	/// </summary>
	public static bool IsNull(this Object obj)
	{
		return obj == null;
	}

	/// <summary>
	/// The same check for plain objects (data contexts), which only a null reference fails.
	/// </summary>
	public static bool IsNull(this object obj)
	{
		return obj == null;
	}

	/// <summary>
	/// True when the component is gone or its game object is being destroyed, so a late callback
	/// must not touch it.
	/// </summary>
	public static bool IsInvalid(this Component component)
	{
		return component == null || component.gameObject == null;
	}

	/// <summary>
	/// True for a missing game object (GameObject.Find finds no inactive one) and for one the
	/// engine has destroyed.
	/// </summary>
	public static bool IsInvalid(this GameObject go)
	{
		return go == null;
	}

	/// <summary>
	/// True while the behaviour is enabled and its game object is active in the hierarchy.
	/// </summary>
	public static bool IsActive(this Behaviour behaviour)
	{
		return behaviour != null && behaviour.isActiveAndEnabled;
	}

	public static bool HasComponent<T>(this GameObject go) where T : Component
	{
		return go.GetComponent<T>() != null;
	}

	public static bool HasComponent<T>(this Component component) where T : Component
	{
		return component.GetComponent<T>() != null;
	}

	/// <summary>
	/// Every component of the type on the object and all its children, inactive ones included
	/// unless onlyActive is set.
	/// </summary>
	public static T[] GetRecoursivelyAllObjectsByType<T>(this GameObject go, bool onlyActive = false, bool onlyEnabled = false) where T : Component
	{
		var found = new List<T>();
		foreach (T component in go.GetComponentsInChildren<T>(!onlyActive))
		{
			Behaviour behaviour = (object)component as Behaviour;
			if (onlyEnabled && behaviour != null && !behaviour.enabled)
				continue;
			found.Add(component);
		}
		return found.ToArray();
	}

	/// <summary>
	/// Like the other form, but does not descend into the given objects.
	/// </summary>
	public static List<T> GetRecoursivelyAllObjectsByType<T>(this GameObject go, List<GameObject> skipObjectsWithComponents) where T : Component
	{
		var found = new List<T>();
		Collect(go.transform, skipObjectsWithComponents, found);
		return found;
	}

	private static void Collect<T>(Transform parent, List<GameObject> skip, List<T> found) where T : Component
	{
		if (skip.Contains(parent.gameObject))
			return;
		found.AddRange(parent.GetComponents<T>());
		foreach (Transform child in parent)
			Collect(child, skip, found);
	}

	public static List<GameObject> GetAllChildren(this GameObject go)
	{
		var children = new List<GameObject>();
		foreach (Transform child in go.transform)
			children.Add(child.gameObject);
		return children;
	}

	/// <summary>
	/// The direct children whose name contains the given part, in hierarchy order.
	/// </summary>
	public static List<GameObject> GetAllChildrenByNamePart(this GameObject go, string namePart)
	{
		var found = new List<GameObject>();
		foreach (Transform child in go.transform)
		{
			if (child.name.Contains(namePart))
				found.Add(child.gameObject);
		}
		return found;
	}

	/// <summary>
	/// The T on each direct child that has one, in hierarchy order.
	/// </summary>
	public static List<T> GetAllChildrenByType<T>(this GameObject go) where T : Component
	{
		var found = new List<T>();
		foreach (Transform child in go.transform)
		{
			T component = child.GetComponent<T>();
			if (component != null)
				found.Add(component);
		}
		return found;
	}

	/// <summary>
	/// Puts the object under the parent (or at the root) with zero position and rotation and unit
	/// scale.
	/// </summary>
	public static GameObject ResetTransform(this GameObject go, Transform parent = null)
	{
		Transform t = go.transform;
		t.parent = parent;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		return go;
	}

	/// <summary>
	/// A copy of the prefab placed under the parent, named like the prefab.
	/// </summary>
	/// <summary>
	/// Destroys every child of the transform (at the end of the frame).
	/// </summary>
	public static void DestroyChildren(this Transform transform)
	{
		foreach (Transform child in transform)
			Object.Destroy(child.gameObject);
	}

	/// <summary>
	/// Destroys every child of the component's object (at the end of the frame).
	/// </summary>
	public static void DestroyChildren(this Component component)
	{
		component.transform.DestroyChildren();
	}

	/// <summary>
	/// Runs the action on each direct child of the component's object.
	/// </summary>
	public static void ForEachTransformChild(this Component component, System.Action<Transform> action)
	{
		foreach (Transform child in component.transform)
			action(child);
	}

	/// <summary>
	/// Destroys the object at the end of the frame.
	/// </summary>
	public static void Destroy(this GameObject go)
	{
		Object.Destroy(go);
	}

	public static GameObject Instantiate(this GameObject prefab, Transform parent)
	{
		GameObject obj = (GameObject)Object.Instantiate(prefab);
		obj.name = prefab.name;
		return obj.ResetTransform(parent);
	}

	/// <summary>
	/// The nearest component of the type below the object, level by level; the object's own one
	/// counts when includeSelf. Null when there is none.
	/// </summary>
	public static T GetFirstChildByType<T>(this GameObject go, bool includeSelf = true) where T : Component
	{
		if (includeSelf)
		{
			T own = go.GetComponent<T>();
			if (own != null)
				return own;
		}
		var level = new List<Transform> { go.transform };
		while (level.Count > 0)
		{
			var next = new List<Transform>();
			foreach (Transform parent in level)
			{
				foreach (Transform child in parent)
				{
					T found = child.GetComponent<T>();
					if (found != null)
						return found;
					next.Add(child);
				}
			}
			level = next;
		}
		return null;
	}
}
