// Stands in for the Facebook SDK (Facebook.Unity): it signs in this device's own user (a made-up
// id named after the device, no real account) and keeps the photos posted in memory; nothing
// reaches Facebook.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string Error { get; }
    }

    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    public interface IGraphResult : IResult
    {
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; internal set; }
        public string UserId { get; internal set; }
        public string TokenString { get; internal set; }
    }

    class Result : ILoginResult, IGraphResult
    {
        public string Error { get; set; }
        public AccessToken AccessToken { get; set; }
    }

    /// <summary>The SDK's entry point: sign-in and the player's photos.</summary>
    public static class FB
    {
        /// <summary>The photos posted to the signed-in user's timeline (PNG bytes).</summary>
        public static readonly List<byte[]> Photos = new List<byte[]>();

        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

        /// <summary>Signs in the device's user at once, granting the permissions asked for.</summary>
        public static void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            string userId = "device-" + SystemInfo.deviceUniqueIdentifier;
            AccessToken.CurrentAccessToken = new AccessToken { UserId = userId, TokenString = "token-" + userId };
            Debug.Log("Facebook: signed in as " + userId);
            callback(new Result { AccessToken = AccessToken.CurrentAccessToken });
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
        }

        /// <summary>Posts the photo to the signed-in user's timeline (the Graph API's me/photos); without a sign-in it is refused.</summary>
        public static void PostPhoto(byte[] photo, FacebookDelegate<IGraphResult> callback)
        {
            if (!IsLoggedIn)
            {
                callback(new Result { Error = "not signed in" });
                return;
            }
            Photos.Add(photo);
            Debug.Log("Facebook: " + AccessToken.CurrentAccessToken.UserId + " posted a photo of " + photo.Length + " bytes");
            callback(new Result());
        }
    }
}
