using System;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// Fetches the short profiles (the racer cards) of players and keeps them until the cache is
/// cleared, e.g. after a team change.
/// </summary>
public class ShortProfileManager
{
    [Inject]
    private Settings settings;

    [Inject]
    private Client networkClient;

    [Inject]
    private UIManager uiManager;

    private readonly Dictionary<long, GetShortProfileResponse> cache = new Dictionary<long, GetShortProfileResponse>();

    /// <summary>
    /// The player's card and team. A hidden profile, or one that can't be fetched, comes back
    /// without a card. isHidden tells whether the profile is hidden from other players.
    /// </summary>
    public void GetShortProfile(long userId, Action<long, ShortProfile, bool, ShortTeam> onSuccess)
    {
        GetShortProfileResponse cached;
        if (cache.TryGetValue(userId, out cached))
        {
            Answer(userId, cached, onSuccess);
            return;
        }

        networkClient.GetShortProfile(userId, response =>
        {
            cache[userId] = response;
            Answer(userId, response, onSuccess);
        }, exception => onSuccess.Fire(userId, null, true, null));
    }

    private void Answer(long userId, GetShortProfileResponse response, Action<long, ShortProfile, bool, ShortTeam> onSuccess)
    {
        bool isHidden = userId == settings.Profile.Id ? settings.Profile.IsHidden : response.Profile == null;
        onSuccess.Fire(userId, response.Profile, isHidden, response.Team);
    }

    public void ClearCache()
    {
        cache.Clear();
    }

    /// <summary>
    /// Hides the player's own profile from others, or shows it again, for the price.
    /// </summary>
    public void SetProfileVisibility(bool hideProfile, Price price, Action onSuccess)
    {
        networkClient.SetProfileVisibility(hideProfile, price, () =>
        {
            cache.Remove(settings.Profile.Id);
            onSuccess.Fire();
        }, null);
    }

    /// <summary>
    /// Opens the player's card; onProfileHidden runs instead when the profile is hidden.
    /// </summary>
    public void ShowProfileScreen(long userId, Action onProfileHidden = null)
    {
        ProfileShortPopupController.TryToShowShortProfile(uiManager, userId, null, onProfileHidden);
    }

    /// <summary>
    /// Likes another racer's car; onSuccess gets the car's new like count. The owner's cached card
    /// is dropped, as its like counts changed.
    /// </summary>
    public void LikeOppponentCar(long playerCarId, long userId, Action<int> onSuccess, Action<Exception> onFailure)
    {
        networkClient.LikePlayerCar(playerCarId, userId, likes =>
        {
            cache.Remove(userId);
            onSuccess.Fire(likes);
        }, onFailure);
    }
}
