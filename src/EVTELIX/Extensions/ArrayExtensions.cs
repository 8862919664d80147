using System.Collections.Generic;

namespace EVTELIX.Extensions
{
    /// <summary>
    /// Lookups in arrays and dictionaries that the screens use as maps from a selection index, and
    /// copies of a part of an array.
    /// </summary>
    public static class ArrayExtensions
    {
        /// <summary>
        /// A copy of length items of the array from index on.
        /// </summary>
        public static T[] SubArray<T>(this T[] array, int index, int length)
        {
            var result = new T[length];
            System.Array.Copy(array, index, result, 0, length);
            return result;
        }

        /// <summary>
        /// The index of the item in the array, or -1.
        /// </summary>
        public static int IndexOf<T>(this T[] array, T item)
        {
            return System.Array.IndexOf(array, item);
        }

        /// <summary>
        /// The index of the pair with this key and value, or -1.
        /// </summary>
        public static int IndexOf<TKey, TValue>(this KeyValuePair<TKey, TValue>[] pairs, TKey key, TValue value)
        {
            return System.Array.IndexOf(pairs, new KeyValuePair<TKey, TValue>(key, value));
        }

        /// <summary>
        /// Any value of the dictionary that is not null, or null.
        /// </summary>
        public static TValue AnyNotNull<TKey, TValue>(this Dictionary<TKey, TValue> dictionary) where TValue : class
        {
            foreach (TValue value in dictionary.Values)
            {
                if (value != null)
                    return value;
            }
            return null;
        }
    }
}
