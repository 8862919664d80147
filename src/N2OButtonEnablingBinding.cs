/*
 * Enables or disables the UIButtonN2O using a bool binding XOR Not. A result that is not a bool
 * makes .Value throw.
 */
using UnityEngine;

[RequireComponent(typeof(UIButtonN2O))]
public class N2OButtonEnablingBinding : N2OEventAwareBinding {
    public bool Not;

    public override void Bind()  {
        GetComponent<UIButtonN2O>().SetEnabled((GetValue() as bool?).Value ^ Not, string.Empty);
    }
}
