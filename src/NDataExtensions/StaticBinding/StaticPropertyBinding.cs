using UnityEngine;

namespace NDataExtensions.StaticBinding
{
    public static class StaticPropertyBinding
    {
        /// <summary>
        /// Logs nothing and returns null when no context above holds the path, leaving the report
        /// to the caller.
        /// </summary>
        public static EZData.Property<T> FindProperty<T>(GameObject gameObject, string path)
        {
            EZData.Property<T> property = null;
            StaticBindingAbstract.FindContext(gameObject, path, context => (property = context.FindProperty<T>(path, null)) != null);
            return property;
        }

        /// <summary>The property at the path with onChange listening to it; a missing one is reported unless warnIfMissing is off.</summary>
        public static EZData.Property<T> FindPropertyAndSetOnChange<T>(this GameObject gameObject, string path, EZData.NotifyPropertyChanged onChange, bool warnIfMissing = true)
        {
            var property = FindProperty<T>(gameObject, path);
            // The handler is attached only when the property is found. Each call adds another
            // subscription, so calling twice with one handler makes it fire twice.
            if (property != null)
                property.OnChange += onChange;
            else if (warnIfMissing)
                Debug.LogWarning("StaticPropertyBinding: no property [" + path + "] above " + gameObject.name);
            // Still null when missing, even with the warning off.
            return property;
        }
    }
}
