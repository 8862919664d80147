using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Small sequence helpers the screens use on collections that may not be set yet (a Thrift list
/// left unset is null).
/// </summary>
public static class LinqHelper
{
	/// <summary>
	/// True when the sequence is null or has no items.
	/// </summary>
	public static bool IsEmpty<T>(this IEnumerable<T> source)
	{
		return source == null || !source.Any();
	}

	/// <summary>
	/// The index of the first item that matches, or -1.
	/// </summary>
	public static int FindIndex<T>(IEnumerable<T> source, Func<T, bool> match)
	{
		int index = 0;
		foreach (T item in source)
		{
			if (match(item))
				return index;
			index++;
		}
		return -1;
	}
}
