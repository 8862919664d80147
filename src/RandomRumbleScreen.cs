using UnityEngine;
using EVTELIX.Network.Thrift.Model;
using static TransformExtensions;

/// <summary>
/// Lists one group card per rumble in the current set.
/// </summary>
public class RandomRumbleScreen : PlanimatedScreen
{
    [Inject] RumbleEventManager rumbleManager;
    [Inject] PriceManager priceManager;

    [SerializeField] RectTransform groupsRoot;
    [SerializeField] RandomRumbleGroupElement groupPrefab;

    protected override void OnStart()
    {
        Init();
    }

    void Init()
    {
        this.Inject();
        var rumbleSet = rumbleManager.CurrentRumbleSet;
        foreach (var rumble in rumbleSet.Rumbles)
        {
            var element = Instantiate(groupPrefab, groupsRoot);
            element.Init(rumble, EnterRumble);
        }
    }

    /// <summary>
    /// Back goes to the lobby's greeting where the screen stands alone in the lobby (brought back
    /// from a race by the briefing's refund), else it closes.
    /// </summary>
    public override void OnBackPressed()
    {
        if (SceneExtensions.IsLobbyScene() && !uiManager.IsViewExists<LobbyScreen>())
            CloseScreen(() => uiManager.Open<LobbyScreen>());
        else
            base.OnBackPressed();
    }

    void EnterRumble(Rumble rumble)
    {
        // Funds are checked before the enter request. The briefing opens with the server's enter
        // response.
        priceManager.CheckFunds(rumble.ParticipationCost,
                                () => rumbleManager.SendEnterRumbleRequest(rumble, r => uiManager.Open<RandomRumbleBriefingScreen>().Init(r)));

    }
}
