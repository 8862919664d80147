using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The banner that slides in over every screen with an icon and a message (TickersManager queues
/// them). It is active only while it shows one, and closes itself after a while.
/// </summary>
public class Ticker : MonoBehaviour
{
	public event Action<Ticker> OnClosed;

	[SerializeField]
	private Image icon;

	[SerializeField]
	private Text message;

	[SerializeField]
	private float showSeconds = 3f;

	public string Message
	{
		get { return message.text; }
	}

	public void Show(Sprite iconSprite, string text)
	{
		icon.sprite = iconSprite;
		message.text = text;
		CancelInvoke("Close");
		gameObject.SetActive(true);
		Invoke("Close", showSeconds);
	}

	public void CloseImmidiate()
	{
		CancelInvoke("Close");
		Close();
	}

	private void Close()
	{
		if (!gameObject.activeSelf)
			return;
		gameObject.SetActive(false);
		OnClosed.FireEvent(this);
	}
}
