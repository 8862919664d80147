// Stand-in for the EZData plug-in (NData): bindable properties that tell their listeners when they change.
using System;
using System.Collections.Generic;
using System.Linq;

namespace EZData
{
    public delegate void NotifyPropertyChanged();

    /// <summary>A value a binding can follow, whatever its type.</summary>
    public abstract class Property
    {
        public event NotifyPropertyChanged OnChange;

        readonly HashSet<IBinding> watchers = new HashSet<IBinding>();

        /// <summary>The binding passes through this property's value, and binds again when it changes.</summary>
        internal void Watch(IBinding binding)
        {
            if (binding != null) watchers.Add(binding);
        }

        public abstract Type GetPropertyType();

        /// <summary>The value boxed, for bindings that show any type (labels).</summary>
        public abstract object GetBaseValue();

        protected void DispatchOnChange()
        {
            OnChange?.Invoke();
            foreach (var binding in watchers.ToArray()) binding.OnContextChange();
        }
    }

    public class Property<T> : Property
    {
        T value;

        public Property() { }

        public Property(T initialValue)
        {
            value = initialValue;
        }

        public T Value
        {
            get { return GetValue(); }
            set { SetValue(value); }
        }

        public virtual T GetValue()
        {
            return value;
        }

        /// <summary>
        /// With the flag set, the old value is replaced and the listeners are told, when the value
        /// really changes; without it the value is stored silently. <paramref name="notify"/> is the
        /// name an older form of the plug-in gave the same flag: both must be set to tell.
        /// </summary>
        public virtual void SetValue(T value, bool cacheOldValueAndDispatchEvents = true, bool notify = true)
        {
            if (!(cacheOldValueAndDispatchEvents && notify))
            {
                this.value = value;
                return;
            }
            if (EqualityComparer<T>.Default.Equals(this.value, value)) return;
            this.value = value;
            DispatchOnChange();
        }

        public override Type GetPropertyType()
        {
            return typeof(T);
        }

        public override object GetBaseValue()
        {
            return GetValue();
        }

        public override string ToString()
        {
            return value == null ? string.Empty : value.ToString();
        }
    }

    public class IntProperty : Property<int>
    {
        public IntProperty() { }
        public IntProperty(int initialValue) : base(initialValue) { }
    }

    public class FloatProperty : Property<float>
    {
        public FloatProperty() { }
        public FloatProperty(float initialValue) : base(initialValue) { }
    }

    public class BoolProperty : Property<bool>
    {
        public BoolProperty() { }
        public BoolProperty(bool initialValue) : base(initialValue) { }
    }

    public class StringProperty : Property<string>
    {
        public StringProperty() { }
        public StringProperty(string initialValue) : base(initialValue) { }
    }

    /// <summary>A property that its context sets and bindings only read.</summary>
    public class ReadonlyProperty<T> : Property<T>
    {
    }
}
