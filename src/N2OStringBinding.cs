/*
 * Formats the bound value with Format. For example, "{0} km" with 12 gives "12 km".
 */
using UnityEngine;

public abstract class N2OStringBinding : N2OBinding {
	public string Format = "{0}";

	protected string GetStringValue() {
		return string.Format(Format, GetValue());
	}
}
