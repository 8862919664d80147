using System.Collections.Generic;
using UnityEngine;

namespace NDataExtensions.StaticBinding
{
    /// <summary>
    /// Finds, for code that is no binding itself, the data context above an object that holds a
    /// path. The answers are cached per object and path until ClearCache, which screens call when
    /// their contexts change.
    /// </summary>
    public abstract class StaticBindingAbstract
    {
        static readonly Dictionary<KeyValuePair<GameObject, string>, NguiDataContext> cache = new Dictionary<KeyValuePair<GameObject, string>, NguiDataContext>();

        public static void ClearCache()
        {
            cache.Clear();
        }

        /// <summary>The nearest data context above the object (itself included) in which found(context) holds.</summary>
        internal static NguiDataContext FindContext(GameObject gameObject, string path, System.Func<NguiDataContext, bool> found)
        {
            if (gameObject == null || string.IsNullOrEmpty(path)) return null;
            var key = new KeyValuePair<GameObject, string>(gameObject, path);
            NguiDataContext context;
            if (cache.TryGetValue(key, out context) && context != null && found(context)) return context;
            cache.Remove(key);
            for (var t = gameObject.transform; t != null; t = t.parent)
                foreach (var candidate in t.GetComponents<NguiDataContext>())
                    if (candidate.GetContext() != null && found(candidate))
                        return cache[key] = candidate;
            return null;
        }
    }
}
