/*
 * At Start, sets the UILabel's text to the formatted binding. When isLabelId is set, the result is
 * used as a Localization key.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class N2OLabelBinding : N2OStringBinding {
	public bool isLabelId;
	
	void Start() {
		Bind();
	}
	
	public override void Bind() {
		string value = GetStringValue();
		if (isLabelId) {
			value = Localization.Get(value);
		}
		GetComponent<UILabel>().text = value;
	}
}
