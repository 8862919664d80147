/*
 * Sets objectToActivate active when the bool binding XOR Not is true. A result that is not a bool
 * throws.
 */
using UnityEngine;

public class N2OObjectActivationBinding : N2OEventAwareBinding {
	public GameObject objectToActivate;
	public bool Not;

	public override void Bind()  {
		objectToActivate.SetActive((GetValue() as bool?).Value ^ Not);
	}
}
