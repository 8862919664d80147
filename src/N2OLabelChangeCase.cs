using System.Globalization;
using UnityEngine;

/// <summary>
/// Changes the case of its label's text: upper, lower, or each word capitalised. It applies when
/// the label starts, and again whenever the code has set new text and calls Apply.
/// </summary>
[RequireComponent(typeof(UILabel))]
public class N2OLabelChangeCase : MonoBehaviour
{
	public enum Case
	{
		Upper,
		Lower,
		Title
	}

	[SerializeField]
	private Case changeTo = Case.Upper;

	private void Start()
	{
		Apply();
	}

	public void Apply()
	{
		var label = GetComponent<UILabel>();
		var text = label.text ?? string.Empty;
		switch (changeTo)
		{
			case Case.Upper:
				label.text = text.ToUpper();
				break;
			case Case.Lower:
				label.text = text.ToLower();
				break;
			default:
				label.text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
				break;
		}
	}
}
