/*
 * Two-way bool binding: sets the UIToggle from the value XOR Not, and registers an onChange
 * handler that writes changes back.
 */
using UnityEngine;

[RequireComponent(typeof(UIToggle))]
public class N2OToggleBinding : N2OBinding {
    public bool Not;

  	void Start() {
		Bind();
    }

    public override void Bind() {
        UIToggle toggle = GetComponent<UIToggle>();
        toggle.value = (GetValue() as bool?).Value ^ Not;
        EventDelegate.Add(toggle.onChange, delegate {
            // XOR with Not undoes the inversion, so the source gets the un-inverted value. With
            // Not set, a checked toggle writes false.
            ExpressionEvaluator.SetValue(src,Expression,toggle.value ^ Not);
        });
    }
}
