using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using Thrift.Collections;
using Profile = EVTELIX.Profile;

/// <summary>
/// OfflineClient's answers to a like of the game's social pages and to a login by a social account.
/// </summary>
public partial class OfflineClient
{
	/// <summary>
	/// A login by the device's Facebook or Google Play account logs in to the stored profile linked
	/// to that account; with none linked, a new player is registered and linked to it. Other logins
	/// go as the client sends them.
	/// </summary>
	public override void Login(LoginRequest request, Action<long, byte[], bool, string> onSuccess, Action<Exception> onFailure, Action<LoginRequest, Action<long, byte[], bool, string>, Action<Exception>> onPrivacyPolicyError)
	{
		bool facebook = request.__isset.facebookAccessToken;
		if (!facebook && !request.__isset.googlePlayId)
		{
			base.Login(request, onSuccess, onFailure, onPrivacyPolicyError);
			return;
		}
		Profile linked = settings_.Profiles.FirstOrDefault(p => facebook ? p.IsConnectedToFacebook : p.IsConnectedToGoogle);
		if (linked == null)
		{
			RegisterPlayerAndLogin((userId, passwordHash, newProfile, version) =>
			{
				settings_.Profile.IsConnectedToFacebook = facebook;
				settings_.Profile.IsConnectedToGoogle = !facebook;
				onSuccess(userId, passwordHash, newProfile, version);
			}, onFailure, false);
			return;
		}
		StartSession(linked.Id);
		onSuccess(linked.Id, linked.PasswordHash, false, string.Empty);
	}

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
