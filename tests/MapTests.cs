using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Job 25 through the start's own wiring: from the garage hub the map opens on the current car's
/// events, one pin each (the team tournament's open, as the new player has team content unlocked),
/// and pressing a pin selects its event, as does the edge pin of one off screen.
/// </summary>
public class MapTests : StartedGame
{
	[Test]
	public void MapShowsAPinPerEventAndAPressedPinSelectsItsEvent()
	{
		var uiManager = NewPlayerInTheGarage();
		uiManager.GetScreen<VMGarageMain>().Map();
		Engine.Run(6f);

		Assert.IsNotNull(uiManager.GetScreen<MapMainScreenController>());
		var panel = uiManager.GetScreen<VMMapPanel>();
		var car = Settings.Profile.PlayerCars.CurrentCar;
		Assert.IsNotEmpty(car.Events);
		foreach (var gameEvent in car.Events)
			Assert.IsTrue(Pin(panel, gameEvent.Type).activeSelf, gameEvent.Type.ToString());
		Assert.IsFalse(Pin(panel, EventType.TEAM_TOURNAMENT).GetComponent<MapPinView>().IsLocked);

		var events = DependencyInjector.Resolve<GameEventManager>().GameEventsList;
		panel.OnPinClick(EventType.TOURNAMENT);
		Engine.Run(1f);
		Assert.AreEqual(EventType.TOURNAMENT, events.SelectedEventType);
		// Outside a team the team tournament is not selected.
		panel.OnPinClick(EventType.TEAM_TOURNAMENT);
		Engine.Run(1f);
		Assert.AreEqual(EventType.TOURNAMENT, events.SelectedEventType);
		// On the training's pin, the clan tournament's pin lies off screen: its edge pin shows, and
		// a click on it selects the clan tournament.
		panel.OnPinClick(EventType.TRAINING);
		Engine.Run(1f);
		Transform edgePin = panel.transform.Find("NavigationPins/NavigationPin-" + EventType.CLAN_TOURNAMENT);
		Assert.IsTrue(edgePin.gameObject.activeSelf);
		edgePin.SendMessage("OnClick");
		Engine.Run(1f);
		Assert.AreEqual(EventType.CLAN_TOURNAMENT, events.SelectedEventType);
	}

	/// <summary>
	/// A new player is on the career's intro race, stage 1: the map's first visit welcomes him, and
	/// the career's briefing shows his stage. His car is not of the stage's class, so the briefing
	/// offers the dealer, not the race; with a car of the class bought and his first car current
	/// again, it offers the change of car, which makes the bought one current.
	/// </summary>
	[Test]
	public void NewPlayersCareerBriefingShowsStageOne()
	{
		var uiManager = NewPlayerInTheGarage();
		OpenTheMap();
		Assert.AreEqual("labelWelcomePopupHeader", uiManager.GetScreen<GameEventsPopupScreen>().GetComponentsInChildren<UnityEngine.UI.Text>().Single(text => text.name == "titleText").text);
		uiManager.GetScreen<VMMapPanel>().OnPinClick(EventType.CAREER);
		Engine.Run(2f);
		Assert.AreEqual("labelStage 1", uiManager.GetScreen<MapBriefingCareerController>().GetComponentsInChildren<UILabel>().Single(label => label.name == "stageLabel").text);
		Assert.AreEqual(new[] { "Button-CarDealer" }, CareerButtons(uiManager));

		BuyTheCareersCar();
		var bought = Settings.Profile.PlayerCars.CurrentCar;
		uiManager.GetScreen<MapMainScreenController>().OnBackPressed();
		Engine.Run(3f);
		uiManager.GetScreen<VMGarageMain>().SwitchLeft();
		uiManager.GetScreen<VMGarageMain>().Map();
		Engine.Run(6f);
		uiManager.GetScreen<VMMapPanel>().OnPinClick(EventType.CAREER);
		Engine.Run(2f);
		Assert.AreNotSame(bought, Settings.Profile.PlayerCars.CurrentCar);
		Assert.AreEqual(new[] { "Button-ChangeCar" }, CareerButtons(uiManager));
		uiManager.GetScreen<MapBriefingCareerController>().transform.Find("ContentWidget/Career/Button-ChangeCar").GetComponent<UIButtonN2O>().EmulatePress();
		Engine.Run(4f);
		Assert.AreSame(bought, Settings.Profile.PlayerCars.CurrentCar);
	}

	/// <summary>The career briefing's buttons that show: the race, or the change of car or the dealer.</summary>
	private static string[] CareerButtons(UIManager uiManager)
	{
		return uiManager.GetScreen<MapBriefingCareerController>().transform.Find("ContentWidget/Career").Cast<Transform>()
			.Where(child => child.name.StartsWith("Button-") && child.gameObject.activeSelf).Select(child => child.name).ToArray();
	}

	private static GameObject Pin(VMMapPanel panel, EventType eventType)
	{
		Transform pin = panel.transform.Find("Map/Pins/Pin-" + eventType);
		Assert.IsNotNull(pin, eventType.ToString());
		return pin.gameObject;
	}
}
