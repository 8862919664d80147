using System;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using N2O.Util;
using Client = EVTELIX.Network.Client;
using Profile = EVTELIX.Profile;

/// <summary>
/// The player's account: registering, keeping the profile in step with the server, and the
/// profile's own fields.
/// </summary>
public class PlayerManager
{
	[Inject]
	private Settings settings;

	[Inject]
	private Client client;

	[Inject]
	private ErrorHandler errorHandler;

	[Inject]
	private FacebookClient facebookClient;

	protected Settings Settings { get { return settings; } }

	/// <summary>
	/// Registers a new player, makes the new profile the active one, syncs it and then calls
	/// onSuccess. A failure goes to the ErrorHandler, whose retry registers again.
	/// </summary>
	public void RegisterPlayerAndLogin(Action onSuccess, bool nnsInstalled)
	{
		client.RegisterPlayerAndLogin((userId, passwordHash, newProfile, version) =>
		{
			// The client may already have made the profile active, as the offline one does.
			if (settings.Profile == null || settings.Profile.Id != userId)
			{
				settings.Profile = new Profile(settings, userId, passwordHash);
			}
			Sync(onSuccess);
		}, e => errorHandler.Handle(e, () => RegisterPlayerAndLogin(onSuccess, nnsInstalled)), nnsInstalled);
	}

	/// <summary>
	/// Fetches what changed since the profile's version, applies it and saves the settings.
	/// </summary>
	public virtual void Sync(Action onSuccess, Action<Exception> onFailure = null)
	{
		var request = new SyncRequest { ProfileVersion = settings.Profile.Version };
		client.Sync(request, response =>
		{
			if (response.__isset.profile)
			{
				settings.Profile.Update(response.Profile);
			}
			if (response.__isset.playerCars)
			{
				settings.Profile.PlayerCars.Update(response.PlayerCars);
			}
			settings.Persist();
			onSuccess.Fire();
		}, e =>
		{
			errorHandler.Handle(e, () => Sync(onSuccess, onFailure));
			onFailure.Fire(e);
		});
	}

	/// <summary>
	/// Changes the fields set in the request and saves them. The response's profile carries only
	/// the changed fields, so only those are taken.
	/// </summary>
	public void UpdateProfile(UpdateProfileRequest request, Action onSuccess, Action<Exception> onFailure)
	{
		client.UpdateProfile(request, response =>
		{
			var changed = response.Profile;
			if (changed.__isset.username)
			{
				settings.Profile.Username = changed.Username;
			}
			if (changed.__isset.email)
			{
				settings.Profile.Email = changed.Email;
			}
			if (changed.__isset.clan)
			{
				settings.Profile.Clan = changed.Clan;
			}
			settings.Persist();
			onSuccess.Fire();
		}, e =>
		{
			errorHandler.Handle(e);
			onFailure.Fire(e);
		});
	}

	/// <summary>
	/// Joins the player to the clan on the server.
	/// </summary>
	public void SetClan(int clanId, Action onSuccess)
	{
		UpdateProfile(new UpdateProfileRequest { Clan = clanId }, onSuccess, null);
	}

	/// <summary>
	/// Sets a new password. The profile keeps its hash rehashed with the profile id, which is how
	/// a login by name and password checks it, and has a password set from then on (the account
	/// page shows it, and the next change asks for the current one).
	/// </summary>
	public void ChangePassword(string newPassword, string currentPassword, Action onSuccess)
	{
		var request = new UpdateProfileRequest { PasswordHash = Password.HashPassword(newPassword) };
		if (!string.IsNullOrEmpty(currentPassword))
		{
			request.CurrentPasswordHash = Password.HashPassword(currentPassword);
		}
		client.UpdateProfile(request, response =>
		{
			settings.Profile.PasswordHash = Password.RehashPassword(request.PasswordHash, settings.Profile.Id);
			settings.Profile.PasswordSet = true;
			settings.Persist();
			onSuccess.Fire();
		}, e => errorHandler.Handle(e));
	}

	/// <summary>
	/// onSuccess tells whether a recovery mail went out for this name or address.
	/// </summary>
	/// <summary>
	/// The active profile's session ends, as when the player switches to another profile.
	/// </summary>
	public void InvalidateActiveSession()
	{
		client.InvalidateSession();
	}

	/// <summary>
	/// The device's Facebook sign-in ends with the profile being left, so it does not stand for
	/// the next one.
	/// </summary>
	public void LogoutFromFacebook()
	{
		facebookClient.Logout();
	}

	/// <summary>
	/// Signs in to Facebook and links the active profile to the account; onSuccess gets the
	/// Facebook user id. A sign-in that fails goes to the ErrorHandler.
	/// </summary>
	public void ConnectFacebook(Action<string> onSuccess)
	{
		try
		{
			facebookClient.Login((userId, accessToken) =>
			{
				settings.Profile.IsConnectedToFacebook = true;
				settings.Persist();
				onSuccess.Fire(userId);
			});
		}
		catch (EVTELIX.Network.N2OServices.FacebookException e)
		{
			errorHandler.Handle(e);
		}
	}

	public void DisconnectFacebook(Action onSuccess)
	{
		settings.Profile.IsConnectedToFacebook = false;
		settings.Persist();
		onSuccess.Fire();
	}

	/// <summary>
	/// Signs in to Google Play Games and links the active profile to the account; onSuccess gets
	/// the Google user id. A sign-in that fails goes to the ErrorHandler.
	/// </summary>
	public void ConnectGoogle(Action<string> onSuccess)
	{
		UnityEngine.Social.localUser.Authenticate(signedIn =>
		{
			if (!signedIn)
			{
				errorHandler.Handle(new EVTELIX.Network.N2OServices.GoogleLoginException("Google login failed: not signed in"));
				return;
			}
			settings.Profile.IsConnectedToGoogle = true;
			settings.Persist();
			onSuccess.Fire(UnityEngine.Social.localUser.id);
		});
	}

	public void DisconnectGoogle(Action onSuccess)
	{
		settings.Profile.IsConnectedToGoogle = false;
		settings.Persist();
		onSuccess.Fire();
	}

	public void PasswordRecovery(string usernameOrEmail, Action<bool> onSuccess)
	{
		client.PasswordRecovery(usernameOrEmail, onSuccess, e => errorHandler.Handle(e, () => PasswordRecovery(usernameOrEmail, onSuccess)));
	}

	/// <summary>
	/// What liking the game's page on the network pays (once, the first time); nothing where the
	/// game config names no reward.
	/// </summary>
	public Price GetSocialNetworkLikeReward(SocialNetwork network)
	{
		Price reward;
		var rewards = settings.Config.SocialNetworkLikeRewards;
		if (rewards == null || !rewards.TryGetValue(network, out reward))
		{
			return new Price { Amount = 0, PremiumAmount = 0 };
		}
		return reward;
	}

	/// <summary>
	/// Saves the like of the network's page (the server pays its reward) and then calls onSuccess.
	/// </summary>
	public void SavePageLike(SocialNetwork network, Action onSuccess)
	{
		client.SavePageLike(network, () =>
		{
			settings.Persist();
			onSuccess.Fire();
		}, e => errorHandler.Handle(e, () => SavePageLike(network, onSuccess)));
	}

	/// <summary>
	/// Tells the server the tickers the player has seen; onSuccess then drops them here. On an
	/// error, onFailure runs after the error handler.
	/// </summary>
	public void SuppressTickers(List<EVTELIX.Network.Thrift.Model.Ticker> shownTickers, Action onSuccess, Action onFailure = null)
	{
		client.SuppressTickers(shownTickers, onSuccess, e =>
		{
			errorHandler.Handle(e);
			onFailure.FireEvent();
		});
	}
}
