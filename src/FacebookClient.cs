using System;
using EVTELIX.Network.N2OServices;
using Facebook.Unity;
using UnityEngine;

/// <summary>
/// The player's Facebook account: sign-in, the fan page and sharing screenshots. It goes through
/// the Facebook SDK, and where the SDK signs no one in or refuses a post, the request fails with a
/// FacebookException.
/// </summary>
public class FacebookClient
{
	public const string URL = "https://www.facebook.example/racing";

	[Inject]
	private ErrorHandler errorHandler;

	/// <summary>
	/// Signs in and passes the Facebook user id and access token to onSuccess. Throws a
	/// FacebookException when the SDK signs no one in.
	/// </summary>
	public virtual void Login(Action<string, string> onSuccess)
	{
		FB.LogInWithPublishPermissions(new[] { "publish_actions" }, result =>
		{
			if (result.AccessToken == null)
			{
				throw new FacebookException("Facebook login failed: " + result.Error);
			}
			onSuccess(result.AccessToken.UserId, result.AccessToken.TokenString);
		});
	}

	/// <summary>
	/// Signs the device out of Facebook.
	/// </summary>
	public virtual void Logout()
	{
		FB.LogOut();
	}

	public void OpenFanPage()
	{
		Application.OpenURL(URL);
	}

	/// <summary>
	/// Posts the screenshot (PNG bytes) to the player's timeline. A failure goes to onFailure, or
	/// to the ErrorHandler when there is none.
	/// </summary>
	public void ShareImage(byte[] screenshot, Action onSuccess, Action<Exception> onFailure = null)
	{
		try
		{
			Login((userId, accessToken) => FB.PostPhoto(screenshot, result =>
			{
				if (!string.IsNullOrEmpty(result.Error))
				{
					throw new FacebookException("Facebook share failed: " + result.Error);
				}
				onSuccess.Fire();
			}));
		}
		catch (FacebookException e)
		{
			if (onFailure != null)
			{
				onFailure(e);
			}
			else
			{
				errorHandler.Handle(e);
			}
		}
	}
}
