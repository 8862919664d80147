/*
 * Shows a help bubble on touchscreen devices while a cross-session profile flag enables it. The
 * bubble fades in over one second through an added TweenAlpha and waits five seconds. It then
 * fades out over half a second, after which the tween is destroyed, the bubble is deactivated and
 * the flag is cleared, so the bubble does not appear again. ForceHideBubble skips the wait and
 * starts the fade-out at once. Its optional callback runs once the bubble is hidden, or
 * immediately if the flag is already off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using EVTELIX;

public class ThumzapBubbleShower : MonoBehaviour
{
    [Inject]
    private Settings settings;
    [Inject]
    private SystemTools systemTools;

    [SerializeField]
    private GameObject bubble;
    /// <summary>
    /// Pending callback from ForceHideBubble, which runs at most once and is then cleared.
    /// </summary>
    private Action onForceHide;

    private void Start()
    {
        // Fills the injected settings and systemTools before they are used below.
        DependencyInjector.Inject(this);

        if (systemTools.IsTouchscreenPresent())
        {
            ShowThumzapBubble();
        }
    }

    private void ShowThumzapBubble()
    {
        if (!settings.Profile.CrossSessionData.ThumzupHelpEnabled) return;

        bubble.SetActive(true);

        // A new TweenAlpha is added on each show. HideBubble later finds it with GetComponent and
        // destroys it.
        var tween = bubble.AddComponent<TweenAlpha>();
        tween.duration = 1;
        tween.from = 0;
        tween.to = 1;

        tween.PlayForward();

        StartCoroutine(HideBubbleTimer());
    }

    private IEnumerator HideBubbleTimer()
    {
        yield return new WaitForSeconds(5);
        StartCoroutine(HideBubble());
    }

    private IEnumerator HideBubble()
    {
        var tweener = bubble.GetComponent<TweenAlpha>();
        // With no tween, the bubble was never shown, so there is nothing to fade and only the
        // pending callback is run.
        if (tweener == null)
        {
            StopCoroutine("HideBubbleTimer");
            StopCoroutine("HideBubble");
            OnForceHide();
            yield break;
        }

        tweener.PlayReverse();

        // Waits for the reverse fade before removing the tween and hiding the bubble.
        yield return new WaitForSeconds(0.5f);

        Destroy(tweener);
        bubble.SetActive(false);

        // Clearing the flag stops the bubble from being shown in later sessions.
        settings.Profile.CrossSessionData.ThumzupHelpEnabled = false;
        OnForceHide();
    }

    private void OnForceHide()
    {
        if (onForceHide == null) return;
        onForceHide();
        onForceHide = null;
    }

    public void ForceHideBubble(Action hideCallback = null)
    {
        if (!settings.Profile.CrossSessionData.ThumzupHelpEnabled)
        {
            if (hideCallback != null)
            {
                hideCallback();
            }
            return;
        }

        // Only the first callback is kept. Later ones are ignored until the stored one has fired.
        if (onForceHide == null && hideCallback != null)
        {
            onForceHide = hideCallback;
        }

        StopCoroutine("HideBubbleTimer");
        StopCoroutine("HideBubble");
        StartCoroutine(HideBubble());
    }
}
