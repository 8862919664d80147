using System.Collections;
using EVTELIX;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Steps the lobby, garage and shop UI tests share: the lobby's pages, closing the result and
/// award screens after a race, typing into a field, and waiting for a Planimator's state.
/// </summary>
public abstract class UITestGenericFunctions : UITestWithRaces
{
	/// <summary>
	/// The garage page's car dealer tile.
	/// </summary>
	public static readonly string LobbyCarDealerTile = "Tile-CarDealer";

	protected Settings settings;
	protected UIManager uiManager;

	[UISetUp]
	public virtual void Init()
	{
		settings = DependencyInjector.Resolve<Settings>();
		uiManager = DependencyInjector.Resolve<UIManager>();
	}

	/// <summary>
	/// The lobby, on the page it opens with.
	/// </summary>
	public Coroutine LoadLobbyHome()
	{
		return StartCoroutine(LoadLobbyPage(null));
	}

	/// <summary>
	/// The lobby's garage page (its tiles: my cars, customization, car dealer).
	/// </summary>
	public Coroutine LoadLobbyGarage()
	{
		return StartCoroutine(LoadLobbyPage("NavigationButtons/Button-2"));
	}

	/// <summary>
	/// The lobby's events page, where the season tiles are.
	/// </summary>
	public Coroutine LoadLobbySeasons()
	{
		return StartCoroutine(LoadLobbyPage("NavigationButtons/Button-3"));
	}

	private IEnumerator LoadLobbyPage(string pageButton)
	{
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		if (pageButton != null)
		{
			yield return Press(pageButton);
		}
	}

	/// <summary>
	/// Leaves the race's result screen the way its next button does.
	/// </summary>
	protected IEnumerator CloseResults()
	{
		yield return WaitScreenAppeared<VMResultScreen>();
		FindObjectOfType<VMResultScreen>().OnNextPressed();
		yield return WaitScreenDisappeared<VMResultScreen>();
	}

	/// <summary>
	/// Takes the race's awards the way the awards screen's OK button does.
	/// </summary>
	protected IEnumerator CloseRewards()
	{
		yield return WaitScreenAppeared<VMRaceAwardsScreen>();
		FindObjectOfType<VMRaceAwardsScreen>().OnConsumablesOkPressed();
		yield return WaitScreenDisappeared<VMRaceAwardsScreen>();
	}

	/// <summary>
	/// Types text into the input field at path and ends the edit, as a player does.
	/// </summary>
	public void SetInputFieldText(string path, string text)
	{
		InputField input = GameObject.Find(path).GetComponent<InputField>();
		input.text = text;
		input.onEndEdit.Invoke(text);
	}

	public Coroutine WaitPlanimatorState(Planimator planimator, string state)
	{
		return WaitFor(() => planimator.CurrentState == state);
	}
}
