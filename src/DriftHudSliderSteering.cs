/*
 * Steers by dragging on a UI slider and takes pedal values from another controls component. OnDrag
 * turns the pointer's horizontal offset within the slider into a steering value, and OnEndDrag
 * recenters it to zero. Both then refresh the wheel rotation and the thumb position. These public
 * methods take event-system callback arguments, so they are meant to be wired to UI events.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DriftHudSliderSteering : DriftHudControls
{
    [SerializeField] RectTransform slider;
    [SerializeField] RectTransform wheel;
    [SerializeField] RectTransform thumb;
    [SerializeField] DriftHudControls accelerationControls;

    float value;
    Vector2 thumbPos;

    public override float Steering
    {
        get
        {
            return value;
        }
    }

    public void OnDrag(BaseEventData eventData)
    {
        // The cast assumes the event data is pointer data.
        var pointer = (PointerEventData)eventData;

        RectTransformUtility.ScreenPointToLocalPointInRectangle(
            slider,
            pointer.position,
            pointer.pressEventCamera,
            out thumbPos);

        // An offset of 0.4 slider widths reaches full lock, and offsets left of center give
        // positive steering. For example, with a width of 500 and x = -100, the value is 250/500 =
        // 0.5.
        value = Mathf.Clamp(-thumbPos.x * 2.5f / slider.sizeDelta.x, -1f, 1f);
        // Squares the value but keeps the sign, so 0.5 becomes 0.25.
        value = value * value * Mathf.Sign(value);

        UpdateReference();
    }

    public void OnEndDrag()
    {
        value = 0f;

        thumbPos = Vector2.zero;

        UpdateReference();
    }

    private void UpdateReference()
    {
        if (wheel != null)
            wheel.localEulerAngles = Vector3.forward * value * 90f;
        if (thumb != null)
            thumb.anchoredPosition = new Vector2(Mathf.Clamp(thumbPos.x, -slider.sizeDelta.x * 0.4f, slider.sizeDelta.x * 0.4f), 0f);
    }

    public override float Acceleration
    {
        get
        {
            return accelerationControls.Acceleration;
        }
    }

    public override float Brake
    {
        get
        {
            return accelerationControls.Brake;
        }
    }

    public override float HandBrake
    {
        get
        {
            return accelerationControls.HandBrake;
        }
    }
}
