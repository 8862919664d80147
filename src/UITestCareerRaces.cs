/*
 * Career UI tests run in offline mode. Init loads the current car's events and collects every
 * localization key. CareerBriefingDisplayed walks stages 0 to 9 and races 1 to 10, writing them
 * into the profile and career event and checking the opponent name on each briefing.
 * MessagesOnStartDisplayed opens and closes every career message whose key contains "character".
 */
using System.Collections;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

public class UITestCareerRaces : UITestMapAbstract
{
	private EVTELIX.Profile profile;
	private EVTELIX.Settings settings;
	private OfflineModeManager offlineModeManager;
	private OfflineGameEventManager offlineGameEventManager;
	private UIManager uiManager;
	/// <summary>
	/// Filled with every localization key by GetMessageIds during Init.
	/// </summary>
	private List<string> messagesIdsList = new List<string>();
	
	[UISetUp]
	public void Init()
	{
		offlineModeManager = DependencyInjector.Resolve<OfflineModeManager>();
		offlineModeManager.EnableOfflineMode();
		settings = DependencyInjector.Resolve<EVTELIX.Settings>();
		profile = settings.Profile;
		uiManager = DependencyInjector.Resolve<UIManager>();
		offlineGameEventManager = DependencyInjector.Resolve<OfflineGameEventManager>();
		// Events must be loaded here; the briefing test looks up the CAREER event on the current
		// car.
		offlineGameEventManager.LoadEvents(profile.PlayerCars.CurrentCar, () => {}, null);
		profile.PlayerCars.CurrentCar.LastEventsSync = System.DateTime.Now;
		GetMessageIds();
	}

	[UITest]
	public IEnumerable CareerBriefingDisplayed()
	{
		GameEvent careerGameEvent = profile.PlayerCars.CurrentCar.FindEventByType(EventType.CAREER);
		yield return LoadSceneWithScreen<MapMainScreenController>("Garage");
		yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
		for (int i = 0; i < 10; i++) 
		{
			profile.CareerStage = i;
			careerGameEvent.RaceCount = 10;
			for (int j = 1; j <= 10; j++) 
			{
				careerGameEvent.Race = j;
				// At stage 0, race 10, the forced clan join message is triggered directly. The
				// test goes through the clan choice, joining and the shop, then returns to the map
				// before the briefing check.
				if (i == 0 && j == 10)
				{
					(DependencyInjector.Resolve<CareerManager>()).CareerMessage("2-10-forcedClanJoin", null);
					yield return WaitFor(new ScreenAppeared<VMCareerMessage>());
					yield return AssertLabel("Label-Message", Localization.Get("2-10-forcedClanJoin-message"));
					yield return Press("ClanButton0");
					yield return new WaitForSeconds(1f);
					yield return AssertLabel("Label-Message", Localization.Get("clan0-message"));
					yield return Press("Button-JoinClan");
					yield return new WaitForSeconds(1f);
					yield return AssertLabel("Label-Message", Localization.Get("2-10-forcedClanJoin2-message"));
					yield return Press("Button-Shop");		
					yield return WaitFor(new ScreenAppeared<ShopMainController>());
					yield return Press("Button-01-Back");
					yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
				}
				yield return ClickMapPin(EventType.CAREER);
				yield return WaitFor(new ScreenAppeared<MapBriefingCareerController>());
				
				// Key is stage+1, race+1: i=0, j=3 gives "1-4-opponent". The text is upper-cased
				// and each space doubled to match the label.
				string opponentName = LocalizationExtensions.Localize(i + 1 + "-" + (j + 1) + "-" + "opponent").ToUpperInvariant().Replace(" ",@"  ");
				// Race 9 shows the boss opponent panel; every other race uses the normal one.
				if (j == 9)
				{
					yield return AssertLabel("ContentWidget/Career/OpponentInfoBoss/Label-Opponentname", opponentName);
				}
				else
				{
					yield return AssertLabel("ContentWidget/Career/OpponentInfoNormal/Label-Opponentname", opponentName);
				}
			}
		}
	}
	
	[UITest]
	public IEnumerable MessagesOnStartDisplayed()
	{
		yield return LoadSceneWithScreen<VMGarageMain>("Garage");
		CareerManager careerManager = DependencyInjector.Resolve<CareerManager>();
		foreach (string ID in messagesIdsList)
		{
			// Strips "-character" to get the message id; for example, a key
			// "2-10-forcedClanJoin-character" would become "2-10-forcedClanJoin".
			if(ID.Contains("character"))
			{
				string IDLocal = ID.Replace("-character",string.Empty);
				Debug.Log(IDLocal);
				ViewName = IDLocal;
				careerManager.CareerMessage(IDLocal);
				yield return WaitFor(new ScreenAppeared<VMCareerMessage>());
				VMCareerMessage messagesParent = uiManager.GetScreen<VMCareerMessage>();
				// Each message is closed and its disappearance awaited before the next one is
				// opened.
				messagesParent.CloseScreen();
				yield return WaitFor(new ScreenDisappeared<VMCareerMessage>());
			}
		}
	}
	
	private void GetMessageIds()
	{
		Dictionary<string, string[]> dictionary = Localization.dictionary;
		List<string> list = new List<string>(dictionary.Keys);
		foreach (string ID in list)
		{
			messagesIdsList.Add(ID);
		}
	}
}
