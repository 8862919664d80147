using UnityEngine;

namespace NDataExtensions.StaticBinding
{
    public static class StaticCollectionBinding
    {
        /// <summary>The list at the path above the object; a missing one is reported unless warnIfMissing is off.</summary>
        public static EZData.Collection FindCollection(GameObject gameObject, string path, bool warnIfMissing = true)
        {
            EZData.Collection collection = null;
            // collection is set only inside the lambda, so if no context above matches, the null
            // from the line before is returned.
            StaticBindingAbstract.FindContext(gameObject, path, context => (collection = context.FindCollection(path, null)) != null);
            if (collection == null && warnIfMissing)
                Debug.LogWarning("StaticCollectionBinding: no collection [" + path + "] above " + gameObject.name);
            return collection;
        }

        public static EZData.Collection<T> FindCollection<T>(this GameObject gameObject, string path) where T : EZData.Context
        {
            // Returns null both when nothing is found and when the found collection is not a
            // Collection<T>, but only the first case logs a warning.
            return FindCollection(gameObject, path) as EZData.Collection<T>;
        }
    }
}
