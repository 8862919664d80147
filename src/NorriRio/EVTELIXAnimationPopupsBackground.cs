/*
 * Animates a popup background panel. Played forward, it fades in and widens from
 * MinBackgroundWidth to MaxBackgroundWidth, then shows the content panel. Played backward, it
 * hides the content, then narrows and fades out. DoPlay first snaps both panels to the starting
 * state of the chosen direction. It then runs DoPlayInternal either at once or after an optional
 * per-direction delay, with Delayed set meanwhile. With playChildren set, child animations run
 * after the forward widening and before the backward collapse. Each path ends by clearing Playing
 * and calling InvokeOnFinished, and DoStop cancels a pending delayed start and disables the width
 * tween.
 */
using UnityEngine;
using UnityEngine.UI;
using EVTELIXAnimationAbstract = NorriRio.N2OAnimationAbstract;

namespace NorriRio
{
    [RequireComponent(typeof(UIPanel))]
    public class EVTELIXAnimationPopupsBackground : EVTELIXAnimationAbstract
    {
        /// <summary>
        /// Clip-region width of the collapsed, hidden state, which is where forward plays start and
        /// backward plays end.
        /// </summary>
        [SerializeField] public int MinBackgroundWidth = 200;

        /// <summary>
        /// Clip-region width of the fully open state, which is where forward plays end and backward
        /// plays start.
        /// </summary>
        [SerializeField] public int MaxBackgroundWidth = 1400;

        [SerializeField] protected AnimationCurve CurveBackgroundWidth = AnimationCurve.Linear(0, 0, 1, 1);

        [SerializeField] protected AnimationCurve CurveBackgroundAlphaForward = AnimationCurve.Linear(0, 0, 1, 1);

        [SerializeField] protected AnimationCurve CurveBackgroundAlphaBackward = AnimationCurve.Linear(0, 0, 1, 1);

        /// <summary>
        /// Must carry a UIPanel, because Awake reads one from it for the content alpha.
        /// </summary>
        [SerializeField] public GameObject ContentGO;

        /// <summary>
        /// When true, child animations are chained between the background's own steps.
        /// </summary>
        [SerializeField] private bool playChildren = false;

        /// <summary>
        /// Signs are ignored, because DoPlay uses the absolute value of each delay.
        /// </summary>
        [SerializeField] protected float DelayTimeForward = 0;
        [SerializeField] protected float DelayTimeBackward = 0;

        /// <summary>
        /// True only between a delayed Invoke being scheduled and DoPlayInternal starting.
        /// </summary>
        public bool Delayed { get; private set; }

        private UIPanel contentPanel;
        /// <summary>
        /// Holds the last width tween so that DoStop can disable it.
        /// </summary>
        private TweenWidth tween;
        /// <summary>
        /// Direction recorded in DoPlay, which DoPlayInternal reads once any delay has passed.
        /// </summary>
        private bool playingForward;

        private void Awake()
        {
            contentPanel = ContentGO.GetComponent<UIPanel>();
            contentPanel.alpha = 0;
            Panel.alpha = 0;
            // finalClipRegion keeps its x, y and height, so only the width changes here, and the
            // panel starts hidden and collapsed.
            Panel.SetRect(Panel.finalClipRegion.x, Panel.finalClipRegion.y, MinBackgroundWidth, Panel.finalClipRegion.w);
        }

        protected override void DoPlay(bool forward = true)
        {
            Playing = true;

            playingForward = forward;

            if (playingForward)
            {
                contentPanel.alpha = 0;
                Panel.alpha = 0;
                Panel.SetRect(Panel.finalClipRegion.x, Panel.finalClipRegion.y, MinBackgroundWidth, Panel.finalClipRegion.w);
            }
            else
            {
                contentPanel.alpha = 1;
                Panel.alpha = 1;
                Panel.SetRect(Panel.finalClipRegion.x, Panel.finalClipRegion.y, MaxBackgroundWidth, Panel.finalClipRegion.w);
            }

            // Chooses the delay of the current direction only. For example, forward with
            // DelayTimeForward -0.3 gives 0.3. Backward with DelayTimeBackward 0 gives 0, so
            // playback starts synchronously.
            var delay = playingForward && DelayTimeForward.Abs() > 0 ? DelayTimeForward.Abs() : (!playingForward && DelayTimeBackward.Abs() > 0 ? DelayTimeBackward.Abs() : 0);
            if (delay > 0)
            {
                Delayed = true;
                // Invoke looks the method up by its name string, so renaming DoPlayInternal would
                // silently stop delayed plays.
                Invoke("DoPlayInternal", delay);
            }
            else
            {
                DoPlayInternal();
            }
        }

        private void DoPlayInternal()
        {
            Delayed = false;
            if (this.IsNull()) return;

            if (playingForward)
            {
                // The fade and the width tween share one duration. Only the width tween's finish
                // callback moves the sequence on.
                var tweenAlpha = TweenAlpha.Begin(gameObject, UIViewAnimatorAbstract.N2O_ANIMATIONS_DEFAULT_DURATION, 1);
                tweenAlpha.animationCurve = CurveBackgroundAlphaForward;

                tween = TweenWidth.Begin(Panel, UIViewAnimatorAbstract.N2O_ANIMATIONS_DEFAULT_DURATION, MaxBackgroundWidth);
                tween.animationCurve = CurveBackgroundWidth;
                tween.SetOnFinished(() =>
                {
                    // Content appears only once the background has fully widened.
                    contentPanel.alpha = 1;

                    if (playChildren)
                    {
                        PlayChildren(true, (animation) =>
                        {
                            Playing = false;
                            InvokeOnFinished();
                        });
                    }
                    else
                    {
                        Playing = false;
                        InvokeOnFinished();
                    }
                });
            }
            else
            {
                // Backward runs in reverse order: children collapse first, then the background
                // shrinks.
                if (playChildren)
                {
                    PlayChildren(false, (animation) =>
                    {
                        PlaySelfBackward();
                    });
                }
                else
                {
                    PlaySelfBackward();
                }
            }
        }

        private void PlaySelfBackward()
        {
            // Content is hidden at once, before the background starts to collapse.
            contentPanel.alpha = 0;

            var tweenAlpha = TweenAlpha.Begin(gameObject, UIViewAnimatorAbstract.N2O_ANIMATIONS_DEFAULT_DURATION, 0);
            tweenAlpha.animationCurve = CurveBackgroundAlphaBackward;

            tween = TweenWidth.Begin(Panel, UIViewAnimatorAbstract.N2O_ANIMATIONS_DEFAULT_DURATION, MinBackgroundWidth);
            tween.animationCurve = CurveBackgroundWidth;
            // Completion of the backward play is signalled only when the width tween finishes.
            tween.SetOnFinished(() =>
            {
                Playing = false;
                InvokeOnFinished();
            });
        }

        protected override void DoStop()
        {
            // Cancels a pending delayed DoPlayInternal. Disabling the width tween stops it from
            // advancing, so its finish callback does not fire.
            CancelInvoke();
            if (tween != null) tween.enabled = false;
            Playing = false;
        }
    }
}
