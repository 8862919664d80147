/*
 * Sets the UISlider value once at Start. The evaluated value must be a boxed float for the
 * unboxing cast to succeed.
 */
using UnityEngine;

[RequireComponent(typeof(UISlider))]
public class N2OSliderBinding : N2OBinding {

	void Start() {
		Bind();
	}

	public override void Bind() {
		GetComponent<UISlider>().value = (float)GetValue();
	}
}
