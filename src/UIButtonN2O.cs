/*
 * A data-bound NGUI button. A press on a locked or disabled button runs onDisabledClick and shows
 * a lock message through the ticker or an alert. Otherwise SetState plays the sound and sets a
 * gradient highlight, and on release dispatches the action that buttonType selects. A static
 * Current field lets only one button be in mid-press at a time, with a 1000 ms timeout. The
 * enabled state comes, in order of precedence, from locked, a bound bool property, or a profile
 * unlock check. A call to SetEnabled pins it to the value given. Update releases a highlight whose
 * mouse or touch input has ended, and marks the press as dragged when a parent list or scroll view
 * is dragging.
 */
using EVTELIX;
using NDataExtensions.StaticBinding;
using EZData;
using UnityEngine;
using Debug = UnityEngine.Debug;
using System;
using System.Collections.Generic;

[RequireComponent(typeof(UIWidget), typeof(BoxCollider))]
public class UIButtonN2O : NguiBindingExtended
{
    /// <summary>
    /// Shared by all buttons: the one currently mid-press, cleared on a normal release.
    /// </summary>
    public static UIButtonN2O Current;
    private static UIButtonN2O selectedButton;
    /// <summary>
    /// Time of the last press by Current, used for the 1000 ms takeover in SetState.
    /// </summary>
    private static DateTime lastCurrentPressDateTime;
    [Inject]
    private Settings settings;
    [Inject]
    private UIManager uiManager;
    [Inject]
    private SystemTools systemTools;
    [Inject]
    private TickersManager tickersManager;
    /// <summary>
    /// Used instead of the serialized colors while TakeDefaultColorsAndDuration is set.
    /// </summary>
    public static Color DefaultColorNormalBack = new Color32(14, 14, 14, 255);
    public static Color DefaultColorPressedBackFirstAndThird = new Color32(124, 142, 148, 255);
    public static Color DefaultColorPressedBackSecond = new Color32(82, 164, 191, 255);
    private UISprite spriteBack;
    [SerializeField]
    private GameObject alertSprite;
    [SerializeField]
    private AudioClip buttonSound;
    [SerializeField]
    private Color ColorNormalBack = DefaultColorNormalBack;
    [SerializeField]
    private Color ColorPressedBackFirstAndThird = DefaultColorPressedBackFirstAndThird;
    [SerializeField]
    private Color ColorPressedBackSecond = DefaultColorPressedBackSecond;
    [SerializeField]
    private Color ColorDisabled = DefaultColorNormalBack;
    [SerializeField]
    private UISprite AlternateBackground;
    [Range(0f, 1f)]
    [SerializeField]
    private float volume = 1f;
    [Range(0f, 2f)]
    [SerializeField]
    private float pitch = 1f;
    [SerializeField]
    private bool HasBackground = true;
    /// <summary>
    /// While true, the color getters return the static defaults and SetColorNormalBack does
    /// nothing.
    /// </summary>
    [SerializeField]
    private bool TakeDefaultColorsAndDuration = true;
    [SerializeField]
    private bool UseDisabledColor = false;
    /// <summary>
    /// Forces the button disabled in SetEnabledInternal and sends presses down the lock-message
    /// path.
    /// </summary>
    public bool locked = false;
    [SerializeField]
    private bool enableBinding = false;
    [SerializeField]
    private bool enableBindingInvert = false;
    [SerializeField]
    private string enableBindingPath = string.Empty;
    public string lockMessageLocalizationKey = string.Empty;
    public bool lockMessageTicker;
    [SerializeField]
    private bool enableUnlock;
    [SerializeField]
    private bool enableUnlockInvert;
    [SerializeField]
    private bool changeAlphaIfLocked = true;
    [SerializeField]
    private EVTELIX.Network.Thrift.Model.UnlockableContent enableUnlockableContent = EVTELIX.Network.Thrift.Model.UnlockableContent.EVENT_GROUP_CAREER;

    [SerializeField]
    private UIButtonN2O.ButtonN2OType buttonType;
    private Property<bool> propertyEnabled = null;
    public List<EventDelegate> onAfterAnimationClick = new List<EventDelegate>();
    public List<EventDelegate> onDisabledClick = new List<EventDelegate>();
    /// <summary>
    /// Set once SetEnabled is called and never cleared here. After that, SetEnabledInternal only
    /// accepts changes toward buttonEnabledExternalValue, so bindings cannot move the state away
    /// from it.
    /// </summary>
    private bool buttonEnabledExternal;
    private bool buttonEnabledExternalValue;
    private bool buttonEnabled = true;

    #region Button checklist drag
    [SerializeField]
    private bool checkListLayoutDrag;
    private bool dragged;
    #endregion

    /// <summary>
    /// With no UISprite on the object, HasBackground is switched off for good, and later calls
    /// return AlternateBackground, which may be null.
    /// </summary>
    private UISprite SpriteBack
    {
        get
        {
            if (!HasBackground)
            {
                return AlternateBackground;
            }
            if (spriteBack == null)
            {
                spriteBack = GetComponent<UISprite>();
                if (spriteBack == null)
                {
                    HasBackground = false;
                }
            }
            return spriteBack;
        }
    }

    public bool IsAlertEnabled
    {
        set
        {
            if (alertSprite != null)
            {
                alertSprite.SetActive(value);
            }
        }
    }

    public bool GameUnLocked
    {
        get;
        private set;
    }

    public Color GetColorNormalBack()
    {
        return TakeDefaultColorsAndDuration ? DefaultColorNormalBack : ColorNormalBack;
    }

    public void SetColorNormalBack(Color value)
    {
        if (!TakeDefaultColorsAndDuration)
        {
            ColorNormalBack = value;
        }
    }

    public Color GetColorPressedBackFirstAndThird()
    {
        return TakeDefaultColorsAndDuration ? DefaultColorPressedBackFirstAndThird : ColorPressedBackFirstAndThird;
    }

    public Color GetColorPressedBackSecond()
    {
        return TakeDefaultColorsAndDuration ? DefaultColorPressedBackSecond : ColorPressedBackSecond;
    }

    #region Binding.

    private readonly List<string> referencedPaths = new List<string>();

    /// <summary>
    /// The same list is cleared and refilled on each get, so a caller holding it sees it change on
    /// the next read.
    /// </summary>
    public override IList<string> ReferencedPaths
    {
        get
        {
            referencedPaths.Clear();

            if (!string.IsNullOrEmpty(Path))
            {
                referencedPaths.Add(Path);
            }

            if (!string.IsNullOrEmpty(enableBindingPath))
            {
                referencedPaths.Add(enableBindingPath);
            }

            return referencedPaths;
        }
    }

    #endregion

    #region Public methods.

    public bool IsEnabled
    {
        get
        {
            return buttonEnabled;
        }
    }

    #endregion

    UISprite hotspotSprite;

    public override void Awake()
    {
        // Injection comes first because later calls such as OnChange read settings.
        DependencyInjector.Inject(this);
        GameObject hotspot = ObjectExtensions.SlowlyGetFirstChildByName(gameObject, "Sprite-Hotspot");
        if (hotspot != null)
        {
            hotspotSprite = hotspot.GetComponent<UISprite>();
        }
        Highlight(false);
        // Computed once here, so a parent list attached later is not detected.
        hasParentListLayout = ParentListLayout != null;
    }
    private void OnEnable()
    {
        // Each enable recomputes the enabled state from the current bindings.
        OnChange();
        if (selectedButton == null)
        {
            selectedButton = this;
        }
    }
    private void OnDisable()
    {
    }

    protected virtual void OnPress(bool isPressed)
    {
        // The action is dispatched only when the last raycast hit this object's own collider.
        OnPressInternal(isPressed, UICamera.lastHit.collider == GetComponent<Collider>());
    }

    private void OnPressInternal(bool isPressed, bool dispatchAction)
    {
        // onDisabledClick runs on both press and release. The key is first tried as a binding
        // path; if no property is found, the key text itself is shown, and only on press.
        if (locked || !buttonEnabled)
        {
            EventDelegate.Execute(onDisabledClick);
            var message = lockMessageLocalizationKey;
            if (!string.IsNullOrEmpty(lockMessageLocalizationKey))
            {
                var messageProperty = StaticPropertyBinding.FindProperty<string>(gameObject, lockMessageLocalizationKey);
                if (messageProperty != null)
                {
                    message = messageProperty.GetValue();
                }
            }
            if (isPressed && !string.IsNullOrEmpty(message))
            {
                NGUITools.PlaySound(buttonSound, volume, pitch);

                if (lockMessageTicker)
                {
                    tickersManager.ShowMessage(message);
                }
                else
                {
                    uiManager.Alert.Message(message);
                }
            }

            return;
        }
        
        if (enabled && !locked && buttonEnabled)
        {
            // Reached only when the button is neither locked nor disabled, so this test adds just
            // the component's enabled flag.
            SetState(isPressed, dispatchAction);
        }
    }

    public void SimulatePress(bool press)
    {
        // Simulated presses always dispatch the action on release.
        OnPressInternal(press, true);
    }

    private void SetState(bool pressed)
    {
        SetState(pressed, false);
    }

    private void SetStateAndDispatchAction(bool pressed)
    {
        SetState(pressed, true);
    }

    private void SetState(bool pressed, bool dispatchAction)
    {
        if (!enabled)
        {
            return;
        }

        //re-entrancy gatekeeping
        if (Current != null && Current != this)
        {
            // Another button's press blocks this one only while it is under 1000 ms old and its
            // widget is visible. An older press is cleared, and an invisible Current is simply
            // replaced below.
            if ((DateTime.Now - lastCurrentPressDateTime).TotalMilliseconds >= 1000)
            {
                //current button has not released click event for 1000 ms (maybe hidden)
                //permit change
                Current = null;
            }
            else if (Current.Widget.isVisible)
            {
                return;
            }
        }

        Current = this;

        if (pressed)
        {
            lastCurrentPressDateTime = DateTime.Now;
            NGUITools.PlaySound(buttonSound, volume, pitch);
        }

        Highlight(pressed);

        if (pressed) //Pressed
        {
            // Each new press clears the drag flag that Update sets.
            dragged = false; //Setting dragged to false, allows us to start dragging with the drag gesture again
        }
        else //Released
        {
            //If the click happened while using a draggableList, check for the dragged variable
            //If the element was dragged, block the click
            if (checkListLayoutDrag && dragged)
                return;

            Current = null;

            if (dispatchAction)
            {
                SendOnAnimated();
            }
        }
    }

    /// <summary>
    /// Pressed uses a two-point vertical gradient, and release turns the gradient off.
    /// IsHighlighted reads that gradient flag as the pressed state.
    /// </summary>
    public void Highlight(bool pressed)
    {
        if (SpriteBack == null)
        {
            return;
        }
        if (pressed)
        {
            SpriteBack.SetGradiented(true, UIWidget.WidgetGradientType.Vertical2Points);
            SpriteBack.color = GetColorPressedBackFirstAndThird();
            SpriteBack.colorSecond = GetColorPressedBackSecond();
        }
        else
        {
            SpriteBack.SetGradiented(false, UIWidget.WidgetGradientType.Vertical2Points);
            SpriteBack.color = GetColorNormalBack();
        }
    }

    #region Drag control

    public bool IsHighlighted()
    {
        return SpriteBack != null && SpriteBack.IsGradiented();
    }

    void Update()
    {
        if (IsHighlighted() && !systemTools.IsGamepadPresent())
        {
            // Parsed as (touch screen and no touches) or (mouse and left button up). The release
            // goes through SetState(false), which never dispatches, so a release that was missed
            // clears the highlight without clicking.
            var stopReleasing = systemTools.IsTouchscreenPresent() && Input.touchCount == 0 ||
                systemTools.IsMousePresent() && !Input.GetMouseButton(0);

            if (stopReleasing)
            {
                SetState(false);
            }
        }

        // Parent list dragging takes priority when a parent list was found in Awake; otherwise the
        // base class ScrollView's dragging is checked.
        if (checkListLayoutDrag)
        {
            //Has parent list
            if (hasParentListLayout)
            {
                NguiLayouts.Lists.NguiLayoutListDraggableAbstract NcheckListLayout = ParentListLayout as NguiLayouts.Lists.NguiLayoutListDraggableAbstract;

                if (NcheckListLayout != null && NcheckListLayout.Dragging)
                    dragged = true;
            } 
            else //No parent list, scrollview instead
            {
                
                UIScrollView ScrollView = this.ScrollView;
                if(ScrollView != null && ScrollView.isDragging)
                    dragged = true;
            }
        }
    }

    #endregion

    #region Binding methods.

    protected override void Bind()
    {
        if (!enableBinding)
        {
            return;
        }
        
        // Registers OnChange for value changes; Unbind removes it.
        propertyEnabled = enableBinding ? StaticPropertyBinding.FindPropertyAndSetOnChange<bool>(gameObject, enableBindingPath, OnChange, false) : null;
    }

    protected override void Unbind()
    {
        if (propertyEnabled != null)
        {
            propertyEnabled.OnChange -= OnChange;
        }
        propertyEnabled = null;
    }

    public void FireOnChange() {
        OnChange ();
    }

    /// <summary>
    /// Skips work while inactive or while the view model is not yet initialized. The sources are
    /// checked in order: locked, then binding, then unlock. If none applies, the state is left as
    /// it is.
    /// </summary>
    protected override void OnChange()
    {
        if (!isActiveAndEnabled)
        {
            return;
        }
        
        if (ViewModel != null && !ViewModel.Initialized)
        {
            return;
        }

        if (locked)
        {
            SetEnabledInternal(false);
        }
        else if (enableBinding)
        {
            // The property is bound lazily if Bind has not run or found nothing yet. A missing
            // property counts as false.
            if (propertyEnabled == null)
            {
                Bind();
            }
            var isEnabled = propertyEnabled != null && propertyEnabled.GetValue();
            // XOR with the invert flag: a true value with invert set disables the button.
            SetEnabledInternal(isEnabled ^ enableBindingInvert);
        }

        else if (enableUnlock)
        {
            // A missing settings object or profile counts as unlocked.
            GameUnLocked = settings == null || settings.Profile == null || settings.Profile.Locks.IsUnlocked(enableUnlockableContent);
            SetEnabledInternal(GameUnLocked ^ enableUnlockInvert);
        }
    }

    void SendOnAnimated()
    {
        if (!enabled)
        {
            //disabled buttons dont respond
            return;
        }

        switch (buttonType)
        {
            case ButtonN2OType.Custom:
                EventDelegate.Execute(onAfterAnimationClick);
                break;
            case ButtonN2OType.BindCommand:
                // The command is first looked up from the button; if that returns false, the same
                // Path is tried as a ScreenController command.
                if (!StaticCommandBinding.FindAndExecuteCommand(gameObject, this, Path))
                {
                    StaticCommandBinding.FindAndExecuteScreenControllerCommand(gameObject, Path);
                }
                break;
            case ButtonN2OType.Back:
                ScreenController.OnBackPressed();
                break;
            default:
                Debug.LogError("UIButtonN2O.SendOnAnimated(): buttonType == " + buttonType + ", go == '" + gameObject.GetFullName() + "'");
                break;
        }
    }

    #endregion 

    #region Button state control.

    /// <summary>
    /// Returns early when nothing changes, so alpha scaling runs only on real transitions. A child
    /// alpha of 1 becomes 0.25 on disable and 1 again on enable.
    /// </summary>
    private void SetEnabledInternal(bool value)
    {
        if (locked)
        {
            value = false;
        }
        if (value == buttonEnabled)
        {
            return;
        }
        if (buttonEnabledExternal && value != buttonEnabledExternalValue)
        {
            return;
        }
        buttonEnabled = value;

        if (UseDisabledColor && SpriteBack != null)
        {
            if (buttonEnabled)
            {
                Highlight(false);
            }
            else
            {
                SpriteBack.color = ColorDisabled;
            }
        }
        if (changeAlphaIfLocked)
        {
            var widgets = ObjectExtensions.SlowlyGetRecoursivelyAllObjectsByType<UIWidget>(this.gameObject, true, false);

            foreach (var child in widgets)
            {
                child.alpha = value ? (child.alpha * 4) : child.alpha / 4;
            }
            if (hotspotSprite != null) {
                // The hotspot alpha is set outright, to 40/255 when enabled and 10/255 when
                // disabled, rather than scaled.
                float color = value ? 40 : 10;
                if (Mathf.Abs (hotspotSprite.color.a - color / 255) > Mathf.Epsilon) {
                    hotspotSprite.color = new Color (hotspotSprite.color.r, hotspotSprite.color.g, hotspotSprite.color.b, color / 255);
                }
            }
        }
    }

    public void SetEnabled(bool value, string messageId = null)
    {
        if (messageId != null)
        {
            // A non-null messageId replaces the lock message key used on later disabled presses.
            lockMessageLocalizationKey = messageId;
        }

        buttonEnabledExternal = true;
        buttonEnabledExternalValue = value;
        SetEnabledInternal(value);
    }

    #endregion
    /// <summary>
    /// Unity serializes enum fields by number, so changing these values would change the type of
    /// existing buttons.
    /// </summary>
    public enum ButtonN2OType
    {
        Custom = 0,
        Back = 1,
        BindCommand = 11
    }

    #region Button checklist drag

    bool hasParentListLayout;
    #endregion
}
