// Stand-in for the EZData plug-in (NData): a context slot whose held context can be swapped under its bindings.
namespace EZData
{
    interface IVariableContext
    {
        Context Current { get; }
        void Watch(IBinding binding);
    }

    public class VariableContext<T> : Context, IVariableContext where T : Context
    {
        readonly Property<T> value;

        public VariableContext(T initialValue)
        {
            value = new Property<T>(initialValue);
        }

        /// <summary>Setting another context makes the bindings that pass through this one bind again.</summary>
        public T Value
        {
            get { return value.GetValue(); }
            set { this.value.SetValue(value); }
        }

        Context IVariableContext.Current { get { return Value; } }

        void IVariableContext.Watch(IBinding binding)
        {
            value.Watch(binding);
        }
    }
}
