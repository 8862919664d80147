using System.Collections.Generic;

/// <summary>
/// Helpers for dictionaries keyed by index.
/// </summary>
public static class DictionaryExtensions
{
	/// <summary>
	/// The largest key, or -1 for an empty dictionary.
	/// </summary>
	public static int MaxKey<TValue>(this Dictionary<int, TValue> dictionary)
	{
		var max = -1;
		foreach (var key in dictionary.Keys)
		{
			if (key > max)
			{
				max = key;
			}
		}
		return max;
	}
}
