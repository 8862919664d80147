using UnityEngine;

/// <summary>
/// The button of a server info popup page: its label (one quoted text a language, as the page's
/// other labels) and what it does: with a Url it opens that address, and then it closes the popup.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class InfoPopupConfigurationPageButton
{
	private const string DEFAULT_BUTTON_NAME = "labelOk";

	[Inject]
	private UIManager uiManager;

	private string buttonNameField;

	private string urlField;

	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string ButtonName
	{
		get
		{
			return this.buttonNameField;
		}
		set
		{
			this.buttonNameField = value;
		}
	}

	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Url
	{
		get
		{
			return this.urlField;
		}
		set
		{
			this.urlField = value;
		}
	}

	/// <summary>
	/// Called once the page is read, before the button is shown or pressed.
	/// </summary>
	public void Init()
	{
		DependencyInjector.Inject(this);
	}

	public string GetDefaultButtonName()
	{
		return DEFAULT_BUTTON_NAME.Localize();
	}

	public void OnClick()
	{
		if (!string.IsNullOrEmpty(Url))
		{
			Application.OpenURL(Url);
		}
		if (uiManager.ActiveScreen != null)
		{
			uiManager.ActiveScreen.CloseScreen();
		}
	}
}
