using System;
using System.Collections.Generic;
using UnityEngine;

namespace NorriRio
{
    /// <summary>
    /// Base of the view animations that play forward (show) or backward (hide). A subclass starts
    /// its work in DoPlay, keeps Playing set while it runs and calls InvokeOnFinished once done; it
    /// may play the animations nested under it with PlayChildren.
    /// </summary>
    public abstract class N2OAnimationAbstract : QuickGettersMonoBehaviour
    {
        private Action onFinished;

        public bool Playing { get; protected set; }

        /// <summary>
        /// Plays in the given direction; onFinished is called when this play ends, and a new play
        /// replaces a callback still waiting.
        /// </summary>
        public void Play(bool forward, Action onFinished)
        {
            this.onFinished = onFinished;
            DoPlay(forward);
        }

        public void Stop()
        {
            DoStop();
        }

        protected abstract void DoPlay(bool forward = true);

        protected abstract void DoStop();

        protected void InvokeOnFinished()
        {
            var callback = onFinished;
            onFinished = null;
            if (callback != null)
            {
                callback();
            }
        }

        /// <summary>
        /// Plays the animations nested directly under this one (those with no other animation
        /// between them and this) and calls onAllFinished with the last of them to finish, or with
        /// this one at once when there are none.
        /// </summary>
        protected void PlayChildren(bool forward, Action<N2OAnimationAbstract> onAllFinished)
        {
            var children = new List<N2OAnimationAbstract>();
            foreach (var child in GetComponentsInChildren<N2OAnimationAbstract>())
            {
                if (child != this && child.transform.parent.gameObject.GetFirstParentByType<N2OAnimationAbstract>() == this)
                {
                    children.Add(child);
                }
            }
            if (children.Count == 0)
            {
                onAllFinished(this);
                return;
            }

            var left = children.Count;
            foreach (var child in children)
            {
                var current = child;
                current.Play(forward, () =>
                {
                    left--;
                    if (left == 0)
                    {
                        onAllFinished(current);
                    }
                });
            }
        }
    }
}
