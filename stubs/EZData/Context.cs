// Stand-in for the EZData plug-in (NData): contexts, whose properties, sub-contexts, lists and commands bindings find by dotted path.
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace EZData
{
    /// <summary>A binding, as a context sees it: told to bind again when a context on its path is swapped.</summary>
    public interface IBinding
    {
        void OnContextChange();
    }

    /// <summary>
    /// A bindable object. A path step "Name" is the member "NameProperty" (a property, a variable
    /// context or a list) or else the member "Name"; every step but the last must lead to a context.
    /// A step through a variable context or a property holding a context follows its current value,
    /// and the binding is told when that value is swapped.
    /// </summary>
    public class Context
    {
        const BindingFlags Public = BindingFlags.Public | BindingFlags.Instance;

        public Property<T> FindProperty<T>(string path, IBinding binding)
        {
            return Find(path, binding) as Property<T>;
        }

        /// <summary>The property at the path, whatever its value type.</summary>
        public Property FindProperty(string path, IBinding binding)
        {
            return Find(path, binding) as Property;
        }

        public Collection FindCollection(string path, IBinding binding)
        {
            return Find(path, binding) as Collection;
        }

        public Context FindContext(string path, IBinding binding)
        {
            return Follow(Find(path, binding), binding);
        }

        public T FindSubContext<T>(string path, IBinding binding) where T : Context
        {
            return FindContext(path, binding) as T;
        }

        /// <summary>The method named by the last step, bound to its context as a delegate.</summary>
        public Delegate FindCommand(string path, IBinding binding)
        {
            if (string.IsNullOrEmpty(path)) return null;
            int dot = path.LastIndexOf('.');
            var owner = dot < 0 ? this : FindContext(path.Substring(0, dot), binding);
            if (owner == null) return null;
            var method = owner.GetType().GetMethod(path.Substring(dot + 1), Public);
            if (method == null) return null;
            var types = method.GetParameters().Select(p => p.ParameterType).Concat(new[] { method.ReturnType }).ToArray();
            return method.CreateDelegate(Expression.GetDelegateType(types), owner);
        }

        object Find(string path, IBinding binding)
        {
            if (string.IsNullOrEmpty(path)) return null;
            var steps = path.Split('.');
            Context context = this;
            for (int i = 0; ; i++)
            {
                var member = context.Member(steps[i]);
                if (i == steps.Length - 1) return member;
                context = Follow(member, binding);
                if (context == null) return null;
            }
        }

        internal bool Holds(string step)
        {
            return Lookup(step) != null || GetType().GetMethod(step, Public) != null;
        }

        MemberInfo Lookup(string name)
        {
            // Walked type by type, so a member that hides an inherited one of the same name wins.
            foreach (var candidate in new[] { name + "Property", name })
                for (var type = GetType(); type != null; type = type.BaseType)
                {
                    var property = type.GetProperty(candidate, Public | BindingFlags.DeclaredOnly);
                    if (property != null && property.GetIndexParameters().Length == 0) return property;
                    var field = type.GetField(candidate, Public | BindingFlags.DeclaredOnly);
                    if (field != null) return field;
                }
            return null;
        }

        object Member(string name)
        {
            switch (Lookup(name))
            {
                case PropertyInfo property: return property.GetValue(this, null);
                case FieldInfo field: return field.GetValue(this);
                default: return null;
            }
        }

        static Context Follow(object member, IBinding binding)
        {
            switch (member)
            {
                case IVariableContext variable:
                    variable.Watch(binding);
                    return variable.Current;
                case Context context:
                    return context;
                case Property property when typeof(Context).IsAssignableFrom(property.GetPropertyType()):
                    property.Watch(binding);
                    return property.GetBaseValue() as Context;
                default:
                    return null;
            }
        }
    }
}
