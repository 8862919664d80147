using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using Thrift.Collections;
using Profile = EVTELIX.Profile;

/// <summary>
/// OfflineClient's answer to a like of the game's social pages.
/// </summary>
public partial class OfflineClient
{
	/// <summary>
	/// The first like of a network pays its reward from the game config; the network joins the
	/// profile's likes. A second like of it changes nothing.
	/// </summary>
	public override void SavePageLike(SocialNetwork network, Action onSuccess, Action<Exception> onFailure)
	{
		Profile profile = settings_.Profile;
		if (!profile.IsSubscribed(network))
		{
			if (profile.Thrift.SocialNetworkLikes == null)
				profile.Thrift.SocialNetworkLikes = new SocialNetworkLikes();
			if (profile.Thrift.SocialNetworkLikes.Networks == null)
				profile.Thrift.SocialNetworkLikes.Networks = new THashSet<SocialNetwork>();
			profile.Thrift.SocialNetworkLikes.Networks.Add(network);
			Price reward;
			Dictionary<SocialNetwork, Price> rewards = settings_.Config.SocialNetworkLikeRewards;
			if (rewards != null && rewards.TryGetValue(network, out reward))
			{
				profile.Funds += reward.Amount;
				profile.PremiumFunds += reward.PremiumAmount;
			}
			UpdateProfile(profile, profile.Thrift, null, null);
		}
		onSuccess();
	}
}
