/*
 * Gives map tests helpers for clicking pins and checking the map. Pin clicks are wrapped in
 * coroutines that callers yield. A map pin click waits for the pin, centers the map on it and
 * polls each frame until centering ends before pressing. A navigation pin is pressed if found,
 * otherwise its click handler is invoked directly when available. MapAppeared checks the team
 * buttons against the profile's team membership.
 */
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

using System.Collections;

using UnityEngine;
using UnityEngine.UI;

using EventType = EVTELIX.Network.Thrift.Model.EventType;

public abstract class UITestMapAbstract : UITest
{
	public Coroutine ClickMapPin(EventType eventType)
	{
		return StartCoroutine(ClickMapPinInternal(eventType));
	}

	public Coroutine ClickNavigationMapPin(EventType eventType)
	{
		return StartCoroutine(ClickNavigationMapPinInternal(eventType));
	}

	private IEnumerator ClickNavigationMapPinInternal(EventType eventType)
	{
		// Inside our Unit Tests yes this can be called.
		string pinName = "NavigationPins/NavigationPin-" + eventType.ToString();
		GameObject pinObject = GameObject.Find(pinName);
		// When the pin object is not found, the click goes to the panel's handler directly, but
		// only if the pins handler reports it available; otherwise nothing is clicked.
		if (pinObject.IsInvalid())
		{
			MapNavigationPinsHandler navigationPins = FindObjectOfType <MapNavigationPinsHandler>();
			if (navigationPins.IsNavigationPinAvailable(eventType))
			{
				UIManager uiManager = DependencyInjector.Resolve<UIManager>();
				VMMapPanel vmMapPanel = uiManager.GetScreen<VMMapPanel>();
				if (vmMapPanel != null)
				{
					vmMapPanel.OnPinClick(eventType);
				}
			}
		}
		else
		{
			yield return Press(pinName);
		}
	}

	private IEnumerator ClickMapPinInternal(EventType eventType)
	{
		string pinName = "Pins/Pin-" + eventType.ToString();
		yield return WaitFor(new ObjectAppeared(pinName));
		MapCentererNew mapCenterer = FindObjectOfType<MapCentererNew>();
		mapCenterer.CenterizeForTests(eventType);
		// Waits one frame per loop until centering ends, so the press lands on a pin that has
		// stopped moving.
		while (mapCenterer.Centering)
		{
			yield return null;
		}
		yield return Press(pinName);
	}
	
	protected IEnumerator LoadGarageAndGoToMap(EVTELIX.Profile profile)
	{
		yield return LoadSceneWithScreen<VMGarageMain>("Garage");
		yield return Press("Button-Map");
		yield return StartCoroutine(MapAppeared(profile));
	}

	protected IEnumerator MapAppeared(EVTELIX.Profile profile)
	{
		yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
		yield return WaitFor(new ObjectAppeared(ViewElementPathCollectionForUITests.TopPanelButtonGarage));
		// Team members must see chat and team info with join hidden; others must see the reverse.
		if (profile.IsInTeam)
		{
			yield return WaitFor(new ObjectAppeared(ViewElementPathCollectionForUITests.TopPanelButtonTeamChat));
			yield return WaitFor(new ObjectAppeared(ViewElementPathCollectionForUITests.MapScreenButtonTeamInfo));
			yield return WaitFor(new ObjectDisappeared(ViewElementPathCollectionForUITests.MapScreenButtonJoinTeam));
		}
		else
		{
			yield return WaitFor(new ObjectDisappeared(ViewElementPathCollectionForUITests.TopPanelButtonTeamChat));
			yield return WaitFor(new ObjectDisappeared(ViewElementPathCollectionForUITests.MapScreenButtonTeamInfo));
			yield return WaitFor(new ObjectAppeared(ViewElementPathCollectionForUITests.MapScreenButtonJoinTeam));
		}
	}
}
