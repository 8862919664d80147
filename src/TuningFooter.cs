using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tuning screen's footer: its menu, or the fine input of the slider being tuned, with a
/// button back to the menu.
/// </summary>
public class TuningFooter : MonoBehaviour
{
	[SerializeField] private GameObject menu;
	[SerializeField] private TuningAdvancedInput advancedInput;
	[SerializeField] private Button backToMenuButton;

	/// <summary>
	/// The footer went back to its menu (no slider is tuned any more).
	/// </summary>
	public event Action OnBackToMenu;

	public TuningAdvancedInput AdvancedInput => advancedInput;

	private void Awake()
	{
		backToMenuButton.onClick.AddListener(BackToMenu);
	}

	public void OpenAdvancedInput()
	{
		menu.SetActive(false);
		advancedInput.gameObject.SetActive(true);
	}

	private void BackToMenu()
	{
		advancedInput.gameObject.SetActive(false);
		menu.SetActive(true);
		OnBackToMenu.Fire();
	}
}
