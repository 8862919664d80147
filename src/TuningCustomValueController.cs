/*
 * Dialog for typing a custom tuning value. Init shows the given value; OnOk either closes the
 * screen and passes the text to the callback, or restores the starting value when the text is
 * rejected.
 */
using System;
using System.Text.RegularExpressions;

public class TuningCustomValueController : NguiScreenController
{
	[UnityEngine.SerializeField]
	private UILabel tuningValue;

	private Action<string> OnSetValue;

	[UnityEngine.SerializeField]
	private UISprite input;

	private string startingValue;

	public void Init(string value, Action<string> onSetValue)
	{
		this.tuningValue.text = value;
		this.startingValue = value;
		this.OnSetValue = onSetValue;

		var uiinput = input.GetComponent<UIInput>();
		if (uiinput != null)
		{
			uiinput.value = value;
		}
	}

	protected override void OnStart()
	{
	}

	/// <summary>
	/// Back button on Android was pressed or other return was made
	/// </summary>
	public override void OnBackPressed()
	{
		this.CloseScreen();
	}

	public void OnOk()
	{
		// Accepts 1 to 10 characters of digits with at most one decimal point, e.g. 12.5 or 12;
		// text such as -3 or 1.2.3 is rejected.
		var regex = new Regex("^[0-9]*(?:\\.[0-9]*)?$", RegexOptions.Singleline);
		if ((tuningValue.text.Length >= 1) && (this.tuningValue.text.Length <= 10) && (regex.IsMatch(tuningValue.text)))
		{
			this.CloseScreen(() =>
			{
				this.OnSetValue(this.tuningValue.text);
			});
		}
		else
		{
			this.tuningValue.text = startingValue;
		}
	}
}
