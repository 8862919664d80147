/*
 * Lets a gamepad button press this object's button. When a gamepad is present and an atlas is set,
 * Start adds a "Sprite-GamepadHelp" sprite at depth 600 that shows the button's icon. Update turns
 * presses into SendOnPress or Select calls from the base trigger.
 */
using UnityEngine;

[RequireComponent(typeof(UIWidget))]
public class N2OUIButtonGamepadTrigger : N2OUIButtonTrigger {
    [Inject]
    private SystemTools systemTools;

    [SerializeField]
    private GamepadInput.Button gamepadButton;

    [SerializeField]
    private UIAtlas atlas;

    [SerializeField]
    private bool checkKeyUp;

    private UIWidget widget;

    private void Start() {
        DependencyInjector.Inject(this);
        if (systemTools.IsGamepadPresent() && atlas != null) {
            GameObject helperSprite = new GameObject("Sprite-GamepadHelp");
            helperSprite.ResetTransform(transform);
            helperSprite.layer = gameObject.layer;
            UISprite sprite = helperSprite.AddComponent<UISprite>();
            sprite.atlas = atlas;
            sprite.depth = 600;
            // Places the icon at the widget's bottom-right and picks its sprite by the gamepad
            // button.
            ButtonHighlighter.SetHelpIconRightBottom(GamepadInput.GetSpriteName(gamepadButton), sprite, this.GetComponentIfNull<UIWidget>(ref widget));
        }
    }

    private void Update() {
        if (GamepadInput.GetDown(gamepadButton)) {
            // A press is ignored while the widget is reported as not visible. The release below
            // has no such check.
            if (this.GetComponentIfNull<UIWidget>(ref widget) != null && !UIRectVisibilityHelper.GetVisibility(widget)) return;
            // With checkKeyUp, the press and release follow the physical button. Without it, a
            // single down event produces a full press and release.
            if (checkKeyUp) {
                SendOnPress(true);
            } else {
                Select();
            }
        }

        if (checkKeyUp && GamepadInput.GetUp(gamepadButton)) {
            SendOnPress(false);
        }
    }
}
