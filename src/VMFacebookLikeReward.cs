/*
 * Thank-you screen shown after a social follow. The static SocialNetwork is set by the follow
 * screen before it opens this one, and it chooses both the premium amount shown and the thank-you
 * label key.
 */
using EVTELIX.Network.Thrift.Model;

public class VMFacebookLikeReward : DeprecatedViewModelAbstract
{
	public static SocialNetwork SocialNetwork = SocialNetwork.FACEBOOK;

	//
	//	Dependencies
	//
	[Inject] private PlayerManager playerManager;

	//
	//	Properties
	//
	public int Amount
	{
		get { return playerManager.GetSocialNetworkLikeReward(SocialNetwork).PremiumAmount; }
	}

	public string Message
	{
		get
		{
			// Twitter and Instagram share one label key, and any other network gives an empty key.
			switch (SocialNetwork)
			{
				case SocialNetwork.FACEBOOK:
					return "labelFbThankYou";
				case SocialNetwork.YOUTUBE:
					return "labelYtThankYou";
				case SocialNetwork.TWITTER:
				case SocialNetwork.INSTAGRAM:
					return "labelTwThankYou";
				default:
					return string.Empty;
			}
		}
	}

	//
	//	Application lifecycle
	//
	public override void OnBackPressed()
	{
		Close();
	}

	//
	//	Manipulation
	//
	public void Close()
	{
		// Closing always returns to the follow screen.
		CloseScreen(() => uiManager.Open<VMFollowUsScreen>());
	}
}
