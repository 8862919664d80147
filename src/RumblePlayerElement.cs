/*
 * Draws one player slot in a rumble list: name, VIP frame, country flag, avatar, a min-slot color
 * scheme and an animated emoticon. Init must run first, because it injects the managers and caches
 * the smile's AutoScale and RectTransform that SetSmile uses. UpdateElement then shows or hides
 * the info for a leaderboard entry. Name, flag and avatar are not reloaded while the slot still
 * holds the same user.
 */
using EVTELIX;
using EVTELIX.Network;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class RumblePlayerElement : MonoBehaviour
{
    [Inject]
    private SpriteManager spriteManager;

    [Inject]
    private AvatarLoader avatarLoader;

    [Inject]
    private UIAssetManager uiAssetManager;

    [SerializeField]
    private Text playerName;

    [SerializeField]
    private GameObject vipFrame;

    [SerializeField]
    private Image countryLogo;

    [SerializeField]
    private Image avatar;

    [SerializeField]
    private Color minSlotBackgroundColor;

    [SerializeField]
    private Color minSlotBorderColor;

    [SerializeField]
    private Color defaultBackgroundColor;

    [SerializeField]
    private Color defaultBorderColor;

    [SerializeField]
    private GameObject infoGO;

    [SerializeField]
    private Image smile;

    [SerializeField]
    private Image border;
    [SerializeField]
    private Image background;

    /// <summary>
    /// Last entry shown; used to detect when the same user arrives again.
    /// </summary>
    private EVTELIX.Network.Thrift.Model.LeaderboardEntry entry;
    private AutoScale smileAutoScale;
    private RectTransform smileRectTransform;
    /// <summary>
    /// Starts false, so SetMinSlot(false) on a fresh slot changes nothing and the inspector colors
    /// stay as they are.
    /// </summary>
    private bool isMinSlot;

    public void Init(bool isMinSlot)
    {
        this.Inject();
        smileAutoScale = smile.GetComponent<AutoScale>();
        smileRectTransform = smile.GetComponent<RectTransform>();
        SetMinSlot(isMinSlot);
    }

    public void UpdateElement(EVTELIX.Network.Thrift.Model.RumbleLeaderboardEntry entry, bool showSmile)
    {
        if (entry == null)
        {
            SetEmpty();
        }
        else
        {
            SetInfo(entry);
        }

        // The smile is only set for a non-null entry, and only when requested.
        if (showSmile && entry != null)
        {
            SetSmile((SmileType)entry.EmoticonId, true);
        }
    }

    public void SetMinSlot(bool isMinSlot)
    {
        // Colors are applied only when the flag actually changes.
        if (this.isMinSlot != isMinSlot)
        {
            this.isMinSlot = isMinSlot;
            SetBackGroundColor(isMinSlot);
        }
    }

    public void SetEmpty()
    {
        if (infoGO.activeSelf == true)
        {
            infoGO.SetActive(false);
        }
    }

    public void SetSmile(SmileType smileType, bool showDelay)
    {
        // Ignores NONE and any id at or beyond the number of enum names, which filters raw server
        // ids cast to SmileType.
        if (smileType == SmileType.NONE || (int)smileType >= System.Enum.GetNames(typeof(SmileType)).Length)
        {
            return;
        }

        // With no delay wanted, or when an animation is already running, the animation is stopped
        // and the smile collapsed to zero scale so the new one starts over without delay;
        // otherwise it gets a delay of 1 with a synced random delay.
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

        // The sprite name is the enum member name, looked up in the HUDSmiles atlas.
        smile.sprite = uiAssetManager.LoadSpriteFromAtlas(smileType.ToString(), "HUDSmiles");
        smileAutoScale.Play();
    }

    private void SetInfo(EVTELIX.Network.Thrift.Model.RumbleLeaderboardEntry rumbleEntry)
    {
        // Info is turned on even when the same user returns, which undoes an earlier SetEmpty.
        infoGO.SetActive(true);

        // do not update slot information if entry was already fetched
        if (this.entry != null && rumbleEntry.Entry.UserId == entry.UserId)
        {
            return;
        }

        entry = rumbleEntry.Entry;

        playerName.text = entry.Name;
        vipFrame.SetActive(entry.VipAvatarFrameActive);
        // Country id 0 is passed when the entry has none.
        countryLogo.sprite = spriteManager.GetCountryIcon(entry.__isset.countryId ? entry.CountryId : 0);
        // The avatar arrives through a callback; SetAvatar builds a sprite over the whole texture
        // with a centered pivot.
        avatarLoader.LoadAsync(entry.FacebookId, entry.GoogleId, entry.GravatarId, SetAvatar);
    }

    private void SetBackGroundColor(bool isMinSlot)
    {
        if (isMinSlot == true)
        {
            border.color = minSlotBorderColor;
            background.color = minSlotBackgroundColor;
        }
        else
        {
            border.color = defaultBorderColor;
            background.color = defaultBackgroundColor;
        }
    }

    private void SetAvatar(Texture2D texture)
    {
        // Skips the sprite when no avatar image is assigned.
        if (avatar != null)
        {
            avatar.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        }
    }
}
