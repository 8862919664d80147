using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// GetComponent with a cache, for lookups repeated every frame over the same objects. Lists that
/// reuse their children call CleanCache when the children change.
/// </summary>
public static class GetComponentWrapper
{
	private static readonly Dictionary<KeyValuePair<GameObject, Type>, Component> cache = new Dictionary<KeyValuePair<GameObject, Type>, Component>();

	public static T GetComponentUsingCache<T>(this GameObject gameObject) where T : Component
	{
		var key = new KeyValuePair<GameObject, Type>(gameObject, typeof(T));
		Component component;
		// A destroyed component compares equal to null and is looked up again.
		if (!cache.TryGetValue(key, out component) || component == null)
		{
			component = gameObject.GetComponent<T>();
			cache[key] = component;
		}
		return (T)component;
	}

	public static T GetComponentUsingCache<T>(this Component component) where T : Component
	{
		return GetComponentUsingCache<T>(component.gameObject);
	}

	public static void CleanCache()
	{
		cache.Clear();
	}
}
