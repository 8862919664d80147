using System;
using System.Collections.Generic;
using System.Linq;

namespace EVTELIX.Extensions
{
    /// <summary>
    /// Safe methods for working with collections and data structures.
    /// </summary>
    public static class CollectionsExtensions
    {
        /// <summary>
        /// A missing key, a null dictionary and a stored default value all return default(TValue).
        /// A null key still throws from TryGetValue.
        /// </summary>
        public static TValue GetOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key)
        {
            if (dictionary != null && dictionary.TryGetValue(key, out var outValue))
                return outValue;
            return default;
        }

        public static TValue GetOrNull<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key) where TValue : class
        {
            if (dictionary != null && dictionary.TryGetValue(key, out var outValue))
                return outValue;
            return null;
        }

        /// <summary>
        /// A null result means either no match or a null item that matched.
        /// </summary>
        public static T GetFirstOrNull<T>(this IEnumerable<T> collection, Func<T, bool> checkFunction) where T : class
        {
            if (collection == null) return null;
            foreach (var item in collection)
            {
                if (checkFunction(item))
                    return item;
            }
            return null;
        }

        public static bool CheckAny<T>(this IEnumerable<T> collection, Func<T, bool> checkFunction)
        {
            if (collection == null) return false;
            foreach (var item in collection)
            {
                if (checkFunction(item))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Pairs with a null Value are skipped even when checkFunction accepts them. If nothing
        /// qualifies, the default pair is returned.
        /// </summary>
        public static KeyValuePair<T1, T2> FirstPair<T1, T2>(this Dictionary<T1, T2> dictionary, Func<KeyValuePair<T1, T2>, bool> checkFunction = null)
        {
            if (dictionary == null) return default;
            foreach (var keyValuePair in dictionary)
            {
                if (checkFunction != null && !checkFunction(keyValuePair))
                    continue;
                if (keyValuePair.Value != null)
                    return keyValuePair;
            }
            return default;
        }

        public static string ToStringForEach<T>(this ICollection<T> collection, Func<T, string> func) => collection == null ? "null" : "[" + string.Join(", ", collection.Select(func).ToArray()) + "]";
        /// <summary>
        /// Default items print as "default (null)", so for ints {0, 5} gives "[default (null), 5]".
        /// </summary>
        public static string ToStringForEach<T>(this ICollection<T> collection) => collection == null ? "null" : collection.ToStringForEach(x => EqualityComparer<T>.Default.Equals(x, default(T)) ? "default (null)" : x.ToString());

        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            // A null collection or null items is a silent no-op.
            if (collection == null || items == null)
                return;
            switch (collection)
            {
                case List<T> list:
                    {
                        list.AddRange(items);
                        return;
                    }
                default:
                    {
                        // Each item goes through the collection's own Add, so a HashSet drops
                        // duplicates here.
                        foreach (var item in items)
                        {
                            collection.Add(item);
                        }
                        return;
                    }
            }
        }
    }
}
