/*
 * UI tests for the settings screens. Each test starts in the lobby and reaches the settings page
 * through the second navigation button and the profile tile. It then presses named objects, waits
 * for screens or fixed delays, and compares what the UI shows with the values stored in Options.
 * Init swaps in a mock player manager before each test, and Clear restores English afterwards.
 * Steps must run in order because each press depends on the screen opened by the one before.
 */
using System.Collections;
using System.Collections.Generic;
using Model;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using WarMaps.DataPresentation;

public class UITestSettings : UITest
{
	/// <summary>
	/// Replaces the registered PlayerManager with a mock before each test, so the lobby and profile
	/// screens read player data from it.
	/// </summary>
	[UISetUp]
	public void Init()
	{
		DependencyInjector.ReplaceComponent<PlayerManager>(new MockPlayerManager());
	}
	
	/// <summary>
	/// Sets the language back to English and copies it into Localization, so a language applied by
	/// SettingsScreenChangeLanguage does not carry into later tests. Options is set first because
	/// Localization is assigned from it.
	/// </summary>
	[UITearDown]
	public void Clear()
	{
		Options.Language = Language.English;
		Localization.Language = Options.Language;
	}
	
	/// <summary>
	/// Checks navigation only: Back on the settings page returns straight to the lobby, not to the
	/// profile screen.
	/// </summary>
	[UITest]
	public IEnumerable SettingsScreenOpenedFromLobbyAndReturnedToLobby()
	{
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Profile");
		yield return WaitScreenAppeared<ProfileScreen>();
		yield return Press("Button-Setting");
		yield return WaitFor(new ObjectAppeared<SettingsPage>());
		yield return new WaitForSeconds(1); // animation time for settings screen creation
		yield return Press("Button-Back");
		yield return WaitScreenAppeared<LobbyScreen>();
	}

	/// <summary>
	/// Presses each tab button in turn and waits for its page by object name. Each page must appear
	/// before the next button is pressed.
	/// </summary>
	[UITest]
	public IEnumerable CheckAllProfileTabs()
	{
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Profile");
		yield return WaitScreenAppeared<ProfileScreen>();
		yield return Press("Button-Setting");
		yield return WaitFor(new ObjectAppeared<SettingsPage>());
		yield return new WaitForSeconds(1); // animation time for settings screen creation
		
		yield return Press("Button-Language");
		yield return WaitFor(new ObjectAppeared<LanguagePage>());
		yield return new WaitForSeconds(1); // animation time for settings screen creation
		yield return Press("Button-Credits");
		yield return WaitFor(new ObjectAppeared("Page-Credits"));
		yield return new WaitForSeconds(1); // animation time for settings screen creation
		yield return Press("Button-Privacy");
		yield return WaitFor(new ObjectAppeared("Page-Policy"));
		yield return new WaitForSeconds(1); // animation time for settings screen creation
		yield return Press("Button-ControlHelp");
		yield return WaitFor(new ObjectAppeared("Page-ControlHelp"));
		yield return new WaitForSeconds(1); // animation time for settings screen creation
		yield return Press("Button-Edit");
		yield return WaitFor(new ObjectAppeared("Page-EditSwitch"));
		yield return new WaitForSeconds(1); // animation time for settings screen creation
		yield return Press("Button-Profile");
		yield return WaitFor(new ObjectAppeared("Page-Profile"));
	}
	
	/// <summary>
	/// Applies every language once. Settings are reopened on each pass because applying a language
	/// leaves the lobby showing, as the wait at the end of the loop expects.
	/// </summary>
	[UITest]
	public IEnumerable SettingsScreenChangeLanguage()
	{
		yield return LoadScene(SceneName.Lobby);

		var languages = GetLanguagesList();
		foreach (var lang in languages)
		{
			yield return Press("NavigationButtons/Button-2");
			yield return Press("Tile-Profile");
			yield return WaitScreenAppeared<ProfileScreen>();
			yield return Press("Button-Setting");
			yield return WaitFor(new ObjectAppeared<SettingsPage>());
			yield return new WaitForSeconds(1); // animation time for settings screen creation
			yield return Press("Button-Language");
			yield return WaitFor(new ObjectAppeared<LanguagePage>());
			// lang is the name of a language toggle object, so this press selects that language
			// before Apply confirms it.
			yield return Press(lang);
			yield return Press("ButtonApply");

			yield return WaitScreenAppeared<LobbyScreen>();
		}
	}

	/// <summary>
	/// Checks that the first drivetrain blueprint shows the simple view, visits the market and
	/// storage tabs, then flips the view mode in settings and expects the advanced view.
	/// </summary>
	[UITest]
	public IEnumerable CheckSettingsBlueprintViewChange()
	{
		// Forcing false before the scene loads fixes the starting state, so the first check
		// expects SimpleView and not AdvancedView.
		Options.IsBlueprintsAdvancedView = false;
		yield return LoadScene(SceneName.Lobby);

		yield return WaitScreenAppeared<LobbyScreen>();
		
		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Profile");
		yield return WaitScreenAppeared<ProfileScreen>();
		
		
		yield return Press("Button-Setting");
		yield return new WaitForSeconds(1); // animation time for settings screen creation
		yield return Press("Button-Back");
		
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return Press("NavigationButtons/Button-2");
		
		yield return Press("Tile-Upgrades");
		
		yield return WaitScreenAppeared<VMUpgradeCategories>();
		yield return Press("DRIVETRAIN");
		
		yield return WaitScreenAppeared<UpgradesScreenController>();

		// GameObject.Find returns only active objects, so whether each view is found shows which
		// one the first blueprint element is displaying.
		var advancedViewGO = GameObject.Find("Element-0000/BlueprintParent/Element-NGUI-Item-Small-Blueprint/AdvancedView");
		var simpleViewGO = GameObject.Find("Element-0000/BlueprintParent/Element-NGUI-Item-Small-Blueprint/SimpleView");
		// Passes only when exactly the flagged view exists. With the flag false, advancedViewGO
		// must be null and simpleViewGO non-null; any other combination throws.
		if ((advancedViewGO != null) != Options.IsBlueprintsAdvancedView || (simpleViewGO != null) == Options.IsBlueprintsAdvancedView)
			throw new System.Exception("Blueprint view does not match the selected view mode.");

		yield return PressBack();
		
		yield return WaitFor(new ObjectAppeared<VMUpgradeCategories>());

		yield return PressBack();
		
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return Press("NavigationButtons/Button-2");
		
		yield return Press("Tile-Market");
		
		yield return WaitScreenAppeared<VMInventory>();

		// The market tab is followed by the storage tab, with a third of a second after each
		// switch before the info panel and blueprint views are looked up.
		var marketInfoRect = GameObject.Find("Info/Market").GetComponent<UIRect>();
		yield return new WaitForSeconds(0.33f);
		
		advancedViewGO = GameObject.Find("Element-0000/BlueprintParent/Element-NGUI-Item-Small-Blueprint/AdvancedView");
		simpleViewGO = GameObject.Find("Element-0000/BlueprintParent/Element-NGUI-Item-Small-Blueprint/SimpleView");
		
		yield return Press("03-Storage");
		
		yield return new WaitForSeconds(0.33f);
		var storageInfoRect = GameObject.Find("Info/Storage").GetComponent<UIRect>();
		
		advancedViewGO = GameObject.Find("Element-0000/BlueprintParent/Element-NGUI-Item-Small-Blueprint/AdvancedView");
		simpleViewGO = GameObject.Find("Element-0000/BlueprintParent/Element-NGUI-Item-Small-Blueprint/SimpleView");
		
		yield return new WaitForSeconds(2);
		
		yield return PressBack();
		
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Profile");
		yield return WaitScreenAppeared<ProfileScreen>();
		yield return Press("Button-Setting");
		yield return new WaitForSeconds(1); // animation time for settings screen creation
		
		// The press flips the stored view mode. The check below expects advanced, which holds
		// because the flag was forced false at the start.
		yield return Press("ToggleViewMode");
		yield return new WaitForSeconds(1); // event handling time
		
		yield return Press("Button-Back");
		
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return Press("NavigationButtons/Button-2");
		
		yield return Press("Tile-Upgrades");
		
		yield return WaitScreenAppeared<VMUpgradeCategories>();
		yield return WaitScreenAppeared<VMUpgradeCategories>();
		
		yield return Press("DRIVETRAIN");
		
		yield return WaitScreenAppeared<UpgradesScreenController>();
		
		advancedViewGO = GameObject.Find("Element-0000/BlueprintParent/Element-NGUI-Item-Small-Blueprint/AdvancedView");
		simpleViewGO = GameObject.Find("Element-0000/BlueprintParent/Element-NGUI-Item-Small-Blueprint/SimpleView");
		// After the toggle the reverse of the first check must hold: AdvancedView is present and
		// SimpleView is gone.
		if (advancedViewGO == null || simpleViewGO != null)
			throw new System.Exception("Blueprint view did not switch to advanced after the toggle.");
		
		yield return new WaitForSeconds(2);
		yield return PressBack();
		
		yield return WaitFor(new ObjectAppeared<VMUpgradeCategories>());
		
		yield return new WaitForSeconds(2);
		yield return PressBack();
		
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return Press("NavigationButtons/Button-2");
		
		yield return Press("Tile-Market");
		
		yield return WaitScreenAppeared<VMInventory>();

		marketInfoRect = GameObject.Find("Info/Market").GetComponent<UIRect>();
		yield return new WaitForSeconds(0.33f);
		
		advancedViewGO = GameObject.Find("Element-0000/BlueprintParent/Element-NGUI-Item-Small-Blueprint/AdvancedView");
		simpleViewGO = GameObject.Find("Element-0000/BlueprintParent/Element-NGUI-Item-Small-Blueprint/SimpleView");
		
		yield return Press("03-Storage");
		
		yield return new WaitForSeconds(0.33f);
		storageInfoRect = GameObject.Find("Info/Storage").GetComponent<UIRect>();
		
		advancedViewGO = GameObject.Find("Element-0000/BlueprintParent/Element-NGUI-Item-Small-Blueprint/AdvancedView");
		simpleViewGO = GameObject.Find("Element-0000/BlueprintParent/Element-NGUI-Item-Small-Blueprint/SimpleView");
	}
	
	/// <summary>
	/// Each toggle is pressed and its shown state compared with the stored Options value, then
	/// pressed again to restore the starting setting. The test ends by choosing metric units from
	/// the dropdown.
	/// </summary>
	[UITest]
	public IEnumerable GameSettingsAreSavedWhenChanged()
	{

		yield return LoadScene(SceneName.Lobby);
		
		yield return WaitScreenAppeared<LobbyScreen>();
		
		yield return Press("NavigationButtons/Button-2");
		yield return Press("Tile-Profile");
		yield return WaitScreenAppeared<ProfileScreen>();
		yield return Press("Button-Setting");
		yield return WaitFor(new ObjectAppeared<SettingsPage>());
		yield return new WaitForSeconds(1); // animation time for settings screen creation
		
		yield return Press("ToggleGyroscope");
		yield return new WaitForSeconds(0.3f);
		// Comparing with Options after the short wait confirms that the press changed the stored
		// setting as well as the toggle's look.
		if (isToggled("ToggleGyroscope") != Options.IsGyroscopeEnabled)
			throw new System.Exception("Gyroscope setting was not saved.");
		yield return Press("ToggleGyroscope");
		yield return new WaitForSeconds(0.3f);
		yield return Press("ToggleMusic");
		yield return new WaitForSeconds(0.3f);
		if (isToggled("ToggleMusic") != Options.IsMusicEnabled)
			throw new System.Exception("Music setting was not saved.");
		yield return Press("ToggleMusic");
		yield return new WaitForSeconds(0.3f);
		yield return Press("ToggleSound");
		yield return new WaitForSeconds(0.3f);
		yield return new WaitForSeconds(1);
		if (isToggled("ToggleSound") != Options.IsSoundEnabled)
			throw new System.Exception("Sound setting was not saved.");
		yield return Press("ToggleSound");
		yield return new WaitForSeconds(1);
		yield return new WaitForSeconds(0.3f);
		yield return Press("DropdownUnits");
		yield return new WaitForSeconds(1);
		// The item is found by its full hierarchy path, so the dropdown must first be opened by
		// the press above.
		yield return Press("DropdownUnits/Dropdown List/Viewport/Content/Item 0: Metric");
		yield return new WaitForSeconds(0.3f);
		if (!Options.IsMetric)
			throw new System.Exception("Metric units were not saved.");
	}
	
	
	/// <summary>
	/// Returns false when the object has no UIToggle, otherwise the toggle's checked value. The
	/// object itself must exist, because GetComponent is called directly on the Find result.
	/// </summary>
	private bool isToggled(string param)
	{
		var result = GameObject.Find(param).GetComponent<UIToggle>();
		return result != null && result.value;
	}
	
	/// <summary>
	/// Names of the toggles on the language page. English is last, so SettingsScreenChangeLanguage
	/// finishes on English.
	/// </summary>
	private List<string> GetLanguagesList()
	{
		return new List<string>
		{
			"ToggleRussian",
			"ToggleChinese",
			"ToggleThai",
			"ToggleKorean", 
			"ToggleJapanese", 
			"ToggleBrazilianPortuguese",
			"ToggleGerman", 
			"ToggleItalian", 
			"ToggleFrench", 
			"ToggleSpanish", 
			"ToggleAmericanSpanish", 
			"ToggleArabic", 
			"ToggleEnglish"
		};
	}
	
}
