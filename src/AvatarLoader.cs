using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loads racers' avatars from the services they are known by: the Facebook picture, else the
/// Gravatar of their e-mail. Pictures are kept by address once loaded. A racer known by none of
/// them, or whose picture fails to load, has none: onLoaded is not called, and the caller keeps
/// its default picture.
/// </summary>
public class AvatarLoader : MonoBehaviour
{
	private const string FacebookPictureUrl = "https://graph.facebook.com/{0}/picture?width=128&height=128";
	private const string GravatarUrl = "https://www.gravatar.com/avatar/{0}?s=128&d=404";

	[Inject]
	private EVTELIX.Settings settings;

	private readonly Dictionary<string, Texture2D> cache = new Dictionary<string, Texture2D>();

	/// <summary>
	/// The player's own avatar: the Gravatar of the profile's e-mail.
	/// </summary>
	public void LoadAsync(EVTELIX.Profile profile, Action<Texture2D> onLoaded)
	{
		LoadAsync(null, null, GravatarId(profile.Email), onLoaded);
	}

	/// <summary>
	/// Google has no picture address by id, so a Google id alone gives no avatar.
	/// </summary>
	public void LoadAsync(string facebookId, string googleId, string gravatarId, Action<Texture2D> onLoaded)
	{
		var urls = new List<string>();
		if (!string.IsNullOrEmpty(facebookId))
			urls.Add(string.Format(FacebookPictureUrl, facebookId));
		if (!string.IsNullOrEmpty(gravatarId))
			urls.Add(string.Format(GravatarUrl, gravatarId));
		StartCoroutine(Load(urls, onLoaded));
	}

	/// <summary>
	/// A racer's card: the player's own avatar; other racers' short profiles name no service.
	/// </summary>
	public void LoadAsync(long userId, ShortProfile shortProfile, Action<long, Texture2D> onLoaded)
	{
		DependencyInjector.Inject(this);
		if (settings.Profile != null && userId == settings.Profile.Id)
			LoadAsync(settings.Profile, texture => onLoaded(userId, texture));
		else
			onLoaded(userId, null);
	}

	/// <summary>
	/// A racer of a finished race: the player's own avatar, none for the opponents.
	/// </summary>
	public void LoadAsync(FullStatistics statistics, Action<Texture2D> onLoaded)
	{
		DependencyInjector.Inject(this);
		if (settings.Profile != null && statistics.PlayerId == settings.Profile.Id)
			LoadAsync(settings.Profile, onLoaded);
		else
			onLoaded(null);
	}

	/// <summary>
	/// Shows a loaded avatar in the image; none leaves it as it is.
	/// </summary>
	public Action<Texture2D> Apply(RawImage image)
	{
		return texture =>
		{
			if (texture != null && image != null)
				image.texture = texture;
		};
	}

	public void Apply(UITexture target, Texture2D texture, int width, int height)
	{
		target.mainTexture = texture;
		target.width = width;
		target.height = height;
	}

	/// <summary>
	/// Gravatar's id of an e-mail: the MD5 of the trimmed, lower-case address, in hex.
	/// </summary>
	public static string GravatarId(string email)
	{
		if (string.IsNullOrEmpty(email))
			return null;
		using (MD5 md5 = MD5.Create())
		{
			byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(email.Trim().ToLowerInvariant()));
			var hex = new StringBuilder();
			foreach (byte b in hash)
				hex.Append(b.ToString("x2"));
			return hex.ToString();
		}
	}

	private IEnumerator Load(List<string> urls, Action<Texture2D> onLoaded)
	{
		foreach (string url in urls)
		{
			Texture2D texture;
			if (!cache.TryGetValue(url, out texture))
			{
				var www = new WWW(url);
				yield return www;
				if (!string.IsNullOrEmpty(www.error) || www.bytes.Length == 0)
					continue;
				texture = www.texture;
				cache[url] = texture;
			}
			onLoaded.Fire(texture);
			yield break;
		}
	}
}
