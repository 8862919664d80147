// Stand-in for Unity's uGUI: the controls. A value set runs the control's listeners as in Unity;
// presses come only from callers (the host passes a player's presses through the screens' commands).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [Serializable]
    public struct ColorBlock
    {
public Color normalColor { get; set; }
public Color highlightedColor { get; set; }
public Color pressedColor { get; set; }
public Color disabledColor { get; set; }
public float colorMultiplier { get; set; }
public float fadeDuration { get; set; }
        public static ColorBlock defaultColorBlock
        {
            get { return new ColorBlock { normalColor = Color.white, highlightedColor = new Color(0.96f, 0.96f, 0.96f), pressedColor = new Color(0.78f, 0.78f, 0.78f), disabledColor = new Color(0.78f, 0.78f, 0.78f, 0.5f), colorMultiplier = 1f, fadeDuration = 0.1f }; }
        }
    }

    [Serializable]
    public struct Navigation
    {
        public enum Mode { None = 0, Horizontal = 1, Vertical = 2, Automatic = 3, Explicit = 4 }
public Mode mode { get; set; }
public Selectable selectOnUp { get; set; }
public Selectable selectOnDown { get; set; }
public Selectable selectOnLeft { get; set; }
public Selectable selectOnRight { get; set; }
        public static Navigation defaultNavigation { get { return new Navigation { mode = Mode.Automatic }; } }
    }

    [Serializable]
    public struct SpriteState
    {
public Sprite highlightedSprite { get; set; }
public Sprite pressedSprite { get; set; }
public Sprite disabledSprite { get; set; }
    }

    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, ISelectHandler, IDeselectHandler
    {
        public enum Transition { None, ColorTint, SpriteSwap, Animation }
        [SerializeField] bool interactableValue = true;
        public bool interactable { get { return interactableValue; } set { interactableValue = value; } }
        [field: SerializeField] public Transition transition { get; set; } = Transition.ColorTint;
        [field: SerializeField] public Graphic targetGraphic { get; set; }
        public Image image { get { return targetGraphic as Image; } set { targetGraphic = value; } }
        [field: SerializeField] public ColorBlock colors { get; set; } = ColorBlock.defaultColorBlock;
        [field: SerializeField] public SpriteState spriteState { get; set; }
        [field: SerializeField] public Navigation navigation { get; set; } = Navigation.defaultNavigation;

        /// <summary>Interactable here and in every canvas group above that does not ignore its parents.</summary>
        public virtual bool IsInteractable()
        {
            if (!interactableValue) return false;
            foreach (var g in GetComponentsInParent<CanvasGroup>())
            {
                if (!g.interactable) return false;
                if (g.ignoreParentGroups) break;
            }
            return true;
        }
        protected bool IsPressed() { return pressed; }
        bool pressed;
        public virtual void Select() { if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject); }
        public virtual void OnPointerDown(PointerEventData eventData) { if (IsInteractable()) pressed = true; }
        public virtual void OnPointerUp(PointerEventData eventData) { pressed = false; }
        public virtual void OnSelect(BaseEventData eventData) { }
        public virtual void OnDeselect(BaseEventData eventData) { }
        /// <summary>
        /// Returns the explicit neighbour whatever the mode; Unity does so only in Explicit mode
        /// and otherwise searches by position.
        /// </summary>
        public Selectable FindSelectableOnUp() { return navigation.selectOnUp; }
        public Selectable FindSelectableOnDown() { return navigation.selectOnDown; }
        public Selectable FindSelectableOnLeft() { return navigation.selectOnLeft; }
        public Selectable FindSelectableOnRight() { return navigation.selectOnRight; }
    }

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        [field: SerializeField] public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
        void Press() { if (IsActive() && IsInteractable()) onClick.Invoke(); }
        public virtual void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) Press(); }
        public virtual void OnSubmit(BaseEventData eventData) { Press(); }
    }

    public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public enum ToggleTransition { None, Fade }
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        [SerializeField] bool on;
        [SerializeField] ToggleGroup groupValue;
        [field: SerializeField] public ToggleTransition toggleTransition { get; set; } = ToggleTransition.Fade;
        [field: SerializeField] public Graphic graphic { get; set; }
        [field: SerializeField] public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
        public ToggleGroup group
        {
            get { return groupValue; }
            set { groupValue?.UnregisterToggle(this); groupValue = value; if (value != null) { value.RegisterToggle(this); if (on) value.NotifyToggleOn(this); } }
        }
        public bool isOn { get { return on; } set { Set(value, true); } }
        protected override void OnEnable() { base.OnEnable(); groupValue?.RegisterToggle(this); }
        public void SetIsOnWithoutNotify(bool value) { Set(value, false); }
        void Set(bool value, bool notify)
        {
            if (on == value) return;
            if (groupValue != null && !value && !groupValue.allowSwitchOff && !groupValue.AnyOtherOn(this) && isActiveAndEnabled) return;
            on = value;
            if (on && groupValue != null) groupValue.NotifyToggleOn(this);
            // Sets the alpha at once; Unity fades it over 0.1 s when toggleTransition is Fade.
            if (graphic != null) graphic.canvasRenderer.SetAlpha(on ? 1f : 0f);
            if (notify) onValueChanged.Invoke(on);
        }
        public virtual void OnPointerClick(PointerEventData eventData) { if (IsActive() && IsInteractable()) isOn = !isOn; }
        public virtual void OnSubmit(BaseEventData eventData) { if (IsActive() && IsInteractable()) isOn = !isOn; }
    }

    public class ToggleGroup : UIBehaviour
    {
        readonly List<Toggle> toggles = new List<Toggle>();
        [field: SerializeField] public bool allowSwitchOff { get; set; }
        internal void RegisterToggle(Toggle t) { if (!toggles.Contains(t)) toggles.Add(t); }
        public void UnregisterToggle(Toggle t) { toggles.Remove(t); }
        internal bool AnyOtherOn(Toggle t) { return toggles.Any(x => x != t && x.isOn); }
        public void NotifyToggleOn(Toggle toggle) { foreach (var t in toggles.ToArray()) if (t != toggle) t.isOn = false; }
        public bool AnyTogglesOn() { return toggles.Any(t => t.isOn); }
        public IEnumerable<Toggle> ActiveToggles() { return toggles.Where(t => t.isOn); }
        public void SetAllTogglesOff() { bool keep = allowSwitchOff; allowSwitchOff = true; foreach (var t in toggles.ToArray()) t.isOn = false; allowSwitchOff = keep; }
    }

    public class Slider : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        [SerializeField] float valueField;
        [field: SerializeField] public float minValue { get; set; }
        [field: SerializeField] public float maxValue { get; set; } = 1f;
        [field: SerializeField] public bool wholeNumbers { get; set; }
        [field: SerializeField] public Direction direction { get; set; }
        [field: SerializeField] public RectTransform fillRect { get; set; }
        [field: SerializeField] public RectTransform handleRect { get; set; }
        [field: SerializeField] public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public float value { get { return valueField; } set { Set(value, true); } }
        public void SetValueWithoutNotify(float v) { Set(v, false); }
        public float normalizedValue { get { return Mathf.Approximately(minValue, maxValue) ? 0f : Mathf.InverseLerp(minValue, maxValue, value); } set { value = Mathf.Lerp(minValue, maxValue, value); } }
        /// <summary>
        /// No fill or handle is moved here; Unity also repositions fillRect and handleRect.
        /// </summary>
        void Set(float v, bool notify)
        {
            v = Mathf.Clamp(v, minValue, maxValue);
            if (wholeNumbers) v = Mathf.Round(v);
            if (valueField == v) return;
            valueField = v;
            if (notify) onValueChanged.Invoke(v);
        }
    }

    public class Scrollbar : Selectable
    {
        [Serializable] public class ScrollEvent : UnityEvent<float> { }
        [SerializeField] float valueField;
        [field: SerializeField] public float size { get; set; } = 0.2f;
        [field: SerializeField] public int numberOfSteps { get; set; }
        [field: SerializeField] public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();
        /// <summary>
        /// numberOfSteps is ignored here; Unity snaps the value to that many steps when it is above
        /// 1.
        /// </summary>
        public float value { get { return valueField; } set { float v = Mathf.Clamp01(value); if (v == valueField) return; valueField = v; onValueChanged.Invoke(v); } }
    }

    public class InputField : Selectable, ISubmitHandler
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum InputType { Standard, AutoCorrect, Password }
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        [SerializeField] string textValue = "";
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
        public OnValidateInput onValidateInput { get; set; }
        [field: SerializeField] public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        [field: SerializeField] public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        [field: SerializeField] public Text textComponent { get; set; }
        [field: SerializeField] public Graphic placeholder { get; set; }
        [field: SerializeField] public int characterLimit { get; set; }
        [field: SerializeField] public ContentType contentType { get; set; }
        [field: SerializeField] public InputType inputType { get; set; }
        [field: SerializeField] public LineType lineType { get; set; }
        [field: SerializeField] public TouchScreenKeyboardType keyboardType { get; set; }
        [field: SerializeField] public bool readOnly { get; set; }
        public bool isFocused { get; private set; }
        [field: SerializeField] public bool shouldHideMobileInput { get; set; }
        public string text
        {
            get { return textValue; }
            set
            {
                string v = value ?? "";
                if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
                if (v == textValue) return;
                textValue = v;
                if (textComponent != null) textComponent.text = contentType == ContentType.Password ? new string('*', v.Length) : v;
                onValueChanged.Invoke(v);
            }
        }
        public void ActivateInputField() { isFocused = true; }
        public void DeactivateInputField() { if (!isFocused) return; isFocused = false; onEndEdit.Invoke(textValue); }
        public void OnSubmit(BaseEventData eventData) { DeactivateInputField(); }
        public void ForceLabelUpdate() { if (textComponent != null) textComponent.text = textValue; }
    }

    public class Dropdown : Selectable
    {
        [Serializable] public class DropdownEvent : UnityEvent<int> { }
        [Serializable] public class OptionData { [field: SerializeField] public string text { get; set; } [field: SerializeField] public Sprite image { get; set; } public OptionData(string text) { this.text = text; } }
        [SerializeField] int valueField;
        [field: SerializeField] public List<OptionData> options { get; set; } = new List<OptionData>();
        [field: SerializeField] public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();
        public int value { get { return valueField; } set { int v = Mathf.Clamp(value, 0, Math.Max(options.Count - 1, 0)); if (v == valueField) return; valueField = v; onValueChanged.Invoke(v); } }
        public void AddOptions(List<string> items) { options.AddRange(items.Select(s => new OptionData(s))); }
        public void ClearOptions() { options.Clear(); valueField = 0; }
        /// <summary>
        /// Empty here, so no caption is written; Unity copies the chosen option's text and image to
        /// the caption.
        /// </summary>
        public void RefreshShownValue() { }
    }

    /// <summary>A scrolled view: its content moves within the viewport; positions run 0 to 1.</summary>
    public class ScrollRect : UIBehaviour
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
        [field: SerializeField] public RectTransform content { get; set; }
        [field: SerializeField] public RectTransform viewport { get; set; }
        [field: SerializeField] public bool horizontal { get; set; } = true;
        [field: SerializeField] public bool vertical { get; set; } = true;
        [field: SerializeField] public MovementType movementType { get; set; } = MovementType.Elastic;
        [field: SerializeField] public float elasticity { get; set; } = 0.1f;
        [field: SerializeField] public bool inertia { get; set; } = true;
        [field: SerializeField] public float decelerationRate { get; set; } = 0.135f;
        [field: SerializeField] public float scrollSensitivity { get; set; } = 1f;
        [field: SerializeField] public Scrollbar horizontalScrollbar { get; set; }
        [field: SerializeField] public Scrollbar verticalScrollbar { get; set; }
        public Vector2 velocity { get; set; }
        [field: SerializeField] public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

        RectTransform View { get { return viewport ?? transform as RectTransform; } }
        Vector2 Slack(int axis) { return new Vector2(content == null || View == null ? 0 : content.rect.size[axis] - View.rect.size[axis], 0); }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { SetNormalized(0, value.x); SetNormalized(1, value.y); }
        }
        public float horizontalNormalizedPosition { get { return GetNormalized(0); } set { SetNormalized(0, value); } }
        public float verticalNormalizedPosition { get { return GetNormalized(1); } set { SetNormalized(1, value); } }

        float GetNormalized(int axis)
        {
            float slack = Slack(axis).x;
            if (slack <= 0f) return 0f;
            float p = content.anchoredPosition[axis];
            return axis == 0 ? Mathf.Clamp01(-p / slack) : Mathf.Clamp01(1f - p / slack);
        }
        /// <summary>
        /// Scrollbars are not moved here; Unity keeps horizontalScrollbar and verticalScrollbar in
        /// step.
        /// </summary>
        void SetNormalized(int axis, float value)
        {
            if (content == null) return;
            float slack = Mathf.Max(Slack(axis).x, 0f);
            Vector2 p = content.anchoredPosition;
            float target = axis == 0 ? -value * slack : (1f - value) * slack;
            if (Mathf.Approximately(p[axis], target)) return;
            p[axis] = target;
            content.anchoredPosition = p;
            onValueChanged.Invoke(normalizedPosition);
        }
        public void StopMovement() { velocity = Vector2.zero; }
    }

}
