// Stand-in for the NGUI plug-in: UIPlaySound, which plays a clip on a chosen NGUI event.
using UnityEngine;

public class UIPlaySound : MonoBehaviour
{
    public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease, Custom, OnEnable, OnDisable }

    public AudioClip audioClip;
    public Trigger trigger = Trigger.OnClick;
    [Range(0f, 1f)] public float volume = 1f;
    [Range(0f, 2f)] public float pitch = 1f;

    bool mIsOver;

    /// <summary>
    /// A disabled UIButton does not stop the sound here; NGUI's UIPlaySound checks it.
    /// </summary>
    bool canPlay { get { return enabled && gameObject.activeInHierarchy; } }

    void OnEnable() { if (trigger == Trigger.OnEnable) NGUITools.PlaySound(audioClip, volume, pitch); }
    void OnDisable() { if (trigger == Trigger.OnDisable) NGUITools.PlaySound(audioClip, volume, pitch); }

    void OnHover(bool isOver)
    {
        if (trigger == Trigger.OnMouseOver) { if (mIsOver == isOver) return; mIsOver = isOver; }
        if (canPlay && ((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut)))
            NGUITools.PlaySound(audioClip, volume, pitch);
    }

    void OnPress(bool isPressed)
    {
        if (trigger == Trigger.OnPress) { if (mIsOver == isPressed) return; mIsOver = isPressed; }
        if (canPlay && ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease)))
            NGUITools.PlaySound(audioClip, volume, pitch);
    }

    void OnClick() { if (canPlay && trigger == Trigger.OnClick) NGUITools.PlaySound(audioClip, volume, pitch); }

    public void Play() { NGUITools.PlaySound(audioClip, volume, pitch); }
}
