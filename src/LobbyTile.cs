/*
 * Drives one lobby tile's UI. SetTileType fixes its layout size, and the other setters fill in the
 * background, name, info rows with optional timers, a corner mark, lock, broken-car and
 * extend-lock overlays, VIP state, team logo and consumable icon. Most state flags are not stored:
 * they are read back from whether child objects are active. Animations run through a Planimator on
 * the same object, fetched lazily; an idle animation is scheduled on enable and cancelled on
 * disable or unlock. Clicks go to the enabled or disabled callback depending on those flags.
 */
#undef DEBUG_MODE

using EVTELIX.Network.Thrift.Model;
using System;
using UnityEngine;
using UnityEngine.UI;

public class LobbyTile : MonoBehaviour
{
    public enum LobbyTileType
    {
        Small,
        SmallHorizontal,
        SmallVertical,
        Big,
        ExtraBig,
        ExtraSmallHorizontal,
        WideHorizontal,
        BIG_WIDE
    };

    /// <summary>
    /// Sizes as width by height in layout units. 560 is two 275 widths plus 10, and 1130 is two 560
    /// widths plus 10.
    /// </summary>
    public static readonly Vector2 TILE_SMALL_SIZE = new Vector2(275, 140);
    public static readonly Vector2 TILE_SMALL_HORIZONTAL_SIZE = new Vector2(560, 275);
    public static readonly Vector2 TILE_EXTRA_SMALL_HORIZONTAL_SIZE = new Vector2(560, 140);
    public static readonly Vector2 TILE_WIDE_HORIZONTAL_SIZE = new Vector2(1130, 140);
    public static readonly Vector2 TILE_SMALL_VERTICAL_SIZE = new Vector2(275, 560);
    public static readonly Vector2 TILE_BIG_SIZE = new Vector2(560, 560);
    public static readonly Vector2 TILE_EXTRA_BIG_SIZE = new Vector2(846, 560);

    [Serializable]
    private class InfoLine
    {
        [SerializeField]
        private Image image;
        [SerializeField]
        private Text text;
        private LayoutElement imageLayoutElement;

        public string Text
        {
            set
            {
                text.text = value;
            }
        }
        public Sprite Sprite
        {
            set
            {
                image.sprite = value;
            }
        }
        public Timer Timer { get; private set; }
        /// <summary>
        /// Fetched from the icon object on first access and cached.
        /// </summary>
        public LayoutElement SpriteLayoutElement
        {
            get
            {
                if (imageLayoutElement == null)
                {
                    imageLayoutElement = image.GetComponent<LayoutElement>();
                }
                return imageLayoutElement;
            }
        }

        public void SetActive(bool value)
        {
            // Toggles the icon's parent, which holds the whole row, so icon and text hide
            // together.
            image.transform.parent.gameObject.SetActive(value);
        }

        public Timer AttachTimerToText()
        {
            // Adds the Timer only once; later calls return the same component.
            if (Timer == null)
            {
                Timer = text.gameObject.AddComponent<Timer>();
            }
            return Timer;
        }
    }

    [SerializeField]
    private Image backgroundImageBig;
    [SerializeField]
    private Image backgroundImageSmall;
    [SerializeField]
    private string idleAnimation;
    [SerializeField]
    private GameObject mark;
    [SerializeField]
    private Text markText;
    [SerializeField]
    private Image markIcon;
    [SerializeField]
    private string newAnimation;
    [SerializeField]
    private GameObject lockGO;
    [SerializeField]
    private string unlockAnimation;
    [SerializeField]
    private GameObject brokenCarGo;
    [SerializeField]
    private string brokenCarAnimation;
    [SerializeField]
    public GameObject loadingGO;
    [SerializeField]
    private InfoLine[] infoLines;
    [SerializeField]
    private Text tileNameLabel;
    [SerializeField]
    private Material desaturativeMaterial;

    [SerializeField]
    private GameObject newAnimationGO;

    [SerializeField]
    private GameObject extendLockGO;
    [SerializeField]
    private RawImage extendLockImage;

    [SerializeField]
    private Planimator vipStatusPlanimator;
    [SerializeField]
    private Text vipLevelText;

    [SerializeField]
    private Image consumableIcon;

    [SerializeField]
    private TeamLogoController teamLogoController;

    public Button TileButton;

    private LayoutElement layoutElement;
    private Planimator planimator;

    public Action OnEnabledTileClick;
    public Action OnDisabledTileClick;

    public event Action LabelNewHasUpdated;

    public LobbyTileType TileType { get; private set; }

    public bool IsLoading
    {
        // Reports whether the loading overlay's object is active.
        protected get { return loadingGO.activeSelf; }
        set { loadingGO.SetActive(value); }
    }

    public bool IsExtendLocked
    {
        get { return extendLockGO != null && extendLockGO.activeSelf; }
    }

    public bool IsNew
    {
        // True only when the mark is visible and shows the localized "labelNew" text, so a mark
        // with any other label does not count as new.
        get { return mark != null && mark.activeSelf && markText.text.Equals("labelNew".Localize()); }
        set
        {
            // The event fires on every set, even when the value does not change.
            SetTileMark(value, "labelNew");
            LabelNewHasUpdated.Fire();
        }
    }

    public bool IsLocked
    {
        get { return lockGO != null && lockGO.activeSelf; }
        set
        {
            if (lockGO != null)
            {
                lockGO.SetActive(value);
            }
            if (backgroundImageBig != null)
            {
                // A locked tile draws its backgrounds with the desaturating material; null puts
                // back the default material.
                backgroundImageBig.material = value ? desaturativeMaterial : null;
            }
            if (backgroundImageSmall != null)
            {
                backgroundImageSmall.material = value ? desaturativeMaterial : null;
            }
        }
    }

    public bool IsCarBroken
    {
        get { return brokenCarGo != null && brokenCarGo.activeSelf; }
        set
        {
            if (brokenCarGo == null)
            {
                return;
            }
            if (value)
            {
                Planimator.Play(brokenCarAnimation);
            }
            else if (brokenCarGo.activeSelf)
            {
                Planimator.Stop();
            }
            brokenCarGo.SetActive(value);
        }
    }

    private LayoutElement LayoutElement
    {
        get
        {
            if (layoutElement == null)
            {
                layoutElement = GetComponent<LayoutElement>();
            }
            return layoutElement;
        }
    }

    private Planimator Planimator
    {
        get
        {
            if (planimator == null)
            {
                planimator = GetComponent<Planimator>();
            }
            return planimator;
        }
    }

    private void OnEnable()
    {
        // The "new" effect object starts hidden and is shown only while PlayNewAnimation runs.
        if (newAnimationGO != null)
        {
            newAnimationGO.SetActive(false);
        }

        // Each tile draws its own delay of 1 to 10 seconds, so tiles enabled together start at
        // different times. Invoke fires once, so the idle animation runs at most once per enable.
        if (!IsCarBroken)
        {
            Invoke("StartIdleAnim", UnityEngine.Random.Range(1.0f, 10.0f));
        }
    }

    private void OnDisable()
    {
        CancelInvoke("StartIdleAnim");
    }

    private void StartIdleAnim()
    {
        if (Planimator != null && Planimator.ContainsState(idleAnimation))
        {
            // Even when the state exists, it plays only about half the time.
            if (UnityEngine.Random.Range(0.0f, 1.0f) > 0.5f)
            {
                Planimator.Play(idleAnimation);
            }
        }
    }

    /// <summary>
    /// Omitting the image clears the overlay texture.
    /// </summary>
    public void SetExtendLock(bool isLocked, Texture2D image = null)
    {
        extendLockGO.SetActive(isLocked);
        extendLockImage.texture = image;
    }

    public void SetBackground(Sprite sprite)
    {
        // Big and ExtraBig tiles use the big background image; every other type uses the small
        // one. TileType is Small until SetTileType is called.
        if (TileType == LobbyTileType.Big || TileType == LobbyTileType.ExtraBig)
        {
            backgroundImageBig.gameObject.SetActive(true);
            backgroundImageBig.sprite = sprite;
        }
        else
        {
            backgroundImageSmall.gameObject.SetActive(true);
            backgroundImageSmall.sprite = sprite;
        }
    }

    public void PlayNewAnimation(Action onFinished = null)
    {
        newAnimationGO.SetActive(true);
        Planimator.Play(newAnimation, () =>
        {
            newAnimationGO.SetActive(false);
            onFinished.Fire();
        });
    }

    /// <summary>
    /// Does nothing on an unlocked tile. The lock overlay stays visible until the unlock
    /// animation's callback clears it.
    /// </summary>
    public void UnlockAndAnimate()
    {
        if (!IsLocked)
        {
            return;
        }
        // Cancels a pending idle call so it cannot start playing during the unlock animation.
        CancelInvoke("StartIdleAnim");
        Planimator.Play(unlockAnimation, () =>
        {
            IsLocked = false;
            lockGO.SetActive(false);
        });
    }

    public void SetVip(int vipLevel, bool isVipStatusActive)
    {
        // "VipActive" plays only when the level is above zero and the status is active.
        vipStatusPlanimator.Play(vipLevel > 0 && isVipStatusActive ? "VipActive" : "VipNotActive");
        vipLevelText.text = "labelVipLevel".Localize(vipLevel);
    }

    /// <summary>
    /// Turning the mark off returns before the icon and text are touched, so the previous label
    /// stays until the next activation.
    /// </summary>
    public void SetTileMark(bool active, string label = "", bool icon = true)
    {
        if (mark == null)
        {
            return;
        }
        mark.SetActive(active);
        if (!active)
        {
            return;
        }
        if (markIcon != null)
        {
            markIcon.gameObject.SetActive(icon);
        }
        if (markText != null)
        {
            // The label is a localization key, not display text.
            markText.text = label.Localize();
        }
    }

    public void SetTileType(LobbyTileType tileType, bool simpleView = false)
    {
        TileType = tileType;
        Vector2 size = Vector2.zero;

        // Types without a case here keep the zero size.
        switch (TileType)
        {
            case LobbyTileType.Small:
                size = TILE_SMALL_SIZE;
                break;
            case LobbyTileType.SmallHorizontal:
                size = TILE_SMALL_HORIZONTAL_SIZE;
                break;
            case LobbyTileType.SmallVertical:
                size = TILE_SMALL_VERTICAL_SIZE;
                break;
            case LobbyTileType.Big:
                size = TILE_BIG_SIZE;
                break;
            case LobbyTileType.ExtraBig:
                size = TILE_EXTRA_BIG_SIZE;
                break;
            case LobbyTileType.ExtraSmallHorizontal:
                size = TILE_EXTRA_SMALL_HORIZONTAL_SIZE;
                break;
            case LobbyTileType.WideHorizontal:
                size = TILE_WIDE_HORIZONTAL_SIZE;
                break;
        }

        // Min and preferred sizes are set equal so the layout cannot shrink the tile below its
        // type's size. For example, SmallHorizontal gives 560 by 275.
        LayoutElement.preferredWidth = LayoutElement.minWidth = size.x;
        LayoutElement.preferredHeight = LayoutElement.minHeight = size.y;
    }

    public void SetInfoLine(int index, Sprite iconSprite, string text)
    {
        // An out-of-range index is ignored silently.
        if (index < 0 || index >= infoLines.Length)
        {
            return;
        }
        // With neither an icon nor text, the row is hidden.
        if (iconSprite == null && string.IsNullOrEmpty(text))
        {
            infoLines[index].SetActive(false);
        }
        else
        {
            infoLines[index].SetActive(true);
            infoLines[index].Sprite = iconSprite;
            infoLines[index].Text = text;

            // The icon's width follows its sprite's aspect ratio at the row's preferred height.
            // For example, a 64×32 sprite gives aspect 2, so at height 40 the width is 80. With no
            // icon the width is 0.
            float iconAspect = iconSprite != null ? iconSprite.rect.width / iconSprite.rect.height : 0;
            infoLines[index].SpriteLayoutElement.preferredWidth = infoLines[index].SpriteLayoutElement.preferredHeight * iconAspect;
        }
    }

    public void SetTileName(string text, Color color, bool expand)
    {
        if (tileNameLabel == null)
        {
            return;
        }
        tileNameLabel.color = color;
        // Expanded names fill the tile with a 20-unit margin and are centred, at size 80 on Big or
        // ExtraBig tiles and 60 otherwise. Setting the min and max resize sizes to the same value
        // keeps the font at exactly that size.
        if (expand)
        {
            tileNameLabel.fontSize = tileNameLabel.resizeTextMinSize = tileNameLabel.resizeTextMaxSize =
                TileType == LobbyTileType.Big || TileType == LobbyTileType.ExtraBig ? 80 : 60;

            tileNameLabel.rectTransform.anchorMin = Vector2.zero;
            tileNameLabel.rectTransform.anchorMax = Vector2.one;
            tileNameLabel.rectTransform.anchoredPosition = Vector3.zero;
            tileNameLabel.rectTransform.offsetMin = new Vector2(20, 20);
            tileNameLabel.rectTransform.offsetMax = new Vector2(-20, -20);

            tileNameLabel.alignment = TextAnchor.MiddleCenter;
        }
        else
        {
            // Otherwise the name sits in a 60-unit strip along the bottom edge, inset 10 units at
            // each side, left-aligned at size 33.
            tileNameLabel.fontSize = tileNameLabel.resizeTextMinSize = tileNameLabel.resizeTextMaxSize = 33;
            tileNameLabel.rectTransform.anchorMin = Vector2.zero;
            tileNameLabel.rectTransform.anchorMax = new Vector2(1, 0);
            tileNameLabel.rectTransform.position = Vector3.zero;
            tileNameLabel.rectTransform.offsetMin = new Vector2(10, 0);
            tileNameLabel.rectTransform.offsetMax = new Vector2(-10, 60);
            tileNameLabel.alignment = TextAnchor.MiddleLeft;
        }
        tileNameLabel.text = text;
    }

    /// <summary>
    /// Changes only the text and keeps the current colour, size and placement.
    /// </summary>
    public void SetTileName(string text)
    {
        if (tileNameLabel != null)
        {
            tileNameLabel.text = text;
        }
    }

    public void OnClick()
    {
        // Any one of the three blocking states routes the click to the disabled callback.
        if (IsLocked || IsCarBroken || IsExtendLocked)
        {
            OnDisabledTileClick.Fire();
        }
        else
        {
            OnEnabledTileClick.Fire();
        }
    }

    public Timer AttachTimerToInfoLine(int infoLineIndex)
    {
        // No bounds check here: the index must be within infoLines, or the array access throws.
        return infoLines[infoLineIndex].AttachTimerToText();
    }

    public void StopTimers()
    {
        // Only rows that were given a timer through AttachTimerToInfoLine are stopped.
        foreach(var infoLine in infoLines)
        {
            if (infoLine.Timer != null)
            {
                infoLine.Timer.StopAndClear();
            }
        }
    }

    public void ShowTeamLogo(TeamLogo logo)
    {
        if (logo != null)
        {
            // Init runs only when the controller was inactive. While a logo is already shown, a
            // new logo is not passed to it.
            if (!teamLogoController.gameObject.activeSelf)
            {
                teamLogoController.gameObject.SetActive(true);

                teamLogoController.Init(logo);
            }
        }
        else
        {
            teamLogoController.gameObject.SetActive(false);

        }
    }

    public void ShowConsumable(Sprite sprite)
    {
        // A null sprite hides the icon.
        consumableIcon.gameObject.SetActive(sprite != null);

        consumableIcon.sprite = sprite;
    }

}
