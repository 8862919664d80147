using System;
using UnityEngine;

namespace NGUIExtensions.Tweens
{
    /// <summary>
    /// Tweens a draggable panel's shift to a target, moving it the way a drag does (so the clip
    /// offset follows and the bounds restriction applies).
    /// </summary>
    public class TweenDraggablePanelPosition : UITweener
    {
        public Vector2 from;
        public Vector2 to;

        private UIPanelDraggable panel;

        protected override void OnUpdate(float factor, bool isFinished)
        {
            panel.Shift = from * (1f - factor) + to * factor;
        }

        /// <summary>
        /// Starts from the panel's current shift; onFinished runs once the shift is reached.
        /// </summary>
        public static TweenDraggablePanelPosition Begin(UIPanelDraggable panel, float duration, Vector3 shift, Action onFinished, bool ignoreTimeScale)
        {
            var comp = Begin<TweenDraggablePanelPosition>(panel.gameObject, duration);
            comp.panel = panel;
            comp.from = panel.Shift;
            comp.to = shift;
            comp.ignoreTimeScale = ignoreTimeScale;
            comp.SetOnFinished(new EventDelegate.Callback(onFinished));
            return comp;
        }
    }
}
