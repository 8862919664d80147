/*
 * Shows social follow buttons and grants a premium reward for a first follow. Each button handler
 * stores the chosen network in likedSocialNetwork, logs an analytics event and passes an action
 * that opens the page to GiveMoneyForSubscribe. If a profile exists and it is not yet subscribed
 * to that network, GiveMoneyForSubscribe saves the like on the server and opens the page only on
 * success; otherwise it opens the page at once. When the app resumes after visiting the page,
 * HandleOnResume opens the reward screen if a premium amount is waiting and then clears the
 * pending network.
 */
using System;
using UnityEngine;
using EVTELIX.Network.Thrift.Model;
using NguiLayouts;
using Settings = EVTELIX.Settings;

public class VMFollowUsScreen : VMHistoryAware
{
	public static readonly string NN_COMMUNITY_URL = "http://www.community.example";
	public static readonly string NN_INSTAGRAM_URL = "https://instagram.com/examplegame/";

	//
	//	Dependencies
	//
	[Inject]
	private FacebookClient facebookClient;

	[Inject]
	private YoutubeClient youtubeClient;

	[Inject]
	private TwitterClient twitterClient;

	[Inject] private PlayerManager playerManager;
	[Inject] private Settings settings;

	[Inject] private ApplicationEventDispatcher applicationEventDispatcher;
	
	[Inject] private Analytics Analytics;

	[SerializeField] private GameObject thumzapButton;
	[SerializeField] private NguiLayoutFillVertical buttonsLayout;

	//
	//	Fields
	//
	private SocialNetwork? likedSocialNetwork = null;

	//
	//	Constructors
	//
	public VMFollowUsScreen()
	{
	}

	//
	//	Application lifecycle
	//
	protected override void OnStart()
	{
		base.OnStart();

		applicationEventDispatcher.OnResume += HandleOnResume;
		buttonsLayout.ForceExecute();
	}
	
	protected override void OnAwake()
	{
		NDataTopCarInfo.SetButtonsJustBack(null);
	}

	private void HandleOnResume()
	{
		// likedSocialNetwork being null means no follow is pending, so a resume with nothing
		// pending does nothing.
		if (!likedSocialNetwork.HasValue)
			return;
		// The reward is looked up for the network kept in VMFacebookLikeReward.SocialNetwork,
		// which GiveMoneyForSubscribe sets only when it saves a like.
		if (playerManager.GetSocialNetworkLikeReward(VMFacebookLikeReward.SocialNetwork).PremiumAmount > 0)
		{
			// If this screen object is already gone, the reward screen opens directly; otherwise
			// this screen is closed first.
			if (this.IsNull())
				uiManager.Open<VMFacebookLikeReward>();
			else
				CloseScreen(() => uiManager.Open<VMFacebookLikeReward>());
		}

		likedSocialNetwork = null;
	}

	private void GiveMoneyForSubscribe(Action onSuccess)
	{
		if (!likedSocialNetwork.HasValue)
			return;

		if (settings.Profile != null && !settings.Profile.IsSubscribed(likedSocialNetwork.Value))
		{
			// Set before saving so that the reward screen reads the same network for its amount
			// and message.
			VMFacebookLikeReward.SocialNetwork = likedSocialNetwork.Value;
			playerManager.SavePageLike(likedSocialNetwork.Value, onSuccess);
		}
		else
		{
			// With no profile or an existing subscription, the pending network is cleared so the
			// next resume shows no reward, and the page opens at once.
			likedSocialNetwork = null;
			onSuccess.Invoke();
		}
	}

	public void FBLike()
	{
		likedSocialNetwork = SocialNetwork.FACEBOOK;
		Analytics.LogSocial("Facebook", "Like", FacebookClient.URL);
		GiveMoneyForSubscribe(() => facebookClient.OpenFanPage());
	}

	public void TWLike()
	{
		likedSocialNetwork = SocialNetwork.TWITTER;
		Analytics.LogSocial("Twitter", "Follow", TwitterClient.URL);
		GiveMoneyForSubscribe(() => twitterClient.OpenFanPage());
	}

	public void YTLike()
	{
		likedSocialNetwork = SocialNetwork.YOUTUBE;
		Analytics.LogSocial("YouTube", "Subscribe", YoutubeClient.URL);
		GiveMoneyForSubscribe(() => youtubeClient.OpenFanPage());
	}

	public void NNLike()
	{
		likedSocialNetwork = SocialNetwork.NN_COMMUNITY;
		Analytics.LogSocial("NN_Community", "Join", NN_COMMUNITY_URL);
		GiveMoneyForSubscribe(() => Application.OpenURL(NN_COMMUNITY_URL));
	}

	public void InstagramLike()
	{
		likedSocialNetwork = SocialNetwork.INSTAGRAM;
		Analytics.LogSocial("Instagram", "Follow", NN_INSTAGRAM_URL);
		GiveMoneyForSubscribe(() => Application.OpenURL(NN_INSTAGRAM_URL));
	}

	public void Thumzap()
	{
		// Turns off the cross-session help flag, then opens the currency purchase screen with
		// EnableThumzap called on it.
		Settings.Profile.CrossSessionData.ThumzupHelpEnabled = false;
		uiManager.Open<VMBuyCurrency>().EnableThumzap();
	}
}
