/*
 * Shows or hides the content under this object using the bool binding XOR Not. The binding must
 * yield a bool.
 */
using System.Linq;
using UnityEngine;

public class N2OWidgetVisibilityBinding : N2OEventAwareBinding {
    public bool Not;

    public override void Bind() {
        bool enabled = (GetValue() as bool?).Value ^ Not;

        // Sets enabled on every UIWidget and Collider returned by GetComponentsInChildren,
        // including those on this object, so hidden content also stops receiving clicks.
        GetComponentsInChildren<UIWidget>().ToList().ForEach(w => w.enabled = enabled);
        GetComponentsInChildren<Collider>().ToList().ForEach(c => c.enabled = enabled);
    }
}
