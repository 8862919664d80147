/*
 * Sets the UISprite's spriteName to the formatted binding once, at Start.
 */
using UnityEngine;

[RequireComponent(typeof(UISprite))]
public class N2OSpriteBinding : N2OStringBinding {

	void Start() {
		Bind();
	}

	public override void Bind() {
		GetComponent<UISprite>().spriteName = GetStringValue();
	}
}
