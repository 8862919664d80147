using UnityEngine;

/// <summary>
/// Refreshing what is bound under an object after its content was swapped (reused list elements).
/// </summary>
public static class BindingsExtensions
{
    /// <summary>
    /// Binds again every active data binding on the object and below it, so each shows its current
    /// value.
    /// </summary>
    public static void UpdateBindersAndBindings(this GameObject gameObject)
    {
        foreach (var binding in gameObject.GetComponentsInChildren<NguiBaseBinding>())
        {
            binding.UpdateBinding();
        }
    }
}
