using System;
using UnityEngine;

/// <summary>
/// A popup with a message and one button (message, error) or two (question). Pressing a button
/// closes it and then runs that button's callback.
/// </summary>
public class Alert : ScreenController
{
	public enum Kind
	{
		Message,
		Error,
		Confirm
	}

	[SerializeField]
	private UILabel titleLabel;

	[SerializeField]
	private UILabel messageLabel;

	[SerializeField]
	private UILabel positiveLabel;

	[SerializeField]
	private UILabel negativeLabel;

	[SerializeField]
	private GameObject negativeButton;

	private Action onPositive;
	private Action onNegative;

	public Kind AlertKind { get; private set; }

	public string Title
	{
		get { return titleLabel.text; }
		set { titleLabel.text = value.Localize(); }
	}

	public string Message
	{
		get { return messageLabel.text; }
	}

	public void Init(Kind kind, string messageLocKey, string positiveLocKey, Action onPositive, string negativeLocKey, Action onNegative)
	{
		AlertKind = kind;
		this.onPositive = onPositive;
		this.onNegative = onNegative;
		titleLabel.text = kind == Kind.Error ? "labelError".Localize() : string.Empty;
		messageLabel.text = messageLocKey.Localize();
		positiveLabel.text = positiveLocKey.Localize();
		negativeButton.SetActive(kind == Kind.Confirm);
		if (kind == Kind.Confirm)
			negativeLabel.text = negativeLocKey.Localize();
	}

	public void OnPositivePressed()
	{
		if (!InputLocked)
			CloseScreen(onPositive);
	}

	public void OnNegativePressed()
	{
		if (!InputLocked)
			CloseScreen(onNegative);
	}

	/// <summary>
	/// Back answers a question with no and closes a message as its button would.
	/// </summary>
	public override void OnBackPressed()
	{
		if (AlertKind == Kind.Confirm)
			OnNegativePressed();
		else
			OnPositivePressed();
	}
}
