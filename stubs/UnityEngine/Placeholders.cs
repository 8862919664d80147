// Stand-in for the Unity engine: prefabs and art are assets that are not written, so the engine
// serves blank placeholders for them, and fills the references a prefab would wire.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static partial class Engine
    {
        /// <summary>
        /// Asset path (or folder, ending in "/") to what it holds: the host fills this table, as the
        /// build's assets would. A prefab entry gets its blank root object to add the game's components to.
        /// </summary>
        public static readonly Dictionary<string, Action<GameObject>> Prefabs = new Dictionary<string, Action<GameObject>>();

        /// <summary>
        /// An abstract component type to the kind that a prefab's own part of that type is (the host
        /// fills it: NGUI's UIRect, a part's rect that code shows and hides, as a UIWidget).
        /// </summary>
        public static readonly Dictionary<Type, Type> Parts = new Dictionary<Type, Type>();

        /// <summary>Where files loaded through Resources are read from (text assets).</summary>
        public static string ResourcesPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");

        static int wiring;

        /// <summary>A new prefab asset: a root object outside the scene, whose scripts don't run until instantiated.</summary>
        public static GameObject NewPrefab(string name)
        {
            var go = new GameObject(name);
            GameObject.all.Remove(go);
            go.asset = true;
            return go;
        }

        internal static Object LoadAsset(string path, Type type)
        {
            string file = Directory.Exists(Path.GetDirectoryName(Path.Combine(ResourcesPath, path)))
                ? Directory.GetFiles(Path.GetDirectoryName(Path.Combine(ResourcesPath, path)), Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            string key = Prefabs.ContainsKey(path) ? path : Prefabs.Keys.Where(k => k.EndsWith("/") && path.StartsWith(k)).OrderByDescending(k => k.Length).FirstOrDefault();
            if (file != null && (type == null || type == typeof(TextAsset) || type == typeof(Object)) && key == null)
                return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
            if (type == typeof(TextAsset)) return null;
            string name = Path.GetFileName(path);
            if (type == null || type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                var go = NewPrefab(name);
                if (key != null) Prefabs[key](go);
                if (type == null || type == typeof(Object) || type == typeof(GameObject)) return go;
                return go.GetComponent(type) ?? (type.IsAbstract ? null : go.AddComponent(type));
            }
            var blank = Blank(type);
            if (blank != null) blank.name = name;
            return blank;
        }

        /// <summary>A blank placeholder of an art type (texture, sprite, material, sound…), or null for a type that has none.</summary>
        internal static Object Blank(Type type)
        {
            if (type == typeof(Texture2D) || type == typeof(Texture)) return new Texture2D(4, 4);
            if (type == typeof(Sprite)) return Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), new Vector2(0.5f, 0.5f));
            if (type == typeof(Material)) return new Material(Shader.Find("Standard"));
            if (type == typeof(RenderTexture)) return new RenderTexture(Screen.width, Screen.height, 24);
            if (type == typeof(Cubemap)) return new Cubemap(4, TextureFormat.RGBA32, false);
            if (type.IsAbstract || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) return null;
            return (Object)Activator.CreateInstance(type, true);
        }

        static bool Saved(FieldInfo f)
        {
            return !f.IsStatic && !f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), true));
        }

        static bool Wired(FieldInfo f) { return Saved(f) && !f.IsDefined(typeof(HideInInspector), true); }

        /// <summary>A type whose values a prefab saves: primitives, enums, strings, engine objects and values, serializable records, and one level of arrays or lists of them.</summary>
        static bool SavedType(Type t, bool inList = false)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return !inList && t.GetArrayRank() == 1 && SavedType(t.GetElementType(), true);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return !inList && SavedType(t.GetGenericArguments()[0], true);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface || t.IsGenericType) return false;
            return t.IsDefined(typeof(SerializableAttribute), false) || t.IsValueType && t.Assembly == typeof(Engine).Assembly;
        }

        static IEnumerable<FieldInfo> SavedFields(Type type, Type above)
        {
            for (var t = type; t != null && t != above && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (Saved(f) && SavedType(f.FieldType)) yield return f;
        }

        /// <summary>
        /// What Instantiate gives a copy built anew: whether it is enabled, a built-in component's whole
        /// state (its arrays and lists its own), and a script's saved fields, with saved records, arrays and lists copied, each the copy's own.
        /// </summary>
        internal static void CopySaved(Component from, Component to)
        {
            if (from is Behaviour b) ((Behaviour)to).enabledValue = b.enabledValue;
            if (from is MonoBehaviour)
            {
                foreach (var f in SavedFields(from.GetType(), typeof(MonoBehaviour))) f.SetValue(to, CopyValue(f.GetValue(from), f.FieldType, 0));
                return;
            }
            for (var t = from.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly)
                    {
                        object v = f.GetValue(from);
                        f.SetValue(to, v is Array a ? a.Clone() : v is IList l && f.FieldType.IsGenericType ? Activator.CreateInstance(f.FieldType, l) : v);
                    }
        }

        static object CopyValue(object v, Type type, int depth)
        {
            if (v == null || v is Object || v is string || type.IsPrimitive || type.IsEnum) return v;
            if (depth > 7) return null;
            if (type.IsArray)
            {
                var a = (Array)v;
                var copy = Array.CreateInstance(type.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), type.GetElementType(), depth + 1), i);
                return copy;
            }
            if (type.IsGenericType)
            {
                var l = (IList)Activator.CreateInstance(type);
                foreach (var x in (IList)v) l.Add(CopyValue(x, type.GetGenericArguments()[0], depth + 1));
                return l;
            }
            if (type.IsValueType && type.Assembly == typeof(Engine).Assembly) return v;
            if (v is AnimationCurve curve) return new AnimationCurve(curve.keys) { preWrapMode = curve.preWrapMode, postWrapMode = curve.postWrapMode };
            var record = type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true) : System.Runtime.Serialization.FormatterServices.GetUninitializedObject(type);
            foreach (var f in SavedFields(type, null)) f.SetValue(record, CopyValue(f.GetValue(v), f.FieldType, depth + 1));
            return record;
        }

        /// <summary>
        /// Fills the fields a prefab would wire and the code left empty: references to objects and
        /// components get blank objects named after the field, art gets blank placeholders, lists
        /// and arrays start empty and serializable records new, as Unity's deserializer leaves them.
        /// </summary>
        internal static void Wire(MonoBehaviour m)
        {
            if (wiring > 2) return;
            wiring++;
            try
            {
                for (var t = m.GetType(); t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!Wired(f)) continue;
                        object value = f.GetValue(m);
                        if (value is Object o ? o != null : value != null) continue;
                        object fill = Fill(m, f.Name, f.FieldType);
                        if (fill != null) f.SetValue(m, fill);
                    }
            }
            finally { wiring--; }
        }

        static object Fill(Component owner, string name, Type type)
        {
            if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
            // An abstract type the host names in Parts is a part of its own, made as the kind named, not
            // the panel above; other abstract types (a screen's base, a navigation link) are searched upward.
            Type own;
            Parts.TryGetValue(type, out own);
            if (typeof(MonoBehaviour).IsAssignableFrom(type) && own == null)
            {
                // A part's reference to the screen or panel it sits in points at that one.
                for (var t = owner.transform; t != null; t = t.parent)
                {
                    var above = t.gameObject.components.FirstOrDefault(c => c != owner && type.IsInstanceOfType(c));
                    if (above != null) return above;
                }
            }
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) && !(own ?? type).IsAbstract)
            {
                // Each sits in a blank holder of its own, as prefab parts sit in their panels, so
                // that code showing or hiding a part's parent leaves the owner alone.
                var holder = new GameObject(name);
                holder.transform.SetParent(owner.transform, false);
                var child = new GameObject(name);
                child.transform.SetParent(holder.transform, false);
                if (type == typeof(GameObject)) return child;
                return child.GetComponent(type) ?? child.AddComponent(own ?? type);
            }
            if (typeof(Object).IsAssignableFrom(type)) return typeof(Component).IsAssignableFrom(type) ? null : Blank(type);
            if (type.IsClass && type != typeof(string) && !typeof(Delegate).IsAssignableFrom(type) && type.IsDefined(typeof(SerializableAttribute), false)
                && type.GetConstructor(Type.EmptyTypes) != null && !type.IsGenericType)
            {
                // A record's own lists and arrays start empty too, as the deserializer leaves them.
                var record = Activator.CreateInstance(type);
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (Wired(f) && f.GetValue(record) == null && (f.FieldType.IsArray || f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)))
                        f.SetValue(record, Fill(owner, f.Name, f.FieldType));
                return record;
            }
            return null;
        }

        /// <summary>Points the copies' references to objects inside the copied tree at their copies, as Instantiate does.</summary>
        static bool Record(Type type) { return type.IsClass && type != typeof(string) && !typeof(Object).IsAssignableFrom(type) && !typeof(Delegate).IsAssignableFrom(type); }

        /// <summary>A serialized record (a [Serializable] class or struct), copied with its holder.</summary>
        static bool Serialized(Type type) { return type != null && (Record(type) || type.IsValueType) && type.IsDefined(typeof(SerializableAttribute), false); }

        static IEnumerable<FieldInfo> ReferenceFields(Type type)
        {
            return type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(f => typeof(Object).IsAssignableFrom(f.FieldType));
        }

        static bool RefersInto(object record, Dictionary<Object, Object> map)
        {
            return record != null && ReferenceFields(record.GetType()).Any(f => f.GetValue(record) is Object o && map.ContainsKey(o));
        }

        static object RemapRecord(object record, Dictionary<Object, Object> map)
        {
            object clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(record, null);
            foreach (var f in ReferenceFields(record.GetType()))
                if (f.GetValue(clone) is Object o && map.TryGetValue(o, out var to)) f.SetValue(clone, to);
            return clone;
        }

        internal static void Remap(Component copy, Dictionary<Object, Object> map)
        {
            for (var t = copy.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(copy);
                    if (v is Object o && map.TryGetValue(o, out var to)) f.SetValue(copy, to);
                    else if (v is Object[] arr && arr.Any(x => x != null && map.ContainsKey(x)))
                    {
                        var a = (Object[])arr.Clone();
                        for (int i = 0; i < a.Length; i++) if (a[i] != null && map.TryGetValue(a[i], out var x)) a[i] = x;
                        f.SetValue(copy, a);
                    }
                    else if (v is IList list && !(v is Array) && f.FieldType.IsGenericType && typeof(Object).IsAssignableFrom(f.FieldType.GetGenericArguments()[0])
                        && list.Cast<object>().Any(x => x is Object y && map.ContainsKey(y)))
                    {
                        var l = (IList)Activator.CreateInstance(f.FieldType);
                        foreach (var x in list) l.Add(x is Object y && map.TryGetValue(y, out var z) ? z : x);
                        f.SetValue(copy, l);
                    }
                    else if (v is IList records && !(v is Array) && f.FieldType.IsGenericType && Record(f.FieldType.GetGenericArguments()[0])
                        && records.Cast<object>().Any(x => RefersInto(x, map)))
                    {
                        // Records holding references (NGUI's event delegates and their targets) are the copy's own.
                        var l = (IList)Activator.CreateInstance(f.FieldType);
                        foreach (var x in records) l.Add(RefersInto(x, map) ? RemapRecord(x, map) : x);
                        f.SetValue(copy, l);
                    }
                    else if (v is Array recordArray && Serialized(f.FieldType.GetElementType()) && recordArray.Cast<object>().Any(x => RefersInto(x, map)))
                    {
                        var a = (Array)recordArray.Clone();
                        for (int i = 0; i < a.Length; i++) if (RefersInto(a.GetValue(i), map)) a.SetValue(RemapRecord(a.GetValue(i), map), i);
                        f.SetValue(copy, a);
                    }
                    else if (Serialized(f.FieldType) && RefersInto(v, map)) f.SetValue(copy, RemapRecord(v, map));
                }
        }
    }
}
