using System;
using EVTELIX.Network.N2OServices;
using UnityEngine;

/// <summary>
/// The player's Facebook account: sign-in, the fan page and sharing screenshots. It goes through
/// the Facebook SDK, and where the SDK has signed no one in, each request fails with a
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
		throw new FacebookException("Facebook login failed: not signed in");
	}

	/// <summary>
	/// Signs the device out of Facebook. The SDK here signs no one in, so no session is left to
	/// end.
	/// </summary>
	public virtual void Logout()
	{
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
			Login((userId, accessToken) => onSuccess.Fire());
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
