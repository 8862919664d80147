using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Through the start's own wiring: from the garage hub the map opens on the current car's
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
	/// the career's briefing shows his stage and, his first car being of the stage's class, its
	/// opponent and the race. A car of another class bought in the garage's shop (it becomes
	/// current) is refused its class: the briefing offers the change of car, which makes the first
	/// one current again. He keeps his first car, so the dealer does not show.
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
		Assert.AreEqual(new[] { "Button-Race" }, CareerButtons(uiManager));
		Assert.Greater(Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.CAREER).OpponentsCount, 0);

		var first = Settings.Profile.PlayerCars.CurrentCar;
		uiManager.GetScreen<MapMainScreenController>().OnBackPressed();
		Engine.Run(3f);
		uiManager.GetScreen<VMGarageMain>().CarsList();
		Engine.Run(1f);
		uiManager.GetScreen<VMCarsList>().OnCarsShopPressed();
		Engine.Run(3f);
		uiManager.GetScreen<VMShopMain>().BuyCar();
		Engine.Run(1f);
		uiManager.GetScreen<RenameCarController>().OnOkPressed();
		Engine.Run(3f);
		uiManager.GetScreen<VMGarageMain>().Map();
		Engine.Run(6f);
		uiManager.GetScreen<VMMapPanel>().OnPinClick(EventType.CAREER);
		Engine.Run(2f);
		Assert.AreEqual("bmw_135i", Settings.Profile.PlayerCars.CurrentCar.AssetName);
		Assert.AreEqual("Restriction_INVALID_CAR_CLASS_TIER", uiManager.GetScreen<MapBriefingCareerController>().GetComponentsInChildren<UILabel>().Single(label => label.name == "errorMessageLabel").text);
		Assert.AreEqual(new[] { "Button-ChangeCar" }, CareerButtons(uiManager));
		uiManager.GetScreen<MapBriefingCareerController>().transform.Find("ContentWidget/Career/Button-ChangeCar").GetComponent<UIButtonN2O>().EmulatePress();
		Engine.Run(4f);
		Assert.AreSame(first, Settings.Profile.PlayerCars.CurrentCar);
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
