using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Through the start's own wiring: the player hides his own card and renames himself on it;
/// a team leader opens another racer's card, which names the racer's team, and expels him from it
/// there.
/// </summary>
public class ProfileShortTests : StartedGame
{
	[Test]
	public void PlayerHidesHisOwnCardFromTheGarage()
	{
		var uiManager = NewPlayerInTheGarage();
		Settings.Profile.PremiumFunds = 100;

		uiManager.GetScreen<VMGarageMain>().Profile();
		Engine.Run(1f);
		var context = NDataProfileShortContext.GetOrAdd();
		Assert.AreEqual(Settings.Profile.Username, context.PlayerName);
		Assert.IsFalse(context.IsTeamMember);

		uiManager.GetScreen<ProfileShortController>().ChangeProfileVisibility();
		Engine.Run(1f);
		uiManager.GetScreen<Alert>().OnPositivePressed();
		Engine.Run(1f);
		Assert.IsTrue(Settings.Profile.IsHidden);
		Assert.AreEqual(100 - Settings.GetPrice(EVTELIX.Network.Thrift.Model.network_commonConstants.HIDE_PROFILE_PRICE_ID).PremiumAmount, Settings.Profile.PremiumFunds);
		Assert.AreEqual(Settings.Profile.PremiumFunds, N2ORootContext.GetContext<NDataTopCarInfo>().FundsPremium);

		// The pencil beside the name opens the rename popup; the new name heads the card.
		var info = uiManager.GetScreen<ProfileShortController>().GetComponentInChildren<ShortProfileInfo>();
		UICamera.Tap(((NoBindingButton)typeof(ShortProfileInfo).GetField("headerEditButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(info)).gameObject);
		Engine.Run(1f);
		var rename = uiManager.GetScreen<EditUsernameController>();
		((UnityEngine.UI.InputField)typeof(ProfileEditPopupScreen).GetField("firstInputField", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(rename)).text = "Speedy";
		rename.OnApplyPressed();
		Engine.Run(1f);
		Assert.AreEqual("Speedy", info.PlayerName);

		// The card's back returns to the garage it was opened from.
		uiManager.GetScreen<ProfileShortController>().OnBackPressed();
		Engine.Run(1f);
		Assert.IsNull(uiManager.GetScreen<ProfileShortController>());
		Assert.IsNotNull(uiManager.GetScreen<VMGarageMain>());
	}

	[Test]
	public void HidingTheCardShortOfGoldLeadsToTheGoldPacksWhichTheStoreDoesNotSell()
	{
		var uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<VMNoProfileScreen>().OnNewPlayerPressed();
		Engine.Run(2f);
		uiManager.GetScreen<FirstCarController>().OnOkPressed();
		Engine.Run(2f);
		uiManager.GetScreen<VMGarageMain>().Profile();
		Engine.Run(1f);
		Settings.Profile.PremiumFunds = 10;

		uiManager.GetScreen<ProfileShortController>().ChangeProfileVisibility();
		Engine.Run(1f);
		uiManager.GetScreen<Alert>().OnPositivePressed();
		Engine.Run(1f);
		Assert.IsFalse(Settings.Profile.IsHidden);
		uiManager.GetScreen<NotEnoughPremiumController>().OnShopPressed();
		Engine.Run(1f);
		var page = uiManager.GetScreen<PremiumScreen>().GetComponentInChildren<PremiumShopPageGold>();
		LobbyPremiumOfferTile pack = page.GetComponentsInChildren<LobbyPremiumOfferTile>().First();
		Assert.IsNotNull(pack.GetComponent<OfferTileGold>());

		// The pack's tap reaches the store, whose refusal is shown.
		pack.OnClick();
		Engine.Run(2f);
		Assert.IsNotNull(uiManager.GetScreen<Alert>());
		Assert.AreEqual(10, Settings.Profile.PremiumFunds);
		Assert.IsNotNull(uiManager.GetScreen<PremiumScreen>());
		uiManager.GetScreen<Alert>().OnPositivePressed();
		Engine.Run(1f);

		// The special offers' tab: VIP time for gold, a week of which costs more than is left.
		uiManager.GetScreen<PremiumScreen>().SelectPage(typeof(PremiumShopPageSpecial));
		Engine.Run(1f);
		var special = uiManager.GetScreen<PremiumScreen>().GetComponentInChildren<PremiumShopPageSpecial>();
		special.GetComponentsInChildren<OfferTileVipPurchase>().Single().GetComponent<LobbyLuxuryOfferTile>().OnClick();
		Engine.Run(1f);
		var vip = uiManager.GetScreen<SelectLuxuryTileScreen>();
		Assert.IsNotNull(vip);
		LuxuryTileElement[] packages = vip.GetComponentsInChildren<LuxuryTileElement>();
		Assert.AreEqual(Settings.VipConfig.VipStatusPurchase.Purchases.Count, packages.Length);
		packages[0].OnClick();
		Engine.Run(1f);
		Assert.IsNotNull(uiManager.GetScreen<NotEnoughPremiumController>());
		Assert.AreEqual(0, DependencyInjector.Resolve<VipManager>().GetVipStatusActiveTimeLeftInSeconds());
		Assert.AreEqual(10, Settings.Profile.PremiumFunds);
		uiManager.GetScreen<NotEnoughPremiumController>().OnBackPressed();
		Engine.Run(1f);

		// With the gold for it, the week is paid and runs.
		Settings.Profile.PremiumFunds = 150;
		packages[0].OnClick();
		Engine.Run(1f);
		Assert.AreEqual(50, Settings.Profile.PremiumFunds);
		Assert.AreEqual(7 * 24 * 3600, DependencyInjector.Resolve<VipManager>().GetVipStatusActiveTimeLeftInSeconds(), 5);
		Assert.IsTrue(DependencyInjector.Resolve<VipManager>().IsVipStatusActive());
	}

	[Test]
	public void LeaderExpelsARacerFromHisCard()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		var uiManager = DependencyInjector.Resolve<UIManager>();
		DependencyInjector.Resolve<TeamsManager>().TeamJoin(Settings.Profile, 7, null, null, e => false);
		// The player leads team 7, whose made-up leader (-7) stands in it as a member.
		Settings.Profile.TeamPosition = TeamPosition.LEADER;

		ProfileShortPopupController.TryToShowShortProfile(uiManager, -7);
		Engine.Run(1f);
		var card = uiManager.GetScreen<ProfileShortPopupController>().GetComponentInChildren<ShortProfileInfo>();
		Assert.AreEqual(-7, card.ShownUserId);
		Assert.AreEqual("Leader 7", card.PlayerName);
		var teamName = (UILabel)typeof(ShortProfileInfo).GetField("infoTopTeamOrClanNameLabel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(card);
		Assert.AreEqual("Team 7", teamName.text);

		var expel = (NoBindingButton)typeof(ShortProfileInfo).GetField("expelTeamMemberButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(card);
		Assert.IsTrue(expel.gameObject.activeSelf);
		expel.EmulatePress();
		Engine.Run(1f);
		uiManager.GetScreen<Alert>().OnPositivePressed();
		Engine.Run(1f);

		Team team = null;
		DependencyInjector.Resolve<TeamsManager>().GetTeam(7, t => team = t);
		Assert.IsFalse(team.Members.Exists(m => m.UserId == -7));
		// The card, fetched again, shows the racer in no team, with nothing more to do.
		Assert.IsFalse(expel.gameObject.activeSelf);
		Assert.AreEqual(string.Empty, teamName.text);
	}
}
