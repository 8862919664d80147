using System;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using EVTELIX.Network.N2OServices;
using N2O.Util;
using UnityEngine;
using Client = EVTELIX.Network.Client;
using Profile = EVTELIX.Profile;

/// <summary>
/// Logs the player in: the active profile, a stored profile by name and password, or a newly
/// registered player. A new profile lands on the first-car screen of the garage, a returning one
/// in the lobby.
/// </summary>
public class LoginManager
{
	[Inject]
	private Settings settings;

	[Inject]
	private UIManager uiManager;

	[Inject]
	private PlayerManager playerManager;

	[Inject]
	private ErrorHandler errorHandler;

	[Inject]
	private Client client;

	[Inject]
	private SystemTools systemTools;

	[Inject]
	private FacebookClient facebookClient;

	[Inject]
	private HuaweiLoginHelper huaweiLoginHelper;

	protected Settings Settings { get { return settings; } }
	protected UIManager UiManager { get { return uiManager; } }
	protected PlayerManager PlayerManager { get { return playerManager; } }

	/// <summary>
	/// Set when the player turned down the privacy policy at login, until a later login is
	/// agreed.
	/// </summary>
	public bool PrivacyPolicyRejected { get; private set; }

	/// <summary>
	/// Logs in again with the stored active profile. With none, the game starts at the race
	/// tutorial, as on a first launch.
	/// </summary>
	public virtual void LoginActiveProfile()
	{
		var profile = settings.Profile;
		if (profile == null)
		{
			uiManager.LoadRaceTutorial();
			return;
		}
		client.Login(profile.Id, profile.PasswordHash, (newProfile, version) => playerManager.Sync(LoadCurrentScene, OnFail), e =>
		{
			errorHandler.Handle(e, LoginActiveProfile);
			OnFail(e);
		});
	}

	/// <summary>
	/// Logs in to a profile stored on this device by its name and password. An unknown name or
	/// a wrong password is refused through the ErrorHandler and onFailure, and the active profile
	/// stays as it was.
	/// </summary>
	public virtual void LoginExistingProfile(string username, string password, Action onSuccess, Action<Exception> onFailure)
	{
		var profile = settings.Profiles.FirstOrDefault(p => p.Username == username);
		if (profile == null)
		{
			Refuse(ResponseError.USERNAME_UNKNOWN, onFailure);
			return;
		}
		// Stored hashes are the password's hash rehashed with the profile id.
		byte[] passwordHash = Password.RehashPassword(Password.HashPassword(password), profile.Id);
		if (!passwordHash.SequenceEqual(profile.PasswordHash))
		{
			Refuse(ResponseError.AUTHENTICATION_ERROR, onFailure);
			return;
		}
		settings.Profile = profile;
		client.Login(profile.Id, profile.PasswordHash, (newProfile, version) => playerManager.Sync(() =>
		{
			uiManager.LoadScene<LobbyScreen>(SceneName.Lobby, null);
			onSuccess.Fire();
		}, onFailure), e =>
		{
			errorHandler.Handle(e);
			OnFail(e);
			onFailure.Fire(e);
		});
	}

	private void Refuse(ResponseError error, Action<Exception> onFailure)
	{
		var exception = new ClientServerException(error);
		errorHandler.Handle(exception);
		onFailure.Fire(exception);
	}

	public void RegisterPlayerAndLogin()
	{
		RegisterPlayerAndLogin(null);
	}

	/// <summary>
	/// Registers a new player, who starts on the garage's first-car screen; onSuccess runs after
	/// that scene is asked for.
	/// </summary>
	public virtual void RegisterPlayerAndLogin(Action onSuccess)
	{
		playerManager.RegisterPlayerAndLogin(() =>
		{
			uiManager.LoadScene<FirstCarController>(SceneName.Garage, null);
			onSuccess.Fire();
		}, systemTools.IsNNSAppInstalled());
	}

	/// <summary>
	/// Signs in to Facebook and logs in to the profile tied to that account; onSuccess tells
	/// whether the profile is new.
	/// </summary>
	public void LoginFacebook(Action<bool> onSuccess, Action onFailure)
	{
		try
		{
			facebookClient.Login((userId, accessToken) => LoginWith(new LoginRequest { FacebookAccessToken = accessToken }, onSuccess, onFailure));
		}
		catch (FacebookException e)
		{
			errorHandler.Handle(e);
			onFailure.Fire();
		}
	}

	/// <summary>
	/// Google Play Games signs the player in as the platform's social user.
	/// </summary>
	public void LoginGoogle(Action<bool> onSuccess, Action onFailure)
	{
		LoginSocialUser(id => new LoginRequest { GooglePlayId = id }, new GoogleLoginException("Google login failed: not signed in"), onSuccess, onFailure);
	}

	/// <summary>
	/// On Huawei devices the Huawei ID signs the player in as the platform's social user.
	/// </summary>
	public void LoginHuaweiId(Action<bool> onSuccess, Action onFailure)
	{
		if (!huaweiLoginHelper.IsHMSLoginAvaliable)
		{
			onFailure.Fire();
			return;
		}
		LoginSocialUser(id => new LoginRequest { HuaweiId = id }, new Exception("Huawei ID login failed: not signed in"), onSuccess, onFailure);
	}

	private void LoginSocialUser(Func<string, LoginRequest> request, Exception notSignedIn, Action<bool> onSuccess, Action onFailure)
	{
		Social.localUser.Authenticate(signedIn =>
		{
			if (signedIn)
			{
				LoginWith(request(Social.localUser.id), onSuccess, onFailure);
			}
			else
			{
				errorHandler.Handle(notSignedIn);
				onFailure.Fire();
			}
		});
	}

	/// <summary>
	/// Logs in to the profile the server finds for the request, making it the active one.
	/// </summary>
	private void LoginWith(LoginRequest request, Action<bool> onSuccess, Action onFailure)
	{
		client.Login(request, (userId, passwordHash, newProfile, version) =>
		{
			settings.Profile = settings.GetProfile(userId) ?? new Profile(settings, userId, passwordHash);
			playerManager.Sync(() => onSuccess.Fire(newProfile), e => onFailure.Fire());
		}, e =>
		{
			errorHandler.Handle(e);
			OnFail(e);
			onFailure.Fire();
		}, OnPrivacyPolicyError);
	}

	/// <summary>
	/// The scene a logged-in player goes to.
	/// </summary>
	public void LoadCurrentScene()
	{
		uiManager.LoadScene(SceneName.Lobby);
	}

	/// <summary>
	/// Asks the player to agree to the privacy policy in settings; agreeing sends the login
	/// again, refusing ends it with PRIVACY_POLICY_NOT_AGREED.
	/// </summary>
	protected void OnPrivacyPolicyError(LoginRequest request, Action<long, byte[], bool, string> onSuccess, Action<Exception> onFailure)
	{
		uiManager.Alert.Confirm("labelPrivacyPolicyAgree", "buttonLabelAgree", () =>
		{
			PrivacyPolicyRejected = false;
			client.Login(request, onSuccess, onFailure, OnPrivacyPolicyError);
		}, "buttonLabelCancel", () =>
		{
			PrivacyPolicyRejected = true;
			onFailure.Fire(new ClientServerException(ResponseError.PRIVACY_POLICY_NOT_AGREED));
		});
	}

	/// <summary>
	/// A login that did not get through leaves the player where they were: the loading view
	/// goes. The error itself is reported by whoever met it.
	/// </summary>
	protected void OnFail(Exception exception = null)
	{
		uiManager.Loading.Hide();
	}
}
