using System.Linq;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Through the start's own wiring: the server info popup reads its pages from XML, each
/// label one quoted text a language (after an empty one) shown in the player's language, with a
/// pagination button a page; a page's button closes the popup.
/// </summary>
public class ServerInfoTests : StartedGame
{
	// Quotes are written ' here.
	private const string Xml = @"<InfoPopupConfiguration><Pages>
  <Page><Background>ServerInfo/Bg1</Background><Button><ButtonName>'','Go','Los'</ButtonName></Button>
    <LeftTitle>'','News','Neues'</LeftTitle><IsCloseButtonEnabled>False</IsCloseButtonEnabled>
    <RightFullLabels><RightFullLabel>'','First','Erste'</RightFullLabel><RightFullLabel>#</RightFullLabel></RightFullLabels></Page>
  <Page><Background>ServerInfo/Bg2</Background><Character>Characters/Boss</Character><Button /></Page>
</Pages></InfoPopupConfiguration>";

	[Test]
	public void PopupShowsAPageForEachPageOfItsXml()
	{
		var uiManager = NewPlayerInTheGarage();

		var popup = uiManager.Open<ServerInfoPopupScreen>();
		Engine.Run(0.5f);
		popup.Init(Xml.Replace('\'', '"'));
		Engine.Run(0.5f);

		ServerInfoPageElement[] pages = popup.GetComponentsInChildren<ServerInfoPageElement>();
		Assert.AreEqual(2, pages.Length);
		Assert.AreEqual("News", Part(pages[0], "leftTitle").GetComponent<Text>().text);
		Assert.AreEqual("Go", Part(pages[0], "btnLabel").GetComponent<Text>().text);
		Assert.AreEqual("First", pages[0].transform.Find("rightFullLabels-0").GetComponent<Text>().text);
		Assert.IsTrue(pages[0].transform.Find("rightFullLabels-1").gameObject.activeSelf);
		Assert.IsFalse(pages[0].transform.Find("rightFullLabels-2").gameObject.activeSelf);
		Assert.IsFalse(Part(pages[0], "CloseButton").activeSelf);
		Assert.IsTrue(Part(pages[1], "CloseButton").activeSelf);
		Assert.IsFalse(Part(pages[1], "leftTitle").activeSelf);
		Assert.AreEqual(2, popup.GetComponentsInChildren<Button>().Count(b => b.gameObject.activeInHierarchy && b.transform.parent.name == "paginationButtonsRoot"));

		pages[1].OnCustomButton();
		Engine.Run(1f);
		Assert.IsNull(uiManager.GetScreen<ServerInfoPopupScreen>());
	}

	private static GameObject Part(ServerInfoPageElement page, string field)
	{
		object part = typeof(ServerInfoPageElement).GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(page);
		return part as GameObject ?? ((Component)part).gameObject;
	}
}
