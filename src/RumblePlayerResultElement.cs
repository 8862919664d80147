/*
 * Draws one row of a rumble results list: rank, race time, player info, an emoticon for other
 * players and, when prizes are shown, that place's prize with a delayed reveal. Init runs for each
 * row and may run again on the same row. It injects the managers, refreshes static info only when
 * the user changes, and schedules PlayRewardAnimation with a delay that grows with the row index.
 * OnClick opens the player's short profile only on rows initialized with prizes shown. OnDestroy
 * cancels any reveal still pending.
 */
using System;
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.PrizeViewWrappers;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class RumblePlayerResultElement : MonoBehaviour
{
    [Inject]
    private SpriteManager spriteManager;

    [Inject]
    private AvatarLoader avatarLoader;

    [Inject]
    private TickersManager tickersManager;

    [Inject]
    private RumbleEventManager rumbleManager;

    [Inject]
    private RewardsManager rewardsManager;

    [Inject]
    private UIAssetManager uiAssetManager;

    [Inject]
    private ShortProfileManager shortProfileManager;

    [SerializeField]
    private Text playerName;

    [SerializeField]
    private Text raceTime;

    [SerializeField]
    private Text playerPlace;

    [SerializeField]
    private GameObject vipFrame;

    [SerializeField]
    private Image countryLogo;

    [SerializeField]
    private Image avatar;

    [SerializeField]
    private RectTransform prizeRoot;

    [SerializeField]
    private GameObject currentPlayerGO;

    [SerializeField]
    private GameObject rewardAnimation;

    [SerializeField]
    private Image smile;

    [SerializeField]
    private AutoScale smileAutoScale;

    [SerializeField]
    private RectTransform smileRectTransform;

    /// <summary>
    /// Seconds added per row index before the reveal, e.g. index 3 reveals after 1.5.
    /// </summary>
    private const float REWARD_ANIMATION_DELAY = 0.5f;

    /// <summary>
    /// Race time value that the row shows as the DNF label.
    /// </summary>
    private const int TIME_DNF = 2147483646;

    private EVTELIX.Network.Thrift.Model.LeaderboardEntry entry;

    /// <summary>
    /// Copied from showPrizes in Init, so profile clicks work only on rows that show prizes.
    /// </summary>
    private bool allowShowProfile;

    public void Init(EVTELIX.Network.Thrift.Model.RumbleLeaderboardEntry rumbleEntry, bool isPlayer, bool showPrizes, bool shouldOptimize, int index = 0)
    {
        this.Inject();
        allowShowProfile = showPrizes;
        // Name, flag and avatar are reloaded only for a new or different user, compared with the
        // entry stored by the previous Init.
        if (entry == null || rumbleEntry.Entry.UserId != entry.UserId)
        {
            SetStaticInfo(rumbleEntry.Entry, shouldOptimize);
        }

        if (isPlayer == false)
        {
            // The local player's row gets no emoticon.
            SetSmile((SmileType)rumbleEntry.EmoticonId, true);
        }

        // Stored before InstantiateReward runs, because that method reads the rank from this
        // field.
        entry = rumbleEntry.Entry;
        // The rank text is empty when the rank is unset.
        playerPlace.text = entry.__isset.rank ? entry.Rank.ToString() : string.Empty;
        // Positive times are milliseconds shown as seconds with three decimals, e.g. 12345 gives
        // 12.345. The DNF marker gives the localized DNF label, and zero or negative gives "---".
        raceTime.text = entry.TimeInMillis > 0
            ? entry.TimeInMillis == TIME_DNF
                ? "labelRTMDNF".Localize()
                : (entry.TimeInMillis / 1000f).ToLocalizedSec(3)
            : "---";

        currentPlayerGO.SetActive(isPlayer);

        if (showPrizes)
        {
            InstantiateReward(rumbleEntry, index * REWARD_ANIMATION_DELAY);
        }
    }

    public void OnClick()
    {
        if (allowShowProfile == false)
        {
            return;
        }

        // A hidden profile shows a ticker message instead of opening the profile.
        if (entry.HiddenProfile == true)
        {
            tickersManager.ShowMessage("labelTickerProfileHidden");
        }
        else
        {
            shortProfileManager.ShowProfileScreen(entry.UserId);
        }
    }

    public void SetSmile(SmileType smileType, bool showDelay)
    {
        // Filters out NONE and any id at or past the number of enum values.
        if (smileType == SmileType.NONE || (int)smileType >= System.Enum.GetValues(typeof(SmileType)).Length)
        {
            return;
        }

        // Without a delay, or while an animation runs, the animation is stopped and the smile
        // reset to zero scale before replaying; otherwise it waits with a delay of 1 and a synced
        // random delay.
        if (!showDelay || smileAutoScale.Running == true)
        {
            // if animation yielded, don't keep the short delay
            smileAutoScale.delay = 0;
            smileAutoScale.syncRandomDelay = false;
            smileAutoScale.Stop();
            smileRectTransform.localScale = new Vector3(0, 0, 0);
        }
        else
        {
            smileAutoScale.delay = 1;
            smileAutoScale.syncRandomDelay = true;
        }

        smile.sprite = uiAssetManager.LoadSpriteFromAtlas(smileType.ToString(), "HUDSmiles");
        // The sprite is set either way, but the animation only starts when the smile is active in
        // the hierarchy.
        if (smile.gameObject.activeInHierarchy)
        {
            //Fight with scale animation
            smileAutoScale.Play();
        }
    }

    private void OnDestroy()
    {
        // Cancels any PlayRewardAnimation still scheduled by InstantiateReward.
        CancelInvoke();
    }

    private void SetStaticInfo(EVTELIX.Network.Thrift.Model.LeaderboardEntry newEntry, bool shouldOptimize)
    {
        playerName.text = newEntry.Name;
        vipFrame.SetActive(newEntry.VipAvatarFrameActive);
        countryLogo.gameObject.SetActive(true);
        countryLogo.sprite = spriteManager.GetCountryIcon(newEntry.__isset.countryId ? newEntry.CountryId : 0);
        // When optimizing, no avatar is loaded and the image keeps whatever sprite it had.
        if (!shouldOptimize)
        {
            avatarLoader.LoadAsync(newEntry.FacebookId, newEntry.GoogleId, newEntry.GravatarId, SetAvatar);
        }
    }

    private void SetAvatar(Texture2D texture)
    {
        // The avatar object is turned on only once an image has arrived.
        if (avatar.gameObject.activeSelf == false)
        {
            avatar.gameObject.SetActive(true);
        }

        avatar.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
    }

    private void InstantiateReward(EVTELIX.Network.Thrift.Model.RumbleLeaderboardEntry rumbleEntry, float rewardAnimationDelay)
    {
        // Rewards from a previous Init are cleared first, so the root is left empty when no prize
        // applies.
        prizeRoot.DestroyChildren();
        // Looks up the configured prize for this entry's rank in the current rumble.
        var place = rumbleManager.GetRumblePlacePrize(rumbleManager.CurrentRumbleInfo.Rumble, entry.Rank);
        var prize = new EVTELIX.Network.Thrift.Model.Prize();
        // Precedence is the premium bank share, then the regular bank share, then the place's
        // configured prize. With none of these the method returns without spawning or scheduling
        // the reveal.
        if (rumbleEntry.__isset.bankShare && rumbleEntry.BankShare.PremiumAmount > 0)
        {
            prize.PremiumFunds = rumbleEntry.BankShare.PremiumAmount;
        }
        else if (rumbleEntry.__isset.bankShare && rumbleEntry.BankShare.Amount > 0)
        {
            prize.Funds = rumbleEntry.BankShare.Amount;
        }
        else if (place != null && place.Prize != null)
        {
            prize = place.Prize;
        }
        else
        {
            return;
        }
        rewardsManager.SpawnRewards<MiniRewardController>(prize, prizeRoot);
        // Invoke finds the method by name, so PlayRewardAnimation must keep this name.
        Invoke("PlayRewardAnimation", rewardAnimationDelay);
    }

    private void PlayRewardAnimation()
    {
        if (rewardAnimation != null)
        {
            rewardAnimation.SetActive(true);
        }
        // Shows the prizes spawned under the root once the delay has passed.
        prizeRoot.gameObject.SetActive(true);
    }
}
