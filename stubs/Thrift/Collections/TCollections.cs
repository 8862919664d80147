// Stand-in for the Thrift C# runtime: content equality and hashing of generated collections.
using System.Collections;
using System.Linq;

namespace Thrift.Collections
{
	public static class TCollections
	{
		/// <summary>
		/// Lists compare in order, maps by key, sets regardless of order; nested collections are compared the same way.
		/// </summary>
		public static bool Equals(IEnumerable first, IEnumerable second)
		{
			if (ReferenceEquals(first, second))
				return true;
			if (first == null || second == null)
				return false;
			if (first is IDictionary a && second is IDictionary b)
				return a.Count == b.Count && a.Keys.Cast<object>().All(k => b.Contains(k) && ItemEquals(a[k], b[k]));
			var x = first.Cast<object>().ToList();
			var y = second.Cast<object>().ToList();
			if (x.Count != y.Count)
				return false;
			if (first is IList)
				return x.Zip(y, ItemEquals).All(e => e);
			return x.All(i => y.Any(j => ItemEquals(i, j)));
		}

		/// <summary>Does not depend on order, so it agrees with Equals for lists, sets and maps.</summary>
		public static int GetHashCode(IEnumerable enumerable)
		{
			if (enumerable == null)
				return 0;
			int hash = 0;
			unchecked
			{
				if (enumerable is IDictionary map)
				{
					foreach (DictionaryEntry e in map)
						hash += ItemHash(e.Key) * 31 + ItemHash(e.Value);
					return hash;
				}
				foreach (object item in enumerable)
					hash += ItemHash(item);
			}
			return hash;
		}

		private static bool ItemEquals(object a, object b)
		{
			if (a is IEnumerable x && !(a is string) && b is IEnumerable y)
				return Equals(x, y);
			return object.Equals(a, b);
		}

		private static int ItemHash(object item)
		{
			if (item is IEnumerable e && !(item is string))
				return GetHashCode(e);
			return item == null ? 0 : item.GetHashCode();
		}
	}
}
