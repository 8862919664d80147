/*
 * Sets the UIInput's value to the formatted binding once, at Start.
 */
using UnityEngine;

[RequireComponent(typeof(UIInput))]
public class N2OInputBinding : N2OStringBinding {

	void Start() {
		Bind();
	}

	public override void Bind() {
		GetComponent<UIInput>().value = GetStringValue();
	}
}
